/*
 * Builds a tab command from a tab XML element, then loads each child element with a strategy
 * looked up by product name and element name, and adds the children to the tab in document order.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    using System.Xml.Linq;

    public class TabLoadStrategy : ILoadStrategy
    {
        private readonly IOfficeIntegrationLoaderHelper loaderHelper;
        private readonly ILoadSaveStrategyFactory strategyFactory;

        /// <summary>
        /// Must be set through SetProductName before Load. If it is not, the lookup key starts with
        /// an empty string, such as ".Group".
        /// </summary>
        private string productName;

        public TabLoadStrategy(IOfficeIntegrationLoaderHelper officeIntegrationLoaderHelper, ILoadSaveStrategyFactory strategyFactory)
        {
            this.loaderHelper = officeIntegrationLoaderHelper;
            this.strategyFactory = strategyFactory;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            IOfficeIntegrationTab tab = loaderHelper.CreateTab(xmlNode);
            foreach (XElement element in xmlNode.Elements())
            {
                // The strategy key is the product name, a dot, then the element's local name. For
                // example, product P and element Group give "P.Group". The same product name is
                // passed on so that nested strategies can build their keys too.
                ILoadStrategy loadStrategy = strategyFactory.CreateStrategy(productName + "." + element.Name.LocalName, productName);
                IOfficeIntegrationCommand childToAdd = loadStrategy.Load(element);
                tab.Children.Add(childToAdd);
            }
            return tab;
        }

        public void SetProductName(string product)
        {
            productName = product;
        }
    }
}
