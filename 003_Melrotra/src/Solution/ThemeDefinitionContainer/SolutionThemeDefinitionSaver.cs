/*
 * Writes the solution-scoped theme definition into a ThemeDefinition element under the solution
 * file's root, creating the element if absent and emptying it otherwise. It then adds the five
 * theme child elements in a fixed order.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public class SolutionThemeDefinitionSaver : ISolutionThemeDefinitionSaver
    {
        private readonly ISolutionFile solutionFile;
        private readonly IThemeDefinition themeDefinition;

        public SolutionThemeDefinitionSaver(ISolutionFile solutionFile, [Ninject.Named(SolutionThemeDefinitionModule.SolutionThemeDefinitionBindingName)] IThemeDefinition themeDefinition)
        {
            this.solutionFile = solutionFile;
            this.themeDefinition = themeDefinition;
        }

        public void Save()
        {

            var solutionThemeDefinition = solutionFile.File.Root.Element("ThemeDefinition");
            if (solutionThemeDefinition == null)
            {
                solutionThemeDefinition = new XElement("ThemeDefinition");
                solutionFile.File.Root.Add(solutionThemeDefinition);
            }
            else
            {
                // Nodes().Remove() drops child elements and text but keeps the element's
                // attributes, so values stored as attributes survive a save.
                solutionThemeDefinition.Nodes().Remove();
            }
            // A null property value yields an empty element rather than an error.
            solutionThemeDefinition.Add(new XElement("DefaultThemeDefinition", themeDefinition.DefaultThemesDefinition));
            solutionThemeDefinition.Add(new XElement("PresentationThemeDefinition", themeDefinition.PresentationThemesDefinition));
            solutionThemeDefinition.Add(new XElement("SlideThemeDefinition", themeDefinition.SlideThemesDefinition));
            solutionThemeDefinition.Add(new XElement("ObjectThemeDefinition", themeDefinition.ObjectThemesDefinition));
            solutionThemeDefinition.Add(new XElement("SmartObjectThemesDefinition", themeDefinition.SmartObjectThemesDefinition));
        }
    }
}
