/*
 * Lists the reference points for horizontal positioning, numbered 0 through 7.
 */
namespace Melrotra.Solution.Word
{
    public enum HorizontalRelativeTo
    {
        Margin = 0,
        Page = 1,
        Column = 2,
        Character = 3,
        Left = 4,
        Right = 5,
        Inside = 6,
        Outside = 7
    }
}
