/*
 * Holds the ribbon XML text that PowerPointRibbonLoader writes into RibbonContent.
 */
namespace Melrotra.Solution.PowerPointContainer
{
    public class PowerPointRibbon : IPowerPointRibbon
    {
        public string RibbonContent { get; set; }
    }
}
