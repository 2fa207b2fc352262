/*
 * Supplies the user properties as an xml document, resolving the file path through the legacy path
 * resolver and leaving the loading to the file handler.
 */
namespace Melrotra.Common
{
    using System.Xml.Linq;

    public class UserPropertiesDocument : IUserPropertiesDocument
    {
        private const string UserPropertiesPath = "%melrotra%\\UserProperties.xml";

        private readonly ILegacyPathResolver legacyPathResolver;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;

        public UserPropertiesDocument(ILegacyPathResolver legacyPathResolver, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler)
        {
            this.legacyPathResolver = legacyPathResolver;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
        }

        /// <summary>
        /// Reads %melrotra%\UserProperties.xml; without that file the user has no properties.
        /// </summary>
        public XDocument GetDocument()
        {
            // Nothing is cached, so each call loads the file anew and two calls give separate
            // documents; a missing file yields a new empty Properties root each time.
            return this.xmlDocumentFromFileSystemHandler.Load(this.legacyPathResolver.Resolve(UserPropertiesPath))
                ?? new XDocument(new XElement("Properties"));
        }
    }
}
