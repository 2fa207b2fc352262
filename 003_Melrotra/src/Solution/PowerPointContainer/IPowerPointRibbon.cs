/*
 * Exposes the ribbon content as a string that can be read and written.
 */
namespace Melrotra.Solution.PowerPointContainer
{
    public interface IPowerPointRibbon
    {
        string RibbonContent { get; set; }
    }
}
