/*
 * Lists horizontal alignment choices, with left as 0 and right as 1.
 */
namespace Melrotra.Solution.Word
{
    public enum HorizontalAlignment
    {
        Left = 0,
        Right = 1,
    }
}
