/*
 * Resolves the two named file properties reader bindings from the Ninject kernel, using the names
 * declared in ContentReaderModule; because those bindings are transient, each call returns a new
 * reader.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.Solution.ContentReader
{
    public class ContentReaderFactory : IContentReaderFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public ContentReaderFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IFilePropertiesReader CreateSmartContentFilePropertiesReader()
        {
            return resolutionRoot.Get<IFilePropertiesReader>(ContentReaderModule.SmartContentFilePropertiesReaderName);
        }

        public IFilePropertiesReader CreateDefaultFilePropertiesReader()
        {
            return resolutionRoot.Get<IFilePropertiesReader>(ContentReaderModule.GenericFilePropertiesReaderName);
        }
    }
}
