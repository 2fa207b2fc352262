/*
 * Loads a license file as an XDocument through IXmlDocumentFromFileSystemHandler and returns null
 * when access to the file is denied.
 */
namespace Melrotra.Common.License
{
    using System.Xml.Linq;

    public class LicenseFileLoader : ILicenseFileLoader
    {
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;

        private readonly ILegacyLogger logger;

        public LicenseFileLoader(IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, ILegacyLogger logger)
        {
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.logger = logger;
        }

        public XDocument LoadLicense(string filename)
        {
            try
            {
                return xmlDocumentFromFileSystemHandler.Load(filename);
            }
            catch (System.UnauthorizedAccessException exception)
            {
                this.logger.LogUnauthorizedAccessException(exception, filename);
                return null;
            }
        }
    }
}
