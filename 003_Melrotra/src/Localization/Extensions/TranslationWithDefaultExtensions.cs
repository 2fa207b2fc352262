/*
 * Maps a translation that has a default to and from a TranslationSet XML element. FromXmlElement
 * copies the Id and Default attributes and passes each Item's language number and text to
 * SetValue. It never removes items, so reading into a translation that already has items merges
 * into them. ToXmlElement writes the same shape back, one Item per entry of TranslationItems in
 * their order.
 */
namespace Melrotra.Localization.Extensions
{
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using Melrotra.Localization.TranslationsBase;

    /// <summary>
    ///   Reads and writes a translation as
    ///   &lt;TranslationSet Id="..." Default="..."&gt;&lt;Item Language="1031"&gt;text&lt;/Item&gt;...&lt;/TranslationSet&gt;,
    ///   the language as LCID.
    /// </summary>
    public static class TranslationWithDefaultExtensions
    {
        /// <summary>
        /// Both directions share these names, so an element written here reads back the same way.
        /// </summary>
        private const string TranslationSetElementName = "TranslationSet";
        private const string ItemElementName = "Item";
        private const string IdAttributeName = "Id";
        private const string DefaultAttributeName = "Default";
        private const string LanguageAttributeName = "Language";

        /// <summary>
        ///   Sets the id, the default and the text of each language the element holds.
        /// </summary>
        public static void FromXmlElement(this ITranslationWithDefault translation, XElement translationSetElement)
        {
            translation.Id = translationSetElement.GetAttributeValueAsString(IdAttributeName);
            translation.DefaultValue = translationSetElement.GetAttributeValueAsString(DefaultAttributeName);
            foreach (var itemElement in translationSetElement.Elements(ItemElementName))
            {
                // SetValue changes the text of a language that is already present, so an Item
                // repeating an earlier language overwrites it: the last such Item wins.
                translation.SetValue(new CultureInfo(itemElement.GetAttributeValueAsIntDefaultZero(LanguageAttributeName)), itemElement.Value);
            }
        }

        public static XElement ToXmlElement(this ITranslationWithDefault translation)
        {
            // A null id, default or item text is written as an empty string, so XAttribute is
            // never given null. The LCID is formatted with the invariant culture, so the number
            // does not depend on the current culture.
            return new XElement(
                TranslationSetElementName,
                new XAttribute(IdAttributeName, translation.Id ?? string.Empty),
                new XAttribute(DefaultAttributeName, translation.DefaultValue ?? string.Empty),
                translation.TranslationItems.Select(item => new XElement(
                    ItemElementName,
                    new XAttribute(LanguageAttributeName, item.Language.LCID.ToString(CultureInfo.InvariantCulture)),
                    item.Value ?? string.Empty)));
        }
    }
}
