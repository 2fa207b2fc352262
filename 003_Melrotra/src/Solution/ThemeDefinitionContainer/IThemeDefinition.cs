/*
 * Holds theme definitions as strings for five levels: default, presentation, slide, object and
 * smart object.
 */
namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public interface IThemeDefinition
    {
        string DefaultThemesDefinition { get; set; }
        string PresentationThemesDefinition { get; set; }
        string SlideThemesDefinition { get; set; }
        string ObjectThemesDefinition { get; set; }
        string SmartObjectThemesDefinition { get; set; }
    }
}
