/*
 * Declares the Ninject bindings for the translation services. The loader and saver are also
 * registered with the solution content storage registrar when they are activated, which lets them
 * take part in solution loading and saving along with a status text and an icon. The translations
 * collection, the source, the loader, the saver, the data set service and the validator are
 * singletons, so they all share one ITranslations instance. The factory, the converter and the
 * pivot helper are created anew for each request.
 */
using Ninject;
using Ninject.Modules;
using Melrotra.Common.DB;
using Melrotra.Localization.TranslationsBase;
using Ninject.Activation;

namespace Melrotra.Solution.TranslationContainer
{
    public class TranslationsModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ITranslationsSource>().To<Owp39TranslationsSource>().InSingletonScope();
            // Because of singleton scope, the activation handler runs when the one instance is
            // created, so the loader is registered once per kernel.
            Bind<ITranslationsLoader>().To<TranslationsLoader>().InSingletonScope().OnActivation(RegisterLoader);
            Bind<ITranslationsSaver>().To<TranslationsSaver>().InSingletonScope().OnActivation(RegisterSaver);
            Bind<ITranslationsDataSetService>().To<TranslationsDataSetService>().InSingletonScope();
            Bind<ITranslations>().To<Translations>().InSingletonScope();
            Bind<ITranslationFactory>().To<TranslationFactory>().InTransientScope();
            Bind<ITranslationDataConverter>().To<TranslationDataConverter>().InTransientScope();
            Bind<ITranslationsValidator>().To<TranslationsValidator>().InSingletonScope();
            Bind<IPivotHelper>().To<PivotHelper>().InTransientScope();
        }

        /// <summary>
        /// The registrar is resolved from the kernel that activated the loader. The Text is
        /// localization markup that is shown while loading.
        /// </summary>
        private static void RegisterLoader(IContext context, ISolutionContentLoader loader)
        {
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
                                                                                        {
                                                                                            Loader = loader, 
                                                                                            Text = "<translate>LoadingTranslations</translate>",
                                                                                            ImageSource = "/melrotra.Solution;component/Components/Translations/Images/book_blue_open2_default_32.png",
                                                                                        });
        }

        /// <summary>
        /// This mirrors RegisterLoader, with the saving text.
        /// </summary>
        private static void RegisterSaver(IContext context, ISolutionContentSaver saver)
        {
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentSaver(new SolutionContentSaverDescriptor
                                                                                        {
                                                                                            Saver = saver,
                                                                                            Text = "<translate>SavingTranslations</translate>",
                                                                                            ImageSource = "/melrotra.Solution;component/Components/Translations/Images/book_blue_open2_default_32.png",
                                                                                        });
        }
    }
}
