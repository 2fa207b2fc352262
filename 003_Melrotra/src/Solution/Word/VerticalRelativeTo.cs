/*
 * Lists the reference points for vertical positioning, numbered 0 through 7.
 */
namespace Melrotra.Solution.Word
{
    public enum VerticalRelativeTo
    {
        Margin = 0,
        Page = 1,
        Line = 2,
        Paragraph = 3,
        Top = 4,
        Bottom = 5,
        Inside = 6,
        Outside = 7
    }
}
