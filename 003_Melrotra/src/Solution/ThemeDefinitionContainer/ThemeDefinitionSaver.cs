/*
 * Writes the configuration-scoped theme definition into a ThemeDefinition element under the
 * configuration file's root. It creates the element if missing, and otherwise clears its child
 * nodes, before adding four theme child elements.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public class ThemeDefinitionSaver : IThemeDefinitionSaver
    {
        private readonly IThemeDefinition themeDefinition;
        private readonly IModifiableConfigFile configFile;
        public ThemeDefinitionSaver([Ninject.Named(SolutionThemeDefinitionModule.ConfigurationThemeDefinitionBindingName)] IThemeDefinition themeDefinition,
          IModifiableConfigFile configFile)
        {
            this.themeDefinition = themeDefinition;
            this.configFile = configFile;
        }

        public void Save()
        {
            var configThemeDefinition = configFile.ConfigFile.Root.Element("ThemeDefinition");
            if (configThemeDefinition == null)
            {
                configThemeDefinition = new XElement("ThemeDefinition");
                configFile.ConfigFile.Root.Add(configThemeDefinition);
            }
            else
            {
                // Clearing also removes any SmartObjectThemesDefinition child, since only four
                // children are written back; attributes on the element are kept.
                configThemeDefinition.Nodes().Remove();
            }
            // The order of the four Add calls sets the element order in the saved file.
            configThemeDefinition.Add(new XElement("DefaultThemeDefinition", themeDefinition.DefaultThemesDefinition));
            configThemeDefinition.Add(new XElement("PresentationThemeDefinition", themeDefinition.PresentationThemesDefinition));
            configThemeDefinition.Add(new XElement("SlideThemeDefinition", themeDefinition.SlideThemesDefinition));
            configThemeDefinition.Add(new XElement("ObjectThemeDefinition", themeDefinition.ObjectThemesDefinition));
        }
    }
}
