using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Controller
{
    /// <summary>
    /// Answers the ribbon's callbacks and PowerPoint's document events for the add-in.
    /// </summary>
    public interface IPowerPointRibbonController
    {
        /// <summary>
        /// Subscribes to the events of the holder that the add-in created for its ribbon.
        /// </summary>
        void Subscribe(IPowerPointApplicationRibbonHolder ribbonHolder);
    }
}
