using System.Collections.Generic;
using System.Drawing;

namespace Melrotra.Theme.Facade
{
    /// <summary>
    /// Reads Office theme files.
    /// </summary>
    public interface IOfficeThemeFacade
    {
        /// <summary>
        /// The accent colours of the theme's colour scheme in their order (accent1 to accent6);
        /// empty for a file that is no theme package.
        /// </summary>
        IList<Color> GetColorPaletteFromTheme(string themeFile);
    }
}
