/*
 * Works in the opposite direction from the loader helper, with one CreateXmlElement overload for
 * each office integration type.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface IOfficeIntegrationSaverHelper
    {
        XElement CreateXmlElement(IOfficeIntegrationTab officeIntegrationTab);
        XElement CreateXmlElement(IOfficeIntegrationGroup officeIntegrationGroup);
        XElement CreateXmlElement(IOfficeIntegrationOfficeGroup officeIntegrationGroup);
        /// <summary>
        /// Office controls also implement the office group interface, so overload resolution picks
        /// this overload only when the argument's static type is the control interface.
        /// </summary>
        XElement CreateXmlElement(IOfficeIntegrationOfficeControl officeIntegrationControl);
        XElement CreateXmlElement(IOfficeIntegrationMenu officeIntegrationMenu);
        XElement CreateXmlElement(IOfficeIntegrationDynamicMenu officeIntegrationDynamicMenu);
        XElement CreateXmlElement(IOfficeIntegrationButton officeIntegrationButton);
        XElement CreateXmlElement(IOfficeIntegrationGallery officeIntegrationGallery);
    }
}
