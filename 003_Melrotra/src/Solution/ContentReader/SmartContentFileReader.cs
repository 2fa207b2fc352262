/*
 * Reads smart content packages through the config.xml inside each compressed file: the insert
 * position from SmartContentSettings, thumbnails for a resolved language, and the language itself.
 * Initialize stores the thumbnails subfolder and the requested language that GetImages uses.
 * Language resolution uses the requested ContentItem if it has content and follows LinkToLanguage
 * links from an item without content. Otherwise it falls back to the IsDefault item, or finally to
 * the requested language. Virtual members let ShortcutContentFileReader replace parts of this
 * behaviour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common;
using Melrotra.Common.Compresssion;

namespace Melrotra.Solution.ContentReader
{
    public class SmartContentFileReader : ISmartContentFileReader
    {

        private readonly IZipFileExtractor zipFileExtractor;
        private string thumbnailsSubfolderName;
        private string language;

        public SmartContentFileReader(IZipFileExtractor zipFileExtractor)
        {
            this.zipFileExtractor = zipFileExtractor;
        }

        public void Initialize(string thumbnailsSubfolderName, string language)
        {
            this.thumbnailsSubfolderName = thumbnailsSubfolderName;
            this.language = language;
        }

        public virtual string GetContentPath(string path)
        {
            return path;
        }

        public virtual string GetInsertContentPositionFromFile(string path)
        {
            // Returns an empty string when the package yields no config.xml or the document has no
            // root.
            string result = string.Empty;
            var configFile = zipFileExtractor.GetXDocumentFromCompressedFile(path, "config.xml");
            if (configFile != null && configFile.Root != null)
            {
                result = configFile.Root.Element("SmartContentSettings").GetChildElementValueAsString("InsertPosition");
            }
            return result;
        }

        public virtual IEnumerable<Image> GetImages(string filePath, int imageLongSideLenght)
        {
            // The pattern combines the subfolder with the resolved language, so language 1033 with
            // folder Thumbnails matches Thumbnails/1033_001.jpg and the other three-digit slide
            // names; it relies on the values stored by Initialize.
            return zipFileExtractor.GetImagesFromCompressedFile(filePath, string.Format("{0}/{1}_???.jpg", thumbnailsSubfolderName, GetLanguageFromFile(filePath, language)), imageLongSideLenght);
        }

        public virtual bool IsValidContentItem(string path)
        {
            return true;
        }

        public string GetLanguageFromFile(string filePath, string language)
        {
            string result = string.Empty;
            var configFile = zipFileExtractor.GetXDocumentFromCompressedFile(filePath, "config.xml");
            result = GetLanguageFromXDocument(language, result, configFile);


            return result;
        }

        public string GetLanguageFromFile(XDocument configFile, string language)
        {
            string result = string.Empty;
            result = GetLanguageFromXDocument(language, result, configFile);
            return result;
        }

        private string GetLanguageFromXDocument(string language, string result, XDocument configurationFile)
        {
            if (configurationFile != null && configurationFile.Root != null)
            {
                var contentItemsElement = configurationFile.Root.XPathSelectElement("ContentItems");
                if (contentItemsElement != null)
                {
                    // The language text goes straight into the XPath predicate. It matches only
                    // when written exactly as stored, such as the LCID digits that
                    // ContentItemsSaver writes.
                    var configContentModel = contentItemsElement.XPathSelectElement(string.Format("ContentItem[@Language='{0}']", language));
                    if (configContentModel == null)
                    {
                        result = GetDefaultLanguageFromContentItems(contentItemsElement);
                    }
                    else
                    {
                        bool hasContent = configContentModel.Element("File")
                                                            .GetAttributeValueAsBooleanDefaultFalse("HasContent");
                        if (hasContent)
                        {
                            result = language;
                        }
                        else
                        {
                            result = FindLanguage(contentItemsElement, configContentModel);

                        }
                    }
                }
            }
            // An empty result here means no config, no ContentItems element, or a link walk that
            // ended without a language; the requested language is then returned unchanged.
            if (result == string.Empty)
            {
                result = language;
            }
            return result;
        }

        /// <summary>
        /// Follows the LinkToLanguage chain from an item without content. It stops at an item with
        /// content, at an empty or dangling link (which yields the default item), or when a
        /// language repeats. Example: 1031 has no content and links to 1033, which has content; the
        /// first pass records 1031 and moves on, and the second returns 1033. If 1031 and 1036 link
        /// to each other without content, the walk returns to 1031 and the loop condition stops it.
        /// The empty result then falls back to the requested language.
        /// </summary>
        private string FindLanguage(XElement contentItemsElement, XElement contentItemElement)
        {
            var checkedLanguages = new List<string>();
            string result = string.Empty;
            do
            {
                checkedLanguages.Add(contentItemElement.GetAttributeValueAsString("Language"));
                bool hasContent = contentItemElement.Element("File")
                                                    .GetAttributeValueAsBooleanDefaultFalse("HasContent");
                var linkToLanguage = contentItemElement.Element("File")
                                                       .GetAttributeValueAsString("LinkToLanguage");

                // The next element is looked up before the checks. If a link names a language with
                // no ContentItem, it is null, and the default item is used as for an empty link.
                var nextContentItemElement = contentItemsElement.XPathSelectElement(string.Format("ContentItem[@Language='{0}']", linkToLanguage));


                if (hasContent)
                {
                    result = contentItemElement.GetAttributeValueAsString("Language");
                    break;
                }

                if (string.IsNullOrEmpty(linkToLanguage) || nextContentItemElement == null)
                {
                    result = GetDefaultLanguageFromContentItems(contentItemsElement);
                    break;
                }

                contentItemElement = nextContentItemElement;
            }
            while (!checkedLanguages.Contains(contentItemElement.GetAttributeValueAsString("Language")));
            return result;
        }

        private string GetDefaultLanguageFromContentItems(XElement contentItemsElement)
        {
            // Takes the first ContentItem whose IsDefault attribute is exactly the text true.
            return contentItemsElement.XPathSelectElement("ContentItem[@IsDefault='true']").GetAttributeValueAsString("Language");
        }
    }
}
