/*
 * Turns Xml nodes into office integration objects, with one create method for each element kind:
 * tab, group, office group, office control, menu, dynamic menu, button and gallery; the caller
 * chooses the method that matches each node.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	public interface IOfficeIntegrationLoaderHelper
	{
		IOfficeIntegrationTab CreateTab(XElement tabNode);
		IOfficeIntegrationGroup CreateGroup(XElement groupNode);
		IOfficeIntegrationOfficeGroup CreateOfficeGroup(XElement groupNode);
		IOfficeIntegrationOfficeControl CreateOfficeControl(XElement controlNode);
		IOfficeIntegrationMenu CreateMenu(XElement node);
		IOfficeIntegrationDynamicMenu CreateDynamicMenu(XElement node);
		IOfficeIntegrationButton CreateButton(XElement node);
		IOfficeIntegrationGallery CreateGallery(XElement node);
	}
}
