/*
 * Builds a menu command from its element, then loads each child element through the strategy the
 * factory returns for "product.elementName", adding each result to the menu's children in order.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class MenuLoadStrategy : ILoadStrategy
    {
        private readonly IOfficeIntegrationLoaderHelper loaderHelper;
        private readonly ILoadSaveStrategyFactory strategyFactory;
        private string productName;

        public MenuLoadStrategy(IOfficeIntegrationLoaderHelper officeIntegrationLoaderHelper, ILoadSaveStrategyFactory loadSaveStrategyFactory)
        {
            loaderHelper = officeIntegrationLoaderHelper;
            strategyFactory = loadSaveStrategyFactory;
        }

        public void SetProductName(string product)
        {
            // Store this before Load, because Load reads it for every child key, and a null value
            // yields keys such as ".button".
            productName = product;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            IOfficeIntegrationMenu menu = this.loaderHelper.CreateMenu(xmlNode);

            foreach (XElement childNode in xmlNode.Elements())
            {
                ILoadStrategy strategy = strategyFactory.CreateStrategy(productName + "." + childNode.Name.LocalName, productName);

                IOfficeIntegrationCommand childCommand = strategy.Load(childNode);
                menu.Children.Add(childCommand);
            }

            return menu;
        }
    }
}
