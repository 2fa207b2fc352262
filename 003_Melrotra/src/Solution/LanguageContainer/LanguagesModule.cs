/*
 * Binds the language container, its loader and an OLE DB language source in the Ninject kernel,
 * and adds the loader to solution loading when the loader is first activated.
 */
namespace Melrotra.Solution.LanguageContainer
{
    using Ninject;
    using Ninject.Activation;
    using Ninject.Modules;
    using Melrotra.Solution.DataItemContainer;

    public class LanguagesModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ILanguages>().To<Languages>().InSingletonScope();
            // The loader is a singleton, so the activation hook and the registration it makes run
            // once per kernel.
            Bind<ILanguagesLoader>().To<LanguagesLoader>().InSingletonScope().OnActivation(RegisterLoader);
            Bind<ILanguagesSource>().To<Owp39LanguagesSource>().InTransientScope();
        }

        private static void RegisterLoader(IContext context, ISolutionContentLoader loader)
        {
            var descriptor = new SolutionContentLoaderDescriptor
            {
                Text = "<translate>LoadingLanguages</translate>",
                ImageSource = "/melrotra.Solution;component/Components/Translations/Images/book_blue_open2_default_32.png",
                Loader = loader
            };

            // The registrar is resolved from the kernel at activation time, and the descriptor
            // text is a translation tag for the progress display.
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(descriptor);
        }
    }
}
