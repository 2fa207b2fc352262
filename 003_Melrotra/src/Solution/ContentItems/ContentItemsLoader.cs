/*
 * Builds a holder's content items, one per used document language, and keeps their files and
 * default flags consistent. Load fills each language's item from the matching ContentItem element
 * in the holder's configuration, or, when there is none, from the properties file if one is
 * loaded. UpdateContentItems converts each language's remaining .ppt file in the temporary Content
 * folder to the holder's content extension through PowerPoint, then deletes the .ppt.
 * InitializeNewContent makes sure at least one item has content by choosing a default by language
 * preference.
 */
using Ninject;
using Melrotra.Common;
using Melrotra.Office.Facade;
using Melrotra.Office.Interface;
using Melrotra.Solution.LanguageContainer;
using Melrotra.Solution.PowerPoint.Interface;
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Melrotra.Solution.ContentItems
{
    public class ContentItemsLoader : IContentItemsLoader
    {
        private readonly IPropertiesFile propertiesFile;
        private readonly IContentItemsFactory contentItemsFactory;
        private readonly ILanguages languages;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly ISolutionProperties solutionProperties;
        private readonly IDefaultUserLanguageProvider defaultDefaultUserLanguageProvider;
        private readonly IOfficeFacade powerPointFacade;

        /// <summary>
        /// Set once the first item read from the properties file has been made default. It is never
        /// reset, so across several Load calls on one instance only the first such item is marked
        /// default.
        /// </summary>
        private bool defaultItemSet;
        
        public ContentItemsLoader(
            IPropertiesFile propertiesFile,
            IContentItemsFactory contentItemsFactory,
            ILanguages languages,
            IFileSystemHandler fileSystemHandler,
            ISolutionProperties solutionProperties,
            IDefaultUserLanguageProvider defaultDefaultUserLanguageProvider,
            [Named("OfficePowerPointFacade")] IOfficeFacade powerPointFacade)
        {
            this.propertiesFile = propertiesFile;
            this.contentItemsFactory = contentItemsFactory;
            this.languages = languages;
            this.fileSystemHandler = fileSystemHandler;
            this.solutionProperties = solutionProperties;
            this.defaultDefaultUserLanguageProvider = defaultDefaultUserLanguageProvider;
            this.powerPointFacade = powerPointFacade;
            defaultItemSet = false;
        }

        public void Load(IContentItemsHolder contentItemsHolder)
        {
            foreach (CultureInfo contentLanguage in languages.UsedDocumentLanguages)
            {
                IContentItem contentItem = contentItemsFactory.CreateContentItem();
                contentItem.Language = contentLanguage;

                // With root name R and LCID 1033, the path is
                // R/ContentItems/ContentItem[@Language="1033"], and the first matching element is
                // taken.
                XElement contentItemConfigurationElement = contentItemsHolder.ConfigFile.XPathSelectElement(string.Format("{0}/{1}/{2}[@{3}=\"{4}\"]", contentItemsHolder.ConfigurationFileRootElementName, "ContentItems", "ContentItem", "Language", contentLanguage.LCID));
                if (contentItemConfigurationElement != null)
                {
                    GetItemInformationFromConfigurationElement(contentItem, contentItemConfigurationElement);
                }
                else
                {
                    // An item with neither source keeps the values the factory gave it but is
                    // still added below.
                    if (propertiesFile.PropertiesFile != null)
                    {
                        GetItemInformationFromPropertiesFile(contentItemsHolder, contentItem, contentLanguage);
                    }
                }

                contentItemsHolder.ContentItems.Add(contentItem);
            }
        }

        public void UpdateContentItems(IContentItemsHolder contentItemsHolder)
        {
            // PowerPoint is obtained lazily, only when a file needs converting, and then shared by
            // all remaining items.
            IApplication powerPointApplication = null;

            string contentPath = fileSystemHandler.PathCombine(contentItemsHolder.TempFolderPath, "Content");
            foreach (IContentItem contentItem in contentItemsHolder.ContentItems)
            {
                string ppt = fileSystemHandler.PathCombine(contentPath, string.Concat(contentItem.Language.LCID, ".ppt"));
                string extension = fileSystemHandler.PathCombine(contentPath, string.Concat(contentItem.Language.LCID, contentItemsHolder.ContentItemsFileExtension));
                // Converts only when the .ppt exists and the target does not. For example,
                // 1033.ppt with no 1033 file of the content extension is converted; when the
                // target already exists, the .ppt is left untouched.
                if (fileSystemHandler.FileExists(ppt) && !fileSystemHandler.FileExists(extension))
                {
                    if (powerPointApplication == null)
                    {
                        powerPointApplication = powerPointFacade.GetApplication();
                    }

                    // The presentation is closed while the application is kept open for the next
                    // conversion, and is then disposed by the using block.
                    using (IPresentation pptFile = powerPointApplication.OpenFile(ppt).CastTo<IPresentation>())
                    {
                        pptFile.SaveAs(extension, SaveFormat.FormatDefault);
                        pptFile.CloseWithoutSaveKeepApplicationOpen();
                    }
                    // Deleting after the save leaves only the converted file, so a later run skips
                    // this item.
                    fileSystemHandler.FileDelete(ppt);
                }
            }

            if (powerPointApplication != null)
            {
                // Quits only when no files are open, so an application with other open files keeps
                // running.
                powerPointApplication.QuitIfNoFilesOpen();
            }
        }

        public void InitializeNewContent(IContentItemsHolder contentItemsHolder)
        {
            // Acts only when no item has content; otherwise the existing choice stands.
            if (contentItemsHolder.ContentItems.Where(contentItem => contentItem.HasContent).Count() == 0)
            {
                // Preference order: the solution's default document language, then the last
                // selected one, then the user's default language, then 1033, and finally the first
                // item.
                IContentItem defaultContentItem = GetContentItemByLanguage(contentItemsHolder, solutionProperties.GetDefaultDocumentLanguage());
                if (defaultContentItem == null)
                {
                    defaultContentItem = GetContentItemByLanguage(contentItemsHolder, solutionProperties.GetLastSelectedDocumentLanguage());
                }
                if (defaultContentItem == null)
                {
                    defaultContentItem = GetContentItemByLanguage(contentItemsHolder, defaultDefaultUserLanguageProvider.GetLanguage());
                }
                if (defaultContentItem == null)
                {
                    defaultContentItem = GetContentItemByLanguage(contentItemsHolder, "1033");
                }
                if (defaultContentItem == null)
                {
                    // Assumes the holder has at least one item.
                    defaultContentItem = contentItemsHolder.ContentItems[0];
                }
                // The chosen item becomes default, but IsDefault flags already set on other items
                // are not cleared.
                defaultContentItem.HasContent = true;
                defaultContentItem.IsDefault = true;
            }
        }

        private IContentItem GetContentItemByLanguage(IContentItemsHolder contentItemsHolder, string language)
        {
            if (!string.IsNullOrEmpty(language))
            {
                // Compares the LCID as decimal text, so languages must be given as numbers such as
                // "1033", not as culture names.
                return contentItemsHolder.ContentItems.Where(item => item.Language.LCID.ToString() == language).FirstOrDefault();
            }

            return null;
        }

        private void GetItemInformationFromConfigurationElement(IContentItem contentItem, XElement contentItemConfigurationElement)
        {
            // IsDefault is read from the element itself; HasContent and LinkToLanguage are read
            // only when a File child exists.
            contentItem.IsDefault = contentItemConfigurationElement.GetAttributeValueAsBooleanDefaultFalse("IsDefault");

            XElement fileElement = contentItemConfigurationElement.XPathSelectElement("File");
            if (fileElement != null)
            {
                contentItem.HasContent = fileElement.GetAttributeValueAsBooleanDefaultFalse("HasContent");
                contentItem.LinkToLanguage = fileElement.GetAttributeValueAsString("LinkToLanguage");
            }
        }

        private void GetItemInformationFromPropertiesFile(IContentItemsHolder contentItemsHolder, IContentItem contentItem, CultureInfo language)
        {
            // The LangID value is not quoted, so the XPath compares numerically, for example
            // R/Language[@LangID=1033].
            XElement languageElement = propertiesFile.PropertiesFile.XPathSelectElement(string.Format("{0}/Language[@{1}={2}]", contentItemsHolder.PropertiesFileRootElementName, "LangID", language.LCID));
            if (languageElement != null)
            {
                // HasContent is true when Content/<LCID><extension> exists in the temporary
                // folder, for example Content/1033 followed by the holder's extension.
                contentItem.HasContent = fileSystemHandler.FileExists(fileSystemHandler.PathCombine(contentItemsHolder.TempFolderPath, "Content", string.Format("{0}{1}", language.LCID, contentItemsHolder.ContentItemsFileExtension)));
                // The first language found in the properties file, in the order of
                // UsedDocumentLanguages, becomes the default.
                if (!defaultItemSet)
                {
                    contentItem.IsDefault = true;
                    defaultItemSet = true;
                }
            }
        }
    }
}
