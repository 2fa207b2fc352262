/*
 * Collects a list of colors from a set of theme file names.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
    public interface IThemeColorsHandler
    {
        IList<Color> GetThemeColors(IEnumerable<string> themeFiles);
    }
}
