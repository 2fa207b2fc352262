/*
 * Looks up save and load strategies in the Ninject kernel by binding metadata. Save strategies are
 * matched on the command's runtime class name, which has no namespace, under CommandName. Load
 * strategies are matched on a command-type string under CommandType.
 */
using Ninject;
using Ninject.Planning.Bindings;
using Ninject.Syntax;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class LoadSaveStrategyFactory : ILoadSaveStrategyFactory
    {
        public const string CommandNameKey = "CommandName";
        public const string CommandTypeKey = "CommandType";

        private readonly IResolutionRoot resolutionRoot;

        public LoadSaveStrategyFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public ISaveStrategy CreateStrategy(IOfficeIntegrationCommand command)
        {
            return this.resolutionRoot.Get<ISaveStrategy>(metadata => metadata.Get<string>(CommandNameKey) == command.GetType().Name);
        }

        public ILoadStrategy CreateStrategy(string commandType, string productName)
        {
            // Load strategy bindings are transient and shared by all products, so each call gets a
            // fresh instance that is told its product only after resolution.
            var loadStrategy = this.resolutionRoot.Get<ILoadStrategy>(metadata => metadata.Get<string>(CommandTypeKey) == commandType);
            loadStrategy.SetProductName(productName);
            return loadStrategy;
        }
    }
}
