using Melrotra.Common;
using Melrotra.PatternBase;
using Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl;
using Ninject.Extensions.Factory;
using Ninject.Modules;

namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// What inserts into the open Word template from the mapping component's ribbon: the commands
    /// that open the content control dialogs, under their names, with the dialogs' view models and
    /// insert commands; the picture links' handler, which answers the picture link menu's topic,
    /// with the command of its entries. The dialogs' views are bound with the component.
    /// </summary>
    public class WordMasterTemplateCommandsModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IRibbonCommand>().To<OpenInsertPlainTextContentControlDialogCommand>().InTransientScope().Named(OpenInsertPlainTextContentControlDialogCommand.CommandName);
            Bind<IRibbonCommand>().To<OpenInsertPictureContentControlDialogCommand>().InTransientScope().Named(OpenInsertPictureContentControlDialogCommand.CommandName);
            Bind<IRibbonCommand>().To<OpenInsertRichTextContentControlDialogCommand>().InTransientScope().Named(OpenInsertRichTextContentControlDialogCommand.CommandName);
            Bind<IInsertContentControlViewFactory>().ToFactory();
            // Transient, so each dialog gets its own view model and insert command.
            Bind<IInsertPlainTextContentControlViewModel>().To<InsertPlainTextContentControlViewModel>().InTransientScope();
            Bind<IInsertPlainTextContentControlCommand>().To<InsertPlainTextContentControlCommand>().InTransientScope();
            Bind<IInsertPictureContentControlViewModel>().To<InsertPictureContentControlViewModel>().InTransientScope();
            Bind<IInsertPictureContentControlCommand>().To<InsertPictureContentControlCommand>().InTransientScope();
            Bind<IInsertRichTextContentControlViewModel>().To<InsertRichTextContentControlViewModel>().InTransientScope();
            Bind<IInsertRichTextContentControlCommand>().To<InsertRichTextContentControlCommand>().InTransientScope();

            // A singleton, since the event broker holds its subscribers weakly.
            Bind<IPictureLinksLoaderHandler>().To<PictureLinksLoaderHandler>().InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IPictureCommandSetFactory>().To<PictureCommandSetFactory>().InTransientScope();
            Bind<ICommandCreatorFactory>().To<CommandCreatorFactory>().InTransientScope();
            Bind<System.Windows.Input.ICommand>().To<AddPictureLinkCommand>().InTransientScope().Named(AddPictureLinkCommand.CommandName);
        }
    }
}
