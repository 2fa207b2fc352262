/*
 * Plain holder for five theme definition strings, all starting empty so that an unloaded
 * definition saves as empty elements instead of failing on null.
 */
namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public class ThemeDefinition : IThemeDefinition
    {
        /// <summary>
        /// The same element name that the loaders and savers use as a literal.
        /// </summary>
        public const string ThemeDefinitionNodeName = "ThemeDefinition";

        public ThemeDefinition()
        {
            DefaultThemesDefinition = string.Empty;
            PresentationThemesDefinition = string.Empty;
            SlideThemesDefinition = string.Empty;
            ObjectThemesDefinition = string.Empty;
            SmartObjectThemesDefinition = string.Empty;
        }

        public string DefaultThemesDefinition { get; set; }

        public string PresentationThemesDefinition { get; set; }

        public string SlideThemesDefinition { get; set; }

        public string ObjectThemesDefinition { get; set; }
        
        public string SmartObjectThemesDefinition { get; set; }
    }
}
