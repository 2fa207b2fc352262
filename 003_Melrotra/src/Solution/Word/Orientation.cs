/*
 * Lists page orientations, with portrait as 0 and landscape as 1.
 */
namespace Melrotra.Solution.Word
{
    public enum Orientation
    {
        Portrait = 0,
        Landscape = 1
    }
}
