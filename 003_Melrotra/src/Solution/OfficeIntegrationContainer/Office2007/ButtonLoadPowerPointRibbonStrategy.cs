/*
 * Builds a ribbon button command from one PowerPoint ribbon XML element. The Office 2007 factory
 * supplies the instance, attributes are copied onto its properties, and the tag attribute is split
 * on double quotes to recover a command name and argument.
 */
using System.Linq;
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class ButtonLoadPowerPointRibbonStrategy : ILoadPowerPointRibbonStrategy
    {
        private readonly IOffice2007Factory factory;

        public ButtonLoadPowerPointRibbonStrategy(IOffice2007Factory factory)
        {
            this.factory = factory;
        }

        public IOfficeIntegrationCommand Load(XElement xmlNode)
        {
            var button = this.factory.CreateButton();
            button.Id = xmlNode.GetAttributeValueAsString("id");
            // IdName is always set to the same value as Id.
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
            // Splitting on the double quote puts quoted text at odd indexes: a tag of
            // a"Open"b"File" splits into a, Open, b and File, so the name is at index 1 and the
            // argument at index 3.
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
            // Fewer than four pieces means there is no second quoted value, so the argument is
            // empty; for example, a"Open" splits into a, Open and an empty piece.
            if (commandValues.ToList<string>().Count <= 3)
            {
                return string.Empty;
            }
            return commandValues[3];
        }
    }
}
