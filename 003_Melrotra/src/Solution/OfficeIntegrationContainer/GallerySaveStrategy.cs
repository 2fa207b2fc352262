/*
 * Writes a gallery command as the element built by the saver helper, then appends one element per
 * child in Children order. Each child is written by the strategy the factory picks for it, so
 * nesting is saved recursively.
 */
using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class GallerySaveStrategy : ISaveStrategy
    {
        private readonly IOfficeIntegrationSaverHelper saverHelper;
        private readonly ILoadSaveStrategyFactory strategyFactory;

        public GallerySaveStrategy(IOfficeIntegrationSaverHelper saverHelper, ILoadSaveStrategyFactory strategyFactory)
        {
            this.saverHelper = saverHelper;
            this.strategyFactory = strategyFactory;
        }

        public XElement Save(IOfficeIntegrationCommand command)
        {
            var gallery = command.CastTo<IOfficeIntegrationGallery>();
            XElement xmlNode = saverHelper.CreateXmlElement(gallery);
            
            foreach (IOfficeIntegrationCommand child in gallery.Children)
            {
                // Here the strategy is chosen from the command object itself, not from a name key
                // as it is when loading.
                ISaveStrategy strategy = strategyFactory.CreateStrategy(child);

                XElement childNode = strategy.Save(child);
                xmlNode.Add(childNode);
            }

            return xmlNode;
        }
    }
}
