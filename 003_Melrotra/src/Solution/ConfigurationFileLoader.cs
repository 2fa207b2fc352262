namespace Melrotra.Solution
{
    using System.Xml.Linq;

    using Melrotra.Common;

    /// <summary>
    /// Reads config.xml from the folder a package was unpacked into.
    /// </summary>
    public class ConfigurationFileLoader : IConfigurationFileLoader
    {
        private readonly IConfigurationFileRootElementNameProvider configurationFileRootElementNameProvider;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly IFileSystemHandler fileSystemHandler;

        public ConfigurationFileLoader(IConfigurationFileRootElementNameProvider configurationFileRootElementNameProvider, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, IFileSystemHandler fileSystemHandler)
        {
            this.configurationFileRootElementNameProvider = configurationFileRootElementNameProvider;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.fileSystemHandler = fileSystemHandler;
        }

        /// <summary>
        /// A package without config.xml gets an empty one, its root named by the package type; the
        /// savers write it at the next save.
        /// </summary>
        public void Load(IModifiableConfigFile configFile, string tempFolderPath)
        {
            string configFilePath = this.fileSystemHandler.PathCombine(tempFolderPath, MelrotraFileBase.ConfigurationFileName);
            configFile.ConfigFile = this.xmlDocumentFromFileSystemHandler.Load(configFilePath)
                ?? new XDocument(new XElement(this.configurationFileRootElementNameProvider.ConfigurationFileRootElementName));
        }
    }
}
