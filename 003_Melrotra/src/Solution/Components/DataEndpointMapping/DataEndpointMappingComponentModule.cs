/*
 * Registers with Ninject what the data-end-point mapping component needs: the component, its view,
 * setting, ribbon, presenter, mapping view models, commands, edit dialogs and clipboard commands.
 * Most bindings carry WhenAnyAncestorNamed(ModuleName), so they are chosen only while Ninject
 * builds the graph under the named IComponent binding. Other modules can then bind the same
 * interfaces, such as IComponentView or the cut, copy and paste IRibbonCommand names, without
 * clashing. Singleton bindings give one instance per binding in the kernel; transient ones give a
 * fresh instance per request. Load ends by loading the Word master template commands module into
 * the same kernel.
 */
using Ninject.Activation;
using Ninject.Extensions.Factory;
using Ninject.Modules;
using Melrotra.Components;
using Melrotra.Components.Base;
using Melrotra.Components.EmptyWorkspaceModule;
using Melrotra.Components.WordMasterTemplate;
using Melrotra.Common;
using Melrotra.Localization;
using Melrotra.PatternBase;
using Melrotra.Solution.Components.DataEndpointMapping.Editing;
using Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands;
using Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl;
using Ninject;

namespace Melrotra.Solution.Components.DataEndpointMapping
{
    public class DataEndpointMappingComponentModule : NinjectModule
    {
        /// <summary>
        /// Serves as both the component's binding name and the ancestor name every
        /// WhenAnyAncestorNamed condition here matches.
        /// </summary>
        public const string ModuleName = "dataendpointmapping";

        /// <summary>
        /// The component with its list, ribbon, commands and edit dialogs, and what its ribbon
        /// inserts into the template with. The configuration it edits, with its loader and saver,
        /// comes with the Word master template's module.
        /// </summary>
        public override void Load()
        {
            // Registering on activation and unregistering on deactivation ties the component's
            // event broker subscriptions to its life in the kernel.
            Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IComponentView>().To<DataEndpointMappingView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            // ToMethod lets CreateSetting build the setting with fixed constructor values;
            // singleton scope runs it only once.
            Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            // The picture links' handler is made with the ribbon whose menu it fills.
            Bind<IRibbonProvider>().To<DataEndpointMappingRibbonProvider>().WhenAnyAncestorNamed(ModuleName).InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnActivation((context, provider) => context.Kernel.Get<IPictureLinksLoaderHandler>())
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            // The component shows and saves through the presenter the commands edit and insert
            // with; it is made below the component, where the clipboard commands are bound.
            Bind<IComponentPresenter, IDataEndpointMappingPresenter>().To<DataEndpointMappingPresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            // This binding has no ancestor condition, unlike the view and presenter, so the one
            // instance is shared wherever the interface is requested in the kernel.
            Bind<IDataEndpointMappingViewModel>().To<DataEndpointMappingViewModel>().InSingletonScope();
            // Transient, so each call on the IMappingViewModelFactory that ToFactory generates
            // returns a new view model.
            Bind<IMappingViewModel>().To<MappingViewModel>().InTransientScope();
            Bind<IMappingViewModelFactory>().ToFactory();
            Bind<IMappingViewModelCreator>().To<MappingViewModelCreator>().InTransientScope();
            Bind<IDataEndpointMappingCreator>().To<DataEndpointMappingCreator>().InTransientScope();

            // Each command gets its own name, so a caller can ask for one specific IRibbonCommand.
            // Without names, several unconditioned bindings for one interface would make a plain
            // resolve ambiguous.
            Bind<IRibbonCommand>().To<EditMappingCommand>().InTransientScope().Named(DataEndpointMappingCommandNames.EditMapping);
            Bind<IRibbonCommand>().To<MoveMappingUpCommand>().InTransientScope().Named(DataEndpointMappingCommandNames.MoveUp);
            Bind<IRibbonCommand>().To<MoveMappingDownCommand>().InTransientScope().Named(DataEndpointMappingCommandNames.MoveDown);
            Bind<IRibbonCommand>().To<DeleteMappingCommand>().InTransientScope().Named(DataEndpointMappingCommandNames.DeleteMapping);
            // The insert command has its own interface and a generated factory, so callers can
            // create fresh instances on demand.
            Bind<IInsertMappingCommand>().To<InsertMappingCommand>().InTransientScope();
            Bind<IInsertMappingCommandFactory>().ToFactory();

            // The ribbon's cut, copy and paste buttons hand on to the list view's clipboard
            // command bindings, as the solution's root binds them; a package has no root.
            Bind<IRibbonCommand>().To<CutCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.CutCommand);
            Bind<IRibbonCommand>().To<CopyCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.CopyCommand);
            Bind<IRibbonCommand>().To<PasteCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.PasteCommand);

            BindEditingFeature();
            BindClipBoard();

            // The content control dialogs; their commands and view models, and the picture links,
            // come with the Word master template's commands module.
            Bind<IInsertPlainTextContentControlView>().To<InsertPlainTextContentControlView>().InTransientScope();
            Bind<IInsertPictureContentControlView>().To<InsertPictureContentControlView>().InTransientScope();
            Bind<IInsertRichTextContentControlView>().To<InsertRichTextContentControlView>().InTransientScope();
            Kernel.Load(new WordMasterTemplateCommandsModule());
        }

        /// <summary>
        /// Ignores the activation context. It returns a setting named after the module, with
        /// display text from the Components.DataEndPointMappings resource key and the given text,
        /// no sorting, and the pack path of the component's image.
        /// </summary>
        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            return new ComponentSetting(ModuleName, MultisegmentStringResolver.CreateText("Components.DataEndPointMappings", "Data-end-point mapping"), SortBy.None, "/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping");
        }

        /// <summary>
        /// Binds three edit dialog kinds, each as a view, a view model and one generated factory
        /// for each of these. Views and view models are transient, so every edit starts from fresh
        /// state.
        /// </summary>
        private void BindEditingFeature()
        {
            Bind<IEditRibbonViewModel>().To<EditRibbonViewModel>().InTransientScope();

            Bind<IInsertFunctionInTextBoxCommand>().To<InsertFunctionInTextBoxCommand>().InTransientScope();

            Bind<IEditView>().To<EditView>().InTransientScope();
            Bind<IEditViewModel>().To<EditViewModel>().InTransientScope();
            Bind<IEditViewFactory>().ToFactory();
            Bind<IEditViewModelFactory>().ToFactory();

            Bind<IEditWithTargetFieldView>().To<EditWithTargetFieldView>().InTransientScope();
            Bind<IEditWithTargetFieldViewModel>().To<EditWithTargetFieldViewModel>().InTransientScope();
            Bind<IEditWithTargetFieldViewFactory>().ToFactory();
            Bind<IEditWithTargetFieldViewModelFactory>().ToFactory();

            Bind<IEditWithoutTargetNameView>().To<EditWithoutTargetNameView>().InTransientScope();
            Bind<IEditWithoutTargetNameViewModel>().To<EditWithoutTargetNameViewModel>().InTransientScope();
            Bind<IEditWithoutTargetNameViewFactory>().ToFactory();
            Bind<IEditWithoutTargetNameViewModelFactory>().ToFactory();
        }

        /// <summary>
        /// The clipboard commands carry the same ancestor condition as the cut, copy and paste
        /// ribbon commands and are transient. Cut and paste also get generated factories, so new
        /// ones can be made after construction.
        /// </summary>
        private void BindClipBoard()
        {
            Bind<ICopyDataEndpointMappingCommand>().To<CopyDataEndpointMappingCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<ICutDataEndpointMappingCommand>().To<CutDataEndpointMappingCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<IPasteDataEndpointMappingCommand>().To<PasteDataEndpointMappingCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();

            Bind<ICutDataEndpointMappingCommandFactory>().ToFactory().InTransientScope();
            Bind<IPasteDataEndpointMappingCommandFactory>().ToFactory().InTransientScope();
        }
    }
}
