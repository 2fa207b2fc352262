/*
 * Reads theme definitions from the ThemeDefinition element under the configuration file's root.
 * Load fills the configuration-scoped singleton, while LoadInstance builds a new ThemeDefinition
 * from any element handed in. Both share LoadThemeDefinition, which copies four child element
 * values and leaves the target untouched when the element is null.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public class ThemeDefinitionLoader : IThemeDefinitionLoader, IThemeDefinitionToInstanceLoader
    {
        private readonly IThemeDefinition themeDefinition;
        private readonly IModifiableConfigFile configFile;
        public ThemeDefinitionLoader([Ninject.Named(SolutionThemeDefinitionModule.ConfigurationThemeDefinitionBindingName)] IThemeDefinition themeDefinition, IModifiableConfigFile configFile)
        {
            this.themeDefinition = themeDefinition;
            this.configFile = configFile;
        }

        public void Load()
        {
            var themeDefinitionElement = GetThemeDefinitionElement();            
            LoadThemeDefinition(themeDefinition, themeDefinitionElement);
        }

      public IThemeDefinition LoadInstance(XElement themeDefinitionElement)
      {
        // Each call returns its own object, independent of the injected singleton.
        var definition = new ThemeDefinition();
        LoadThemeDefinition(definition, themeDefinitionElement);
        return definition;
      }

      public void LoadThemeDefinition(IThemeDefinition definition, XElement themeDefinitionElement)
      {
        if (themeDefinitionElement != null)
        {
          definition.DefaultThemesDefinition = themeDefinitionElement.GetChildElementValueAsString(SolutionThemeDefinitionModule.DefaultThemeDefinitionElementName);
          definition.PresentationThemesDefinition = themeDefinitionElement.GetChildElementValueAsString(SolutionThemeDefinitionModule.PresentationThemeDefinitionElementName);
          definition.SlideThemesDefinition = themeDefinitionElement.GetChildElementValueAsString(SolutionThemeDefinitionModule.SlideThemeDefinitionElementName);
          // SmartObjectThemesDefinition is not read, so it keeps its previous value, which is
          // empty for an instance built by LoadInstance.
          definition.ObjectThemesDefinition = themeDefinitionElement.GetChildElementValueAsString(SolutionThemeDefinitionModule.ObjectThemeDefinitionElementName);
        }
      }

        private XElement GetThemeDefinitionElement()
        {
            var root = configFile.ConfigFile.Root;
            // A document without a root gives null, which LoadThemeDefinition treats as nothing to
            // load.
            return root == null ? null : root.Element("ThemeDefinition");
        }
    }
}
