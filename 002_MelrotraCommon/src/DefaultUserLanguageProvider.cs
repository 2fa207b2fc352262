/*
 * Looks up the user's front-end language as the "FrontendLanguage" property of the user properties
 * document.
 */
namespace Melrotra.Common
{
    public class DefaultUserLanguageProvider : IDefaultUserLanguageProvider
    {
        private readonly IPropertiesDocumentReader propertiesDocumentReader;
        private readonly IUserPropertiesDocument userPropertiesDocument;

        public DefaultUserLanguageProvider(
            IPropertiesDocumentReader propertiesDocumentReader, 
            IUserPropertiesDocument userPropertiesDocument)
        {
            this.propertiesDocumentReader = propertiesDocumentReader;
            this.userPropertiesDocument = userPropertiesDocument;
        }

        public string GetLanguage()
        {
            // The document is fetched again on every call, so a changed user setting is seen
            // without caching.
            return this.propertiesDocumentReader.GetPropertyValue(this.userPropertiesDocument.GetDocument(), "FrontendLanguage");
        }
    }
}
