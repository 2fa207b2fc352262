/*
 * Writes the content configuration into a presentation as an XML string. The root element's name
 * comes from the provider. Its single ThemeDefinition child sets UseSolutionThemes to "True" and
 * ShowThemeSelectors to the holder's current value. The serialized document is handed to the
 * presentation through SetMelrotraSmartContentConfiguration.
 */
using System.Xml.Linq;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.ContentConfiguration
{
    public class ContentConfigurationHandler : IContentConfigurationHandler
    {
        private readonly IContentItemsHolder contentItemsHolder;
        private readonly IConfigurationFileRootElementNameProvider configurationFileRootElementNameProvider;

        public ContentConfigurationHandler(IContentItemsHolder contentItemsHolder, IConfigurationFileRootElementNameProvider configurationFileRootElementNameProvider)
        {
            this.contentItemsHolder = contentItemsHolder;
            this.configurationFileRootElementNameProvider = configurationFileRootElementNameProvider;
        }

        public void SetConfigurationTag(IPresentation presentation)
        {
            // ContentThemesHandler reads back these same element and attribute names, so renaming
            // them here breaks that reader.
            XDocument document = new XDocument(new XElement(configurationFileRootElementNameProvider.ConfigurationFileRootElementName,
                new XElement("ThemeDefinition", 
                    new XAttribute("UseSolutionThemes", true.ToString()),
                    new XAttribute("ShowThemeSelectors", contentItemsHolder.ShowThemeSelectors))));
            presentation.SetMelrotraSmartContentConfiguration(document.ToString());
        }
    }
}
