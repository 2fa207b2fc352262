/*
 * Resolves the PowerPoint ribbon load strategy whose CommandType metadata equals the given XML
 * element name, such as button, dynamicMenu or menu as bound by the PowerPoint module. The binding
 * name plays no part in the match.
 */
using Ninject;
using Ninject.Planning.Bindings;
using Ninject.Syntax;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class LoadPowerPointRibbonStrategyFactory : ILoadPowerPointRibbonStrategyFactory
    {
        public const string CommandTypeKey = "CommandType";

        private readonly IResolutionRoot resolutionRoot;

        public LoadPowerPointRibbonStrategyFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public ILoadPowerPointRibbonStrategy CreateStrategy(string commandType)
        {
            return this.resolutionRoot.Get<ILoadPowerPointRibbonStrategy>(metadata => metadata.Get<string>(CommandTypeKey) == commandType);
        }
    }
}
