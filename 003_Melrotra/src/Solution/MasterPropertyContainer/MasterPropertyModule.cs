/*
 * Binds the master property collection, its loader, the field definition loader factory and a
 * named custom-fields loader. When the loader is first activated, it is registered with the
 * solution content registrar.
 */
namespace Melrotra.Solution.MasterPropertyContainer
{
    using Ninject;
    using Ninject.Modules;

    using Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader;

    public class MasterPropertyModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IMasterProperties>().To<MasterProperties>().InSingletonScope();
            Bind<IMasterPropertyLoader>().To<MasterPropertyLoader>().InSingletonScope().OnActivation(RegisterLoader);
            Bind<IFieldDefinitionLoaderFactory>().To<FieldDefinitionLoaderFactory>().InTransientScope();
            // The name lets callers ask Ninject for this field definition loader by the key
            // "OawCustomFields".
            Bind<IFieldDefinitionLoader>().To<CustomFieldsFieldDefinitionLoader>().InSingletonScope().Named("OawCustomFields");
        }

        private static void RegisterLoader(Ninject.Activation.IContext context, ISolutionContentLoader loader)
        {
            var descriptor = new SolutionContentLoaderDescriptor
            {
                // <translate qualifiedKey="SolutionContentLoader.LoadingMasterProperties" key="LoadingMasterProperties" default="Loading master properties" />
                Text = "<translate qualifiedKey=\"SolutionContentLoader.LoadingMasterProperties\" key=\"LoadingMasterProperties\" default=\"Loading master properties\" />",
                ImageSource = "/melrotra.Solution;component/Components/Base/Images/placeholder_default_32.png",
                Loader = loader
            };

            // The registrar is resolved from the kernel at activation time, and the descriptor
            // text carries a translation key together with its default wording for the progress
            // display.
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(descriptor);
        }
    }
}
