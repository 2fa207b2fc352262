/*
 * Applies a theme chosen by definition type and index to a presentation or to slides, optionally
 * to shapes too, and can reapply existing per-slide and per-object theme definitions along with a
 * default definition string.
 */
using System.Collections.Generic;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
    public interface IThemesHandler
    {
        void ApplyThemeToPresentation(IEnumerable<ISlide> slides, IPresentation presentation, string themeDefinitionType, int themeIndex, bool applyToShapes);
        void ApplyThemeToSlides(IEnumerable<ISlide> slides, IPresentation presentation, string themeDefinitionType, int themeIndex, bool applyToShapes);
        void UpdateSlidesThemeReapplyExisting(IEnumerable<ISlide> slides, IPresentation presentation, string[] slideThemeDefinition, string[] objectThemeDefinition, string defaultThemeDefinition);
    }
}
