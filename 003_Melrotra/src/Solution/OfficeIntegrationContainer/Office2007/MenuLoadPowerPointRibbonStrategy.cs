/*
 * Loads a menu and its whole subtree from PowerPoint ribbon XML. The menu's own attributes are
 * copied, then each child element is dispatched to the strategy registered under its element name,
 * so nested menus recurse through the factory.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class MenuLoadPowerPointRibbonStrategy : ILoadPowerPointRibbonStrategy
    {
        private readonly ILoadPowerPointRibbonStrategyFactory strategyFactory;
        private readonly IOffice2007Factory factory;

        public MenuLoadPowerPointRibbonStrategy(ILoadPowerPointRibbonStrategyFactory loadSaveStrategyFactory, IOffice2007Factory factory)
        {
            this.strategyFactory = loadSaveStrategyFactory;
            this.factory = factory;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            var menu = this.factory.CreateMenu();
            menu.Id = xmlNode.GetAttributeValueAsString("id");
            // No tag attribute is read for menus.
            menu.IdName = menu.Id;
            menu.Enabled = xmlNode.GetAttributeValueAsBooleanDefaultTrue("enabled");
            menu.Visible = xmlNode.GetAttributeValueAsBooleanDefaultTrue("visible");
            menu.ImageMso = xmlNode.GetAttributeValueAsString(CommandBarXmlNames.ImageMsoTag);
            menu.Label = xmlNode.GetAttributeValueAsString("label");
            menu.Screentip = xmlNode.GetAttributeValueAsString("screentip");
            menu.Size = xmlNode.GetAttributeValueAsString(CommandBarXmlNames.SizeTag);
            menu.Image = xmlNode.GetAttributeValueAsString(CommandBarXmlNames.ImageTag);

            foreach (var childElement in xmlNode.Elements())
            {
                // LocalName drops the XML namespace, so a namespaced button element still matches
                // the "button" metadata. An element name with no registered strategy makes the
                // Ninject resolution fail.
                var strategy = this.strategyFactory.CreateStrategy(childElement.Name.LocalName);
                menu.Children.Add(strategy.Load(childElement));
            }
            
            return menu;
        }
    }
}
