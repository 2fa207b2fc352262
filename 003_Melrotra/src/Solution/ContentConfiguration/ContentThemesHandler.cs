/*
 * Reads theme flags back from the XML configuration stored in a presentation, the document that
 * ContentConfigurationHandler writes. Both methods parse the stored string when it is XML and read
 * one attribute of the root's ThemeDefinition element. When the string is not XML,
 * UseSolutionThemes falls back to false and ShowThemeSelectors to true.
 */
using System.Xml.Linq;
using Melrotra.Common.StringExtensions;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.ContentConfiguration
{
    public class ContentThemesHandler : IContentThemesHandler
    {
        public bool UseSolutionThemeDefinition(IPresentation presentation)
        {
            string configurationString = presentation.GetMelrotraSmartContentConfiguration();
            if (configurationString.Length >= 0 && configurationString.IsXml())
            {
                XDocument configFile = XDocument.Parse(configurationString);
                return configFile.Root != null && configFile.Root.Element("ThemeDefinition").GetAttributeValueAsBooleanDefaultFalse("UseSolutionThemes");
            }
            return false;
        }

        public bool ShowThemeSelectors(IPresentation presentation)
        {
            string configurationString = presentation.GetMelrotraSmartContentConfiguration();
            if (configurationString.Length >= 0 && configurationString.IsXml())
            {
                XDocument configFile = XDocument.Parse(configurationString);
                // Unlike the fallback below, a parsed document without a root gives false here,
                // not true.
                return configFile.Root != null && configFile.Root.Element("ThemeDefinition").GetAttributeValueAsBooleanDefaultTrue("ShowThemeSelectors");
            }
            return true;
        }
    }
}
