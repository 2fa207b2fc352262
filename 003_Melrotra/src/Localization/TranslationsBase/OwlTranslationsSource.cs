/*
 * Builds plain translations from an XML document loaded through the injected handler. Each
 * Translation element under the root becomes a Translation, and its items follow the Item elements
 * in file order. Items are added with Add rather than SetValue, so a language listed twice gives
 * two items.
 */
namespace Melrotra.Localization.TranslationsBase
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Melrotra.Common;

    /// <summary>
    ///   Reads localizations.owl:
    ///   &lt;Translations&gt;&lt;Translation Id="..."&gt;&lt;Item Language="1033"&gt;text&lt;/Item&gt;...
    ///   with the language as LCID. A missing file gives no translations.
    /// </summary>
    public class OwlTranslationsSource : IUserInterfaceTranslationsSource
    {
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;

        public OwlTranslationsSource(IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler)
        {
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
        }

        public IList<ITranslation> Load(string filePath)
        {
            var document = this.xmlDocumentFromFileSystemHandler.Load(filePath);
            // A null document from the handler gives an empty list instead of failing on Root.
            if (document == null)
            {
                return new List<ITranslation>();
            }

            // ToList runs the projection at once, so the returned list does not depend on the
            // document afterwards.
            return document.Root.Elements("Translation").Select(translationElement =>
                {
                    ITranslation translation = new Translation { Id = translationElement.GetAttributeValueAsString("Id") };
                    foreach (var itemElement in translationElement.Elements("Item"))
                    {
                        translation.Add(new TranslationItem { Language = new CultureInfo(itemElement.GetAttributeValueAsIntDefaultZero("Language")), Value = itemElement.Value });
                    }

                    return translation;
                }).ToList();
        }
    }
}
