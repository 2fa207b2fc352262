namespace Melrotra.Solution.PowerPoint.Facade
{
    /// <summary>
    /// The half of the application wrapper that listens to PowerPoint.
    /// </summary>
    public partial class PowerPointApplication
    {
        /// <summary>
        /// Hands PowerPoint's open and new-slide events on to the facade's events; runs once the
        /// application is set.
        /// </summary>
        private void SubscribeApplicationEvents()
        {
            this.Application.PresentationOpen += this.HandlePowerPointApplicationPresentationOpenEvent;
            this.Application.PresentationNewSlide += this.HandlePowerPointApplicationPresentationNewSlideEvent;
        }
    }
}
