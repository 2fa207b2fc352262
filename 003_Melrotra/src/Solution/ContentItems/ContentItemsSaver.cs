/*
 * Rewrites the ContentItems section of the modifiable configuration file from the items held in
 * memory. It creates the section under the configured root element when the section is absent.
 * Each item's Office document is saved first when it is present and valid. Every item then becomes
 * a ContentItem element carrying its LCID, its default flag and a File child with its content flag
 * and link language.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Solution.ContentItems;

namespace Melrotra.Solution.ContentItems
{
    public class ContentItemsSaver : IContentItemsSaver
    {
        private readonly IContentItemsHolder contentItemsHolder;
        private readonly IModifiableConfigFile configurationFile;
        
        public ContentItemsSaver(IContentItemsHolder contentItemsHolder, IModifiableConfigFile configurationFile)
        {
            this.contentItemsHolder = contentItemsHolder;
            this.configurationFile = configurationFile;
        }

        public void Save()
        {
            var contentItemsElement = configurationFile.ConfigFile.XPathSelectElement(string.Format("{0}/{1}", contentItemsHolder.ConfigurationFileRootElementName, "ContentItems"));
            if (contentItemsElement == null)
            {
                contentItemsElement = new XElement("ContentItems");
                var root = configurationFile.ConfigFile.XPathSelectElement(contentItemsHolder.ConfigurationFileRootElementName);
                // The root element must already exist; only the ContentItems section is created
                // beneath it.
                root.Add(contentItemsElement);
            }
            // RemoveAll drops both old children and attributes, so items removed from the holder
            // vanish from the file instead of piling up.
            contentItemsElement.RemoveAll();

            foreach (var contentItem in contentItemsHolder.ContentItems)
            {
                if (contentItem.OfficeDocument != null && contentItem.OfficeDocument.IsValid)
                {
                    contentItem.OfficeDocument.Save();
                }
                var fileElement = new XElement("File",
                                               new XAttribute("HasContent", contentItem.HasContent),
                                               new XAttribute("LinkToLanguage", contentItem.LinkToLanguage));
                // Bool attributes are written as lowercase true or false, which is the form that
                // SmartContentFileReader's IsDefault='true' query and HasContent lookups read
                // back.
                var contentItemElement = new XElement("ContentItem",
                                                       new XAttribute("Language", contentItem.Language.LCID.ToString()),
                                                       new XAttribute("IsDefault", contentItem.IsDefault),
                                                       fileElement);
                contentItemsElement.Add(contentItemElement);
            }
        }
    }
}
