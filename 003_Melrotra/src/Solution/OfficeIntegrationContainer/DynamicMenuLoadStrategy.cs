/*
 * Turns a dynamic menu XML element into a command through the loader helper alone. Unlike menus
 * and galleries, its child elements are not walked, so the product name is ignored.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class DynamicMenuLoadStrategy : ILoadStrategy
    {
        private readonly IOfficeIntegrationLoaderHelper loaderHelper;

        public DynamicMenuLoadStrategy(IOfficeIntegrationLoaderHelper officeIntegrationLoaderHelper)
        {
            this.loaderHelper = officeIntegrationLoaderHelper;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            return this.loaderHelper.CreateDynamicMenu(xmlNode);
        }

        public void SetProductName(string productName)
        {
        }
    }
}
