/*
 * Writes a tab command to XML. The saver helper creates the tab element, then each child gets a
 * save strategy chosen by the factory for that child, and the child's element is added in
 * collection order.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    using System.Xml.Linq;
    using Common;

    public class TabSaveStrategy : ISaveStrategy
    {
        private readonly IOfficeIntegrationSaverHelper officeIntegrationSaverHelper;
        private readonly ILoadSaveStrategyFactory strategyFactory;

        public TabSaveStrategy(IOfficeIntegrationSaverHelper officeIntegrationSaverHelper, ILoadSaveStrategyFactory loadSaveStrategyFactory)
        {
            this.officeIntegrationSaverHelper = officeIntegrationSaverHelper;
            strategyFactory = loadSaveStrategyFactory;
        }

        public XElement Save(IOfficeIntegrationCommand command)
        {
            // CastTo converts the command to the tab interface, so this strategy is only meant for
            // tab commands.
            IOfficeIntegrationTab tab = command.CastTo<IOfficeIntegrationTab>();
            XElement tabXmlNode = officeIntegrationSaverHelper.CreateXmlElement(tab);
            foreach (var element in tab.Children)
            {
                // The strategy is chosen again for each child, so a tab's groups and Office groups
                // can each be saved by a different strategy.
                ISaveStrategy saveStrategy = strategyFactory.CreateStrategy(element);
                XElement tabChildXmlNode = saveStrategy.Save(element);
                tabXmlNode.Add(tabChildXmlNode);
            }
            return tabXmlNode;
        }
    }
}
