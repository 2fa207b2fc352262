/*
 * Hands out the smart-object file by asking the injected Ninject resolution root for
 * ISmartObjectFile; under the module's singleton binding every call returns one shared instance.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.SmartObject
{
    public class SmartObjectFactory : ISmartObjectFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public SmartObjectFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public ISmartObjectFile CreateSmartObjectFile()
        {
            return this.resolutionRoot.Get<ISmartObjectFile>();
        }
    }
}
