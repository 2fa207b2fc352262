/*
 * Creates Office 2007 ribbon objects, one method for each kind; office group and office control
 * are returned as the generic office integration interfaces rather than Office 2007 ones.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public interface IOffice2007Factory
    {
        IOffice2007Tab CreateTab();
        IOffice2007Group CreateGroup();
        IOfficeIntegrationOfficeGroup CreateOfficeGroup();
        IOfficeIntegrationOfficeControl CreateOfficeControl();
        IOffice2007Menu CreateMenu();
        IOffice2007DynamicMenu CreateDynamicMenu();
        IOffice2007Button CreateButton();
        IOffice2007Gallery CreateGallery();
    }
}
