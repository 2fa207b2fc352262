/*
 * Loads a dynamic menu command from a PowerPoint ribbon XML element the same way the button loader
 * does. The factory creates the dynamic menu, attributes fill its properties, and the
 * double-quote-delimited tag attribute yields the command name and argument. Child elements are
 * not read.
 */
using System.Linq;
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class DynamicMenuLoadPowerPointRibbonStrategy : ILoadPowerPointRibbonStrategy
    {
        private readonly IOffice2007Factory factory;

        public DynamicMenuLoadPowerPointRibbonStrategy(IOffice2007Factory factory)
        {
            this.factory = factory;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            var button = this.factory.CreateDynamicMenu();
            button.Id = xmlNode.GetAttributeValueAsString("id");
            button.IdName = button.Id;

            var commandValue = xmlNode.GetAttributeValueAsString("tag");
            button.CommandArgument = GetCommandArgument(commandValue);
            button.CommandName = GetCommandName(commandValue);

            button.Enabled = xmlNode.GetAttributeValueAsBooleanDefaultTrue("enabled");
            button.Visible = xmlNode.GetAttributeValueAsBooleanDefaultTrue("visible");
            button.ImageMso = xmlNode.GetAttributeValueAsString(CommandBarXmlNames.ImageMsoTag);
            button.Label = xmlNode.GetAttributeValueAsString("label");
            button.Screentip = xmlNode.GetAttributeValueAsString("screentip");
            button.Size = xmlNode.GetAttributeValueAsString(CommandBarXmlNames.SizeTag);
            button.Image = xmlNode.GetAttributeValueAsString(CommandBarXmlNames.ImageTag);

            return button;
        }

        private static string GetCommandName(string commandValue)
        {
            // With no double quote the split gives one piece and the name is empty; a tag such as
            // x"Open" gives x, Open and an empty piece, so the name is Open.
            var commandValues = commandValue.Split('"');
            if (commandValues.ToList<string>().Count <= 1)
            {
                return string.Empty;
            }
            return commandValues[1];
        }        
        
        private static string GetCommandArgument(string commandValue)
        {
            var commandValues = commandValue.Split('"');
            // The argument needs a fourth piece, which takes at least three quotes: x"Open""File"
            // splits into x, Open, an empty piece and File, and yields File.
            if (commandValues.ToList<string>().Count <= 3)
            {
                return string.Empty;
            }
            return commandValues[3];
        }
    }
}
