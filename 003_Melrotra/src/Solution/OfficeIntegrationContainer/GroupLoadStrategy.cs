/*
 * Builds a group command from its element, then loads every child element in document order
 * through a strategy chosen by the factory, and appends each result to the group's children.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class GroupLoadStrategy : ILoadStrategy
    {
        private readonly IOfficeIntegrationLoaderHelper loaderHelper;
        private readonly ILoadSaveStrategyFactory strategyFactory;
        private string productName;

        public GroupLoadStrategy(IOfficeIntegrationLoaderHelper officeIntegrationLoaderHelper, ILoadSaveStrategyFactory loadSaveStrategyFactory)
        {
            loaderHelper = officeIntegrationLoaderHelper;
            strategyFactory = loadSaveStrategyFactory;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            IOfficeIntegrationGroup group = this.loaderHelper.CreateGroup(xmlNode);

            foreach (XElement childNode in xmlNode.Elements())
            {
                // The key joins the product name and the element's local name, so "Prod" and
                // <menu> give "Prod.menu". The product name is also passed to the factory, and a
                // null product name gives keys such as ".menu".
                ILoadStrategy strategy = strategyFactory.CreateStrategy(productName + "." + childNode.Name.LocalName, productName);

                IOfficeIntegrationCommand childCommand = strategy.Load(childNode);
                group.Children.Add(childCommand);
            }

            return group;
        }

        public void SetProductName(string product)
        {
            productName = product;
        }
    }
}
