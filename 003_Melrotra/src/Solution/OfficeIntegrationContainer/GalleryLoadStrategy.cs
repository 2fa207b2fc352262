/*
 * Builds a gallery command from its element, then loads each child element with a strategy that
 * the factory picks by product name and element name, so nested content is loaded recursively.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class GalleryLoadStrategy : ILoadStrategy
    {
        private readonly IOfficeIntegrationLoaderHelper loaderHelper;
        private readonly ILoadSaveStrategyFactory strategyFactory;
        private string productName;

        public GalleryLoadStrategy(IOfficeIntegrationLoaderHelper officeIntegrationLoaderHelper, ILoadSaveStrategyFactory strategyFactory)
        {
            loaderHelper = officeIntegrationLoaderHelper;
            this.strategyFactory = strategyFactory;
        }

        public void SetProductName(string product)
        {
            // Set this before Load, because every child strategy key is built from it.
            productName = product;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            IOfficeIntegrationGallery gallery = loaderHelper.CreateGallery(xmlNode);

            foreach (XElement childNode in xmlNode.Elements())
            {
                // With product "Prod" and a child element <button>, the key is "Prod.button", and
                // a null product name gives ".button".
                ILoadStrategy strategy = strategyFactory.CreateStrategy(productName + "." + childNode.Name.LocalName, productName);

                IOfficeIntegrationCommand childCommand = strategy.Load(childNode);
                gallery.Children.Add(childCommand);
            }

            return gallery;
        }
    }
}
