/*
 * Registers the connector configuration types with Ninject and wires their activation hooks. The
 * configuration object and its loader are singletons. Activating the configuration also resolves
 * the loader. Activating the loader registers it with the solution content storage registrar,
 * together with a display text and an image. So the first request for the configuration also sets
 * up the loader's registration.
 */
using Ninject;
using Ninject.Modules;

namespace Melrotra.Solution.ConnectorConfigurationContainer
{
    public class ConnectorConfigurationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IConnectorConfigurationFactory>().To<ConnectorConfigurationFactory>().InTransientScope();
            Bind<IConnectorConfiguration>().To<ConnectorConfiguration>().InSingletonScope().OnActivation(CreateDependencies);
            Bind<IConnectorConfigurationLoader>().To<ConnectorConfigurationLoader>().InSingletonScope().OnActivation(RegisterLoader);
        }

        private static void RegisterLoader(Ninject.Activation.IContext context, ISolutionContentLoader loader)
        {
            ISolutionContentStorageRegistrar storageRegistrar = context.Kernel.Get<ISolutionContentStorageRegistrar>();
            storageRegistrar.RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
            {
                Loader = loader,
                Text = "<translate>LoadingConnectorConfiguration</translate>",
                ImageSource = "/melrotra.Solution;component/Components/Base/Images/placeholder_default_32.png"
            });
        }

        private static void CreateDependencies(Ninject.Activation.IContext context, IConnectorConfiguration component)
        {
            // The returned instance is discarded; it is resolved only so that the loader's
            // RegisterLoader activation hook runs.
            context.Kernel.Get<IConnectorConfigurationLoader>();
        }
    }
}
