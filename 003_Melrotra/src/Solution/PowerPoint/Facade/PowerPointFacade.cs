/*
 * Exposes PowerPoint as an office facade: GetApplication delegates to the injected factory, which
 * returns the shared application object, initialized on first use.
 */
using Melrotra.Office.Facade;
using Melrotra.Office.Interface;

namespace Melrotra.Solution.PowerPoint.Facade
{
    public class PowerPointFacade : IOfficeFacade
    {
        private readonly IPowerPointFactory powerPointFactory;

        public PowerPointFacade(IPowerPointFactory powerPointFactory)
        {
            this.powerPointFactory = powerPointFactory;
        }

        #region IOfficeFacade Members

        public IApplication GetApplication()
        {
            return this.powerPointFactory.CreateApplication();
        }

        #endregion IOfficeFacade Members
    }
}
