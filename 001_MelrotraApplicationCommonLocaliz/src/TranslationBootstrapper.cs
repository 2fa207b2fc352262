/*
 * Builds a short-lived Ninject kernel with only the modules that translation loading needs, then
 * disposes of it. While the kernel exists, it loads the solution if one exists and then loads the
 * localization. LoadLocalization is the only public entry point and fixes that order.
 */
using System.Threading;
using Appccelerate.EventBroker;
using Ninject;
using Ninject.Extensions.Interception;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Common.License;
using Melrotra.Localization;
using Melrotra.Solution;

namespace Melrotra.ApplicationCommon.Localization
{
    public interface ITranslationBootstrapper
    {
        void LoadLocalization();
    }

    public class TranslationBootstrapper : ITranslationBootstrapper
    {
        public void LoadLocalization()
        {
            // The using block disposes of the kernel once both loading steps return, or as soon as
            // either one throws.
            using (IKernel tempKernel = CreateKernelForLoadingTranslations())
            {
                LoadSolutionForTranslations(tempKernel);
                LoadTranslations(tempKernel);
            }
        }

        private static IKernel CreateKernelForLoadingTranslations()
        {
            // Extension auto-loading is turned off, so the interception module is passed in
            // explicitly.
            var tempKernel = new StandardKernel(
                new NinjectSettings {LoadExtensions = false},
                new LinFuModule());
            tempKernel.Load(new LoggerModule());
            tempKernel.Load(new LocalizationModule());
            tempKernel.Load(new CommonModule());
            tempKernel.Load(new LicenseModule());
            tempKernel.Load(new FileHandlingModule());
            tempKernel.Load(new FileDialogModule());
            tempKernel.Load(new DeterminePathBySolutionSolutionModule());
            tempKernel.Bind<IEventBroker>().To<EventBroker>();
            // The synchronizer captures the SynchronizationContext of whichever thread calls
            // LoadLocalization.
            tempKernel.Bind<IUserInterfaceThreadSynchronizer>().ToConstant(
                new UserInterfaceThreadSynchronizer(SynchronizationContext.Current));
            return tempKernel;
        }

        private static void LoadSolutionForTranslations(IKernel tempKernel)
        {
            var solutionHandler = tempKernel.Get<ISolutionHandler>();
            var solutionExistanceChecker = tempKernel.Get<ISolutionExistanceChecker>();
            // If no solution exists, the handler is resolved but never loaded, and translation
            // loading still goes ahead.
            if (solutionExistanceChecker.ExistsSolution())
            {
                solutionHandler.Load();
            }
        }

        private static void LoadTranslations(IKernel tempKernel)
        {
            var localizationLoader = tempKernel.Get<ILocalizationLoader>();
            localizationLoader.Load();
        }
    }
}
