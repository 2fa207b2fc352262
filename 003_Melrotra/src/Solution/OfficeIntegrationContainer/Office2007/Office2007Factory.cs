/*
 * Creates the Office 2007 ribbon command objects behind their interfaces and returns a new
 * instance on every call. Both the command-bar loader and the PowerPoint ribbon loader build their
 * tabs, groups, menus and buttons through it.
 */
using Melrotra.Solution.OfficeIntegrationContainer;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
	/// <summary>
	/// Office2007 office integration factory.
	/// </summary>
    public class Office2007Factory : IOffice2007Factory
    {
        #region IOffice2007Factory Members

        public IOffice2007Tab CreateTab()
        {
            return new Office2007Tab();
        }

        public IOffice2007Group CreateGroup()
        {
            return new Office2007Group();
        }

        /// <summary>
        /// Office groups and office controls come back as the shared IOfficeIntegration interfaces,
        /// not as Office 2007 specific ones.
        /// </summary>
        public IOfficeIntegrationOfficeGroup CreateOfficeGroup()
        {
            return new Office2007OfficeGroup();
        }

        public IOfficeIntegrationOfficeControl CreateOfficeControl()
        {
            return new Office2007OfficeControl();
        }

        public IOffice2007Menu CreateMenu()
        {
            return new Office2007Menu();
        }

        public IOffice2007DynamicMenu CreateDynamicMenu()
        {
            return new Office2007DynamicMenu();
        }

        public IOffice2007Button CreateButton()
        {
            return new Office2007Button();
        }

        public IOffice2007Gallery CreateGallery()
        {
            return new Office2007Gallery();
        }

        #endregion
    }
}
