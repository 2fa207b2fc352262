/*
 * Reads the slide size stored in a theme package. The zip at the given path is opened and its
 * theme/presentation.xml entry is streamed through an XmlTextReader with no XML resolver and DTDs
 * ignored. The cx and cy attributes of the first matching sldSz element become a SlideSize.
 */
using System.Xml;
using Appccelerate.IO;
using Melrotra.Compression;

namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
    public class ThemesReader : IThemesReader
    {
        public const string ThemeXmlFileLocationInZip = @"theme/presentation.xml";

        private const string PresentationSlideSizeElementName = @"p:sldSz";

        private readonly ZipFileExtractor zipFileExtractor;

        public ThemesReader(
            ZipFileExtractor zipFileExtractor)
        {
            this.zipFileExtractor = zipFileExtractor;
        }

        public SlideSize GetSlideSize(string themeFileLocation)
        {
            using (var themeXmlFileStream = this.zipFileExtractor.ExtractFileAsStream((AbsoluteFilePath)themeFileLocation, ThemeXmlFileLocationInZip))
            using (var reader = new XmlTextReader(themeXmlFileStream) { XmlResolver = null, DtdProcessing = DtdProcessing.Ignore })
            {
                return ReadWithXmlReader(reader);
            }
        }

        private static SlideSize ReadWithXmlReader(XmlReader reader)
        {
            while (reader.Read())
            {
                // The element is matched by its prefixed name "p:sldSz", not by namespace, and
                // must carry attributes.
                if (reader.NodeType != XmlNodeType.Element || reader.Name != PresentationSlideSizeElementName || !reader.HasAttributes)
                {
                    continue;
                }

                var cx = reader["cx"];
                var cy = reader["cy"];
                // A missing or non-numeric attribute leaves that dimension at 0 instead of
                // failing. The constructor takes height before width.
                int.TryParse(cx, out var width);
                int.TryParse(cy, out var height);
                return new SlideSize(height, width);
            }

            // Returned when the document contains no matching element.
            return SlideSize.Empty;
        }
    }
}
