/*
 * Builds the ribbon XML files for Office 2007, one file for each application language in use. If
 * there are no tabs, it deletes those files instead. The file path is the ribbon content path,
 * then the folder name, then the file-name pattern, and each language's LCID fills the pattern's
 * placeholder. For each language, the tab translator turns every tab into a tab element. The tabs
 * are wrapped in ribbon and customUI elements that carry the onLoad and loadImage callback names,
 * and the result is saved through the XML document handler.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using Ninject;
    using Melrotra.Common;
    using Melrotra.Solution.LanguageContainer;

    public class Office2007RibbonTranslator : IOfficeIntegrationTranslator
    {
        /// <summary>
        /// The {0} placeholder receives the culture LCID, so 1031 gives melrotra.Ribbon.1031.xml.
        /// </summary>
        public const string RibbonFileNamePattern = @"melrotra.Ribbon.{0}.xml";
        /// <summary>
        /// Every element built here is in this namespace, and the same namespace is passed to the
        /// tab translator, so the whole document shares one namespace.
        /// </summary>
        private static readonly XNamespace DefaultNamespace = "http://schemas.microsoft.com/office/2006/01/customui";

        private readonly ILanguages translations;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly IOffice2007TabTranslator tabTranslator;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly string folderName;
        private readonly ISolutionContentPathProvider pathProvider;

        public Office2007RibbonTranslator(
            ILanguages translations,
            IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler,
            IOffice2007TabTranslator tabTranslator,
            IFileSystemHandler fileSystemHandler,
            string folderName,
            [Named("RibbonPathProvider")]ISolutionContentPathProvider pathProvider)
        {
            this.translations = translations;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.tabTranslator = tabTranslator;
            this.fileSystemHandler = fileSystemHandler;
            this.folderName = folderName;
            this.pathProvider = pathProvider;
        }

        public void Save(IEnumerable<IOfficeIntegrationTab> tabs)
        {
            // The check is made once, but the tabs are enumerated again for each language, so the
            // sequence must give the same items on every pass.
            bool tabsExist = tabs.Any();

            // The pattern is combined while it still holds its placeholder, and string.Format
            // fills it in for each language below, for example 1031 becomes
            // melrotra.Ribbon.1031.xml.
            string filePath = fileSystemHandler.PathCombine(
                pathProvider.Path,
                folderName,
                RibbonFileNamePattern);
            foreach (CultureInfo language in translations.UsedApplicationLanguages)
            {
                if (tabsExist)
                {
                    var tabsNode = new XElement(DefaultNamespace + "tabs");

                    // The foreach casts each item to IOffice2007Tab, so every tab passed in must
                    // be an Office 2007 tab or the cast throws.
                    foreach (IOffice2007Tab tab in tabs)
                    {
                        XElement tabNode = tabTranslator.TranslateTab(tab, language, DefaultNamespace);
                        tabsNode.Add(tabNode);
                    }

                    var xmlDocument =
                        new XDocument(
                            new XElement(
                                DefaultNamespace + "customUI",
                                new XAttribute("onLoad", "oawRibbonLoad"),
                                new XAttribute("loadImage", "oawLoadImage"),
                                new XElement(DefaultNamespace + "ribbon", tabsNode)));

                    // A new document is built for each language because labels and screentips are
                    // resolved for that language inside the tab translator.
                    xmlDocumentFromFileSystemHandler.Save(xmlDocument, string.Format(filePath, language.LCID));
                }
                else
                {
                    // With no tabs, no ribbon file is written, and any file left from an earlier
                    // save for this language is removed.
                    fileSystemHandler.FileDeleteIfExists(string.Format(filePath, language.LCID));
                }
            }
        }
    }
}
