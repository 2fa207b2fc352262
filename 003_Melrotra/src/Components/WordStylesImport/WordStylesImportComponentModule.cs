using Melrotra.Common;
using Melrotra.Components.EmptyWorkspace;
using Melrotra.PatternBase;
using Ninject.Activation;
using Ninject.Modules;

namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// The Word master template's styles import: the selected file in the workspace, the select
    /// and import commands on the ribbon. Word itself (<see cref="IWordStylesImporter"/>) comes
    /// with the Word facade.
    /// </summary>
    public class WordStylesImportComponentModule : NinjectModule
    {
        public const string ModuleName = "wordstylesimport";

        public override void Load()
        {
            Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IComponentView>().To<ImportWordStylesView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            // Nothing to show or save: the import goes into the template, which the package saves.
            Bind<IComponentPresenter>().To<EmptyWorkspacePresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            Bind<IRibbonProvider>().To<ImportWordStylesRibbonProvider>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();

            // The view and the commands share the one selected file.
            Bind<IImportWordStylesViewModel>().To<ImportWordStylesViewModel>().InSingletonScope();
            Bind<IRibbonCommand>().To<SelectWordStylesSourceFileCommand>().InTransientScope().Named(ImportWordStylesCommandNames.SelectSourceFile);
            Bind<IRibbonCommand>().To<ImportWordStylesCommand>().InTransientScope().Named(ImportWordStylesCommandNames.Import);
        }

        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            return new ComponentSetting(ModuleName, "<translate qualifiedKey=\"Components.WordStylesImport\" key=\"WordStylesImport\" default=\"Word styles\" />", SortBy.None, "/melrotra.Solution;component/Components/WordStylesImport/Images/wordstyles");
        }
    }
}
