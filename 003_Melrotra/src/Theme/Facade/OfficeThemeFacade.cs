using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Ionic.Zip;

namespace Melrotra.Theme.Facade
{
    /// <summary>
    /// Reads the colour scheme from the theme part of a theme package (.thmx) or of a presentation
    /// or template package that carries one.
    /// </summary>
    public class OfficeThemeFacade : IOfficeThemeFacade
    {
        private const int AccentColorCount = 6;
        private static readonly XNamespace DrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private static readonly Regex ThemePartName = new Regex(@"(^|/)theme/theme\d*\.xml$", RegexOptions.IgnoreCase);

        public IList<Color> GetColorPaletteFromTheme(string themeFile)
        {
            var colors = new List<Color>();
            // A theme entry may name pictures or other files beside its themes: they have no colours.
            if (!File.Exists(themeFile) || !ZipFile.IsZipFile(themeFile))
            {
                return colors;
            }

            using (var package = ZipFile.Read(themeFile))
            {
                var themePart = package.Entries.Where(entry => ThemePartName.IsMatch(entry.FileName)).OrderBy(entry => entry.FileName).FirstOrDefault();
                if (themePart == null)
                {
                    return colors;
                }

                XDocument theme;
                using (var stream = new MemoryStream())
                {
                    themePart.Extract(stream);
                    stream.Position = 0;
                    theme = XDocument.Load(stream);
                }

                var colorScheme = theme.Descendants(DrawingNamespace + "clrScheme").FirstOrDefault();
                for (var accent = 1; colorScheme != null && accent <= AccentColorCount; accent++)
                {
                    // A colour is given as RGB (srgbClr val) or as a system colour with its last
                    // value (sysClr lastClr).
                    var color = colorScheme.Elements(DrawingNamespace + ("accent" + accent)).Elements().FirstOrDefault();
                    var rgb = color == null ? null : (string)color.Attribute(color.Name.LocalName == "sysClr" ? "lastClr" : "val");
                    int value;
                    if (int.TryParse(rgb, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                    {
                        colors.Add(Color.FromArgb(255, Color.FromArgb(value)));
                    }
                }
            }

            return colors;
        }
    }
}
