/*
 * Registers two separate ThemeDefinition singletons for the same interface, told apart by name:
 * one filled from the solution file and one from the configuration file. The solution loader and
 * saver receive the solution instance through named constructor parameters. The configuration
 * loader and saver bound in ThemeDefinitionModule receive the other instance. The loader and saver
 * bound here are also singletons whose first activation registers them with the solution content
 * storage registrar, so they take part in solution content loading and saving. The constants
 * collect XML element names and binding names for shared use.
 */
using Ninject;
using Ninject.Activation;
using Ninject.Modules;

namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public class SolutionThemeDefinitionModule : NinjectModule
    {
        #region Theme definition element attribute
        public const string ThemeDefinitionElementName = "ThemeDefinition";
        public const string UseSolutionThemesAttributeName = "UseSolutionThemes";
        public const string ShowThemeSelectorsAttributeName = "ShowThemeSelectors";
        #endregion

        #region Theme definition child elements
        public const string DefaultThemeDefinitionElementName = "DefaultThemeDefinition";
        public const string PresentationThemeDefinitionElementName = "PresentationThemeDefinition";
        public const string SlideThemeDefinitionElementName = "SlideThemeDefinition";
        public const string ObjectThemeDefinitionElementName = "ObjectThemeDefinition";
        public const string SmartObjectThemesDefinitionElementName = "SmartObjectThemesDefinition";             
        #endregion

        /// <summary>
        /// These names must match the Ninject.Named attributes on the loader and saver
        /// constructors, or those parameters get no binding from this module.
        /// </summary>
        public const string SolutionThemeDefinitionBindingName = "SolutionThemeDefinitionBinding";
        public const string ConfigurationThemeDefinitionBindingName = "ConfigurationThemeDefinitionBinding";

        public override void Load()
        {
            this.Bind<IThemeDefinition>().To<ThemeDefinition>().InSingletonScope().Named(SolutionThemeDefinitionBindingName);
            // Same implementation and scope as above but a distinct instance, so edits to the
            // configuration definition do not show up in the solution one.
            this.Bind<IThemeDefinition>().To<ThemeDefinition>().InSingletonScope().Named(ConfigurationThemeDefinitionBindingName);
            this.Bind<ISolutionThemeDefinitionLoader>().To<SolutionThemeDefinitionLoader>().InSingletonScope().OnActivation(RegisterLoader);
            this.Bind<ISolutionThemeDefinitionSaver>().To<SolutionThemeDefinitionSaver>().InSingletonScope().OnActivation(RegisterSaver);
        }

        /// <summary>
        /// The Text is translate markup with a qualified key, a key and default wording; the image
        /// is a pack resource path inside the solution assembly.
        /// </summary>
        private static void RegisterLoader(IContext context, ISolutionContentLoader loader)
        {
            var solutionContentStorageRegistrar = context.Kernel.Get<ISolutionContentStorageRegistrar>();
            solutionContentStorageRegistrar.RegisterSolutionContentLoader(
              new SolutionContentLoaderDescriptor
              {
                  Loader = loader,
                  Text =
                      "<translate qualifiedKey=\"SolutionContentLoader.LoadingThemeDefinition\" key=\"LoadingThemeDefinition\" default=\"Loading theme definition\" />",
                  ImageSource =
                      "/melrotra.Solution;component/Components/ThemeDefinition/Images/themedefinition_default_32.png"
              });
        }

        private static void RegisterSaver(IContext context, ISolutionContentSaver saver)
        {
            var solutionContentStorageRegistrar = context.Kernel.Get<ISolutionContentStorageRegistrar>();
            solutionContentStorageRegistrar.RegisterSolutionContentSaver(
              new SolutionContentSaverDescriptor
              {
                  Saver = saver,
                  Text =
                      "<translate qualifiedKey=\"SolutionContentLoader.SavingThemeDefinition\" key=\"SavingThemeDefinition\" default=\"Saving theme definition\" />",
                  ImageSource =
                      "/melrotra.Solution;component/Components/ThemeDefinition/Images/themedefinition_default_32.png"
              });
        }
    }
}
