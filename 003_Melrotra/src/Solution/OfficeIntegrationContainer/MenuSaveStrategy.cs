/*
 * Writes a menu command and, recursively, its children as XML. The saver helper creates the menu
 * element, and each child is saved by the strategy the factory picks from its runtime type, then
 * appended in collection order.
 */
using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class MenuSaveStrategy : ISaveStrategy
    {
        private readonly IOfficeIntegrationSaverHelper saverHelper;
        private readonly ILoadSaveStrategyFactory strategyFactory;

        public MenuSaveStrategy(IOfficeIntegrationSaverHelper saverHelper, ILoadSaveStrategyFactory loadSaveStrategyFactory)
        {
            this.saverHelper = saverHelper;
            this.strategyFactory = loadSaveStrategyFactory;
        }

        public XElement Save(IOfficeIntegrationCommand command)
        {
            var menu = command.CastTo<IOfficeIntegrationMenu>();
            var menuElement = this.saverHelper.CreateXmlElement(menu);

            // A menu with no children still returns the element the helper created.
            foreach (var child in menu.Children)
            {
                var strategy = this.strategyFactory.CreateStrategy(child);
                var childElement = strategy.Save(child);
                menuElement.Add(childElement);
            }

            return menuElement;
        }
    }
}
