/*
 * Creates the file property objects through the Ninject kernel instead of with new. Each call
 * yields whatever the current bindings map IFileProperties, IPropertyGroup and IProperty to; the
 * latter two are transient, so each call gives a new object.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.Solution.FileProperties
{
    public class FilePropertiesFactory : IFilePropertiesFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public FilePropertiesFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IFileProperties CreateFileProperties()
        {
            return resolutionRoot.Get<IFileProperties>();
        }

        public IPropertyGroup CreatePropertyGroup()
        {
            return resolutionRoot.Get<IPropertyGroup>();
        }

        public IProperty CreateProperty()
        {
            return resolutionRoot.Get<IProperty>();
        }
    }
}
