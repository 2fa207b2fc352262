/*
 * Lists vertical alignment choices, with top as 0 and bottom as 1.
 */
namespace Melrotra.Solution.Word
{
    public enum VerticalAlignment
    {
        Top = 0,
        Bottom = 1
    }
}
