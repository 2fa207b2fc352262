/*
 * Fills the solution-scoped theme definition singleton from the ThemeDefinition element directly
 * under the solution file's root. Each of the five theme child elements is read into its matching
 * property.
 */
namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public class SolutionThemeDefinitionLoader : ISolutionThemeDefinitionLoader
    {
        private readonly ISolutionFile solutionFile;
        private readonly IThemeDefinition themeDefinition;

        public SolutionThemeDefinitionLoader(ISolutionFile solutionFile, [Ninject.Named(SolutionThemeDefinitionModule.SolutionThemeDefinitionBindingName)] IThemeDefinition themeDefinition)
        {
            this.solutionFile = solutionFile;
            this.themeDefinition = themeDefinition;
        }

        public void Load()
        {
            var root = solutionFile.File.Root;
            // A file with no root or no ThemeDefinition element leaves the definition as it was,
            // which for a fresh ThemeDefinition means empty strings.
            if (root == null) { return; }

            var solutionThemeDefinition = root.Element("ThemeDefinition");
            if (solutionThemeDefinition == null) { return; }

            themeDefinition.DefaultThemesDefinition = solutionThemeDefinition.GetChildElementValueAsString("DefaultThemeDefinition");
            themeDefinition.PresentationThemesDefinition = solutionThemeDefinition.GetChildElementValueAsString("PresentationThemeDefinition");
            themeDefinition.SlideThemesDefinition = solutionThemeDefinition.GetChildElementValueAsString("SlideThemeDefinition");
            themeDefinition.ObjectThemesDefinition = solutionThemeDefinition.GetChildElementValueAsString("ObjectThemeDefinition");
            // This loader also reads SmartObjectThemesDefinition, which ThemeDefinitionLoader
            // skips.
            themeDefinition.SmartObjectThemesDefinition = solutionThemeDefinition.GetChildElementValueAsString("SmartObjectThemesDefinition");
        }
    }
}
