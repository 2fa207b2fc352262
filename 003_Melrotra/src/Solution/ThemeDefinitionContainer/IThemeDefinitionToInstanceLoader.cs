/*
 * Builds an IThemeDefinition from a theme definition XML element.
 */
using System.Xml.Linq;


namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public interface IThemeDefinitionToInstanceLoader
    {
        IThemeDefinition LoadInstance(XElement themeDefinitionElement);
    }
}
