/*
 * Turns a button XML element into a command by passing it to the loader helper. A button has no
 * child elements to walk here, so the product name is ignored.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class ButtonLoadStrategy : ILoadStrategy
    {
        private readonly IOfficeIntegrationLoaderHelper loaderHelper;

        public ButtonLoadStrategy(IOfficeIntegrationLoaderHelper officeIntegrationLoaderHelper)
        {
            this.loaderHelper = officeIntegrationLoaderHelper;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            return this.loaderHelper.CreateButton(xmlNode);
        }

        public void SetProductName(string productName)
        {
        }
    }
}
