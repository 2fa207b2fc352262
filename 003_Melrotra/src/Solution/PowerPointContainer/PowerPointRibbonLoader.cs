/*
 * Reads the localized PowerPoint ribbon definition from disk and stores its XML text in the
 * IPowerPointRibbon object passed to the constructor. The path is built from four parts: the
 * solution file's directory, the ribbon folder from the injected path provider, a fixed PowerPoint
 * folder, and a file name carrying the user's default language. The solution file path is read on
 * each call, so Load must run after it is known.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace Melrotra.Solution.PowerPointContainer
{
    public class PowerPointRibbonLoader : IPowerPointRibbonLoader
    {
        private readonly IPowerPointRibbon powerPointRibbon;
        private readonly Common.IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly Common.IDefaultUserLanguageProvider defaultUserLanguageProvider;
        private readonly Common.IFileSystemHandler fileSystemHandler;
        private readonly ISolutionFile solutionFile;
        private readonly ISolutionContentPathProvider ribbonPathProvider;
        
        /// <summary>
        /// The ribbon path provider is requested by name because RibbonPathProvider and
        /// SolutionFilePathProvider both implement ISolutionContentPathProvider.
        /// </summary>
        public PowerPointRibbonLoader(IPowerPointRibbon powerPointRibbon, Common.IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler,
                                      Common.IDefaultUserLanguageProvider defaultUserLanguageProvider, Common.IFileSystemHandler fileSystemHandler,
                                      ISolutionFile solutionFile, [Ninject.Named("RibbonPathProvider")] ISolutionContentPathProvider ribbonPathProvider)
        {
            this.powerPointRibbon = powerPointRibbon;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.defaultUserLanguageProvider = defaultUserLanguageProvider;
            this.fileSystemHandler = fileSystemHandler;
            this.solutionFile = solutionFile;
            this.ribbonPathProvider = ribbonPathProvider;
        }

        /// <summary>
        /// Reads the ribbon XML for the user's default language, e.g. language "1031" gives
        /// "&lt;solution folder&gt;/&lt;ribbon path&gt;/PowerPoint/melrotra.Ribbon.1031.xml".
        /// </summary>
        public void Load()
        {
            XDocument powerPointRibbon = xmlDocumentFromFileSystemHandler.Load(Path.Combine(fileSystemHandler.GetDirectoryPathFromPath(solutionFile.FilePath), ribbonPathProvider.Path, "PowerPoint", String.Format("melrotra.Ribbon.{0}.xml", defaultUserLanguageProvider.GetLanguage())));
            // When the handler returns null, the stored RibbonContent is left as it was, not
            // cleared.
            if (powerPointRibbon != null)
            {
                this.powerPointRibbon.RibbonContent = powerPointRibbon.ToString();
            }
        }
    }
}
