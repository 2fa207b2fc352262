namespace Melrotra.Localization
{
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Linq;
    using Melrotra.Localization.Engine;

    /// <summary>
    ///   Resolves "&lt;translate&gt;Id&lt;/translate&gt;" and
    ///   "&lt;translate qualifiedKey="..." key="..." default="..." /&gt;" anywhere in a text; the
    ///   rest of the text stays as it is. Without a translation the id, or the default, is shown;
    ///   a segment that is not well formed xml is left as it is.
    /// </summary>
    public class MultisegmentStringResolver : IMultisegmentStringResolver
    {
        private const string ElementName = "translate";

        private static readonly Regex Segment = new Regex(@"<translate\b[^<>]*?/>|<translate\b[^<>]*>[^<]*</translate>", RegexOptions.Compiled);

        private readonly ILocalizationDictionary localizationDictionary;

        public MultisegmentStringResolver(ILocalizationDictionary localizationDictionary)
        {
            this.localizationDictionary = localizationDictionary;
        }

        /// <summary>
        ///   The markup for qualifiedKey, whose key is the part after its last dot.
        /// </summary>
        public static string CreateText(string qualifiedKey, string defaultText)
        {
            var key = qualifiedKey.Substring(qualifiedKey.LastIndexOf('.') + 1);
            return new XElement(ElementName, new XAttribute("qualifiedKey", qualifiedKey), new XAttribute("key", key), new XAttribute("default", defaultText))
                .ToString(SaveOptions.DisableFormatting);
        }

        public string Resolve(string text)
        {
            return this.Resolve(text, this.localizationDictionary.Culture);
        }

        public string Resolve(string text, CultureInfo culture)
        {
            return string.IsNullOrEmpty(text) ? text : Segment.Replace(text, match => this.ResolveSegment(match.Value, culture));
        }

        private string ResolveSegment(string segment, CultureInfo culture)
        {
            XElement element;
            try
            {
                element = XElement.Parse(segment);
            }
            catch (XmlException)
            {
                return segment;
            }

            var qualifiedKey = element.GetAttributeValueAsString("qualifiedKey");
            var key = element.GetAttributeValueAsString("key");
            if (qualifiedKey.Length == 0 && key.Length == 0)
            {
                qualifiedKey = key = element.Value.Trim();
            }

            var defaultAttribute = element.Attribute("default");
            var defaultText = defaultAttribute != null ? defaultAttribute.Value : key.Length > 0 ? key : qualifiedKey;
            return this.localizationDictionary.GetLocalizedObject(qualifiedKey, key, defaultText, culture);
        }
    }
}
