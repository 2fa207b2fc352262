/*
 * Serializes a group command to XML: the saver helper builds the group's element, then each child
 * is saved by the strategy the factory resolves from that child's runtime type and appended, so
 * nested containers recurse through the same factory.
 */
using Melrotra.Common;
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class GroupSaveStrategy : ISaveStrategy
    {
        private readonly IOfficeIntegrationSaverHelper officeIntegrationSaverHelper;
        private readonly ILoadSaveStrategyFactory strategyFactory;

        public GroupSaveStrategy(IOfficeIntegrationSaverHelper officeIntegrationSaverHelper, ILoadSaveStrategyFactory loadSaveStrategyFactory)
        {
            this.officeIntegrationSaverHelper = officeIntegrationSaverHelper;
            this.strategyFactory = loadSaveStrategyFactory;
        }

        public XElement Save(IOfficeIntegrationCommand command)
        {
            var group = command.CastTo<IOfficeIntegrationGroup>();

            var groupElement = this.officeIntegrationSaverHelper.CreateXmlElement(group);

            // Children are written in collection order; an empty collection leaves only the
            // element the helper created.
            foreach (var child in group.Children)
            {
                var strategy = this.strategyFactory.CreateStrategy(child);
                var childElement = strategy.Save(child);
                groupElement.Add(childElement);
            }

            return groupElement;
        }
    }
}
