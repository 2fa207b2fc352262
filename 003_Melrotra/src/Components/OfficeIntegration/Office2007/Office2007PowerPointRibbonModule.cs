/*
 * Binds, under the name constants below, the IRibbonCommand implementations that the PowerPoint
 * ribbon editor's insert buttons and menus resolve, together with the element descriptor each
 * preset command receives. Load binds four element commands directly. It sends the menu,
 * dynamic-menu and button commands through BindWithDescriptor and ends with the shared delete
 * command. Each name string serves both as the command binding's name and as the condition on its
 * descriptor binding. So the provider, which resolves commands by these constants, gets a command
 * whose descriptor matches the entry it was built for.
 */
using System;
using Ninject;
using Ninject.Modules;
using Melrotra.PatternBase;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// Registers the ribbon-editing commands of the PowerPoint ribbon under fixed names, as the
    /// Word ribbon's module does for Word: one command class per kind of element, the element's
    /// preset coming from the descriptor bound for the command's name.
    /// </summary>
    public class Office2007PowerPointRibbonModule : NinjectModule
    {
        /// <summary>
        /// Each value equals its constant's name and must differ from every other IRibbonCommand
        /// binding name in the kernel. In Ninject a named Get that matches two bindings fails, and
        /// a second descriptor binding with the same parent name would also match twice.
        /// </summary>
        public const string AddOffice2007PowerPointRibbonTabCommand = "AddOffice2007PowerPointRibbonTabCommand";
        public const string AddOffice2007PowerPointRibbonGroupCommand = "AddOffice2007PowerPointRibbonGroupCommand";
        public const string AddOffice2007PowerPointRibbonOfficeGroupCommand = "AddOffice2007PowerPointRibbonOfficeGroupCommand";
        public const string AddOffice2007PowerPointRibbonOfficeControlCommand = "AddOffice2007PowerPointRibbonOfficeControlCommand";
        public const string AddOffice2007PowerPointRibbonMenuCommand = "AddOffice2007PowerPointRibbonMenuCommand";
        public const string AddOffice2007PowerPointRibbonDynamicMenuMelrotraToolbarCommand = "AddOffice2007PowerPointRibbonDynamicMenuMelrotraToolbarCommand";
        public const string AddOffice2007PowerPointRibbonDynamicMenuTableOfContentsCommand = "AddOffice2007PowerPointRibbonDynamicMenuTableOfContentsCommand";
        public const string AddOffice2007PowerPointRibbonButtonPresentationWizardCommand = "AddOffice2007PowerPointRibbonButtonPresentationWizardCommand";
        public const string AddOffice2007PowerPointRibbonButtonPresentationNewCommand = "AddOffice2007PowerPointRibbonButtonPresentationNewCommand";
        public const string AddOffice2007PowerPointRibbonButtonPresentationNewWithTemplateChooserCommand = "AddOffice2007PowerPointRibbonButtonPresentationNewWithTemplateChooserCommand";
        public const string AddOffice2007PowerPointRibbonButtonContentInsertWithContentChooserCommand = "AddOffice2007PowerPointRibbonButtonContentInsertWithContentChooserCommand";
        public const string AddOffice2007PowerPointRibbonButtonInsertPictureCommand = "AddOffice2007PowerPointRibbonButtonInsertPictureCommand";
        public const string AddOffice2007PowerPointRibbonButtonSetPresentationThemeCommand = "AddOffice2007PowerPointRibbonButtonSetPresentationThemeCommand";
        public const string AddOffice2007PowerPointRibbonButtonSetSelectedSlidesThemeCommand = "AddOffice2007PowerPointRibbonButtonSetSelectedSlidesThemeCommand";
        public const string AddOffice2007PowerPointRibbonButtonSetSelectedObjectsThemeCommand = "AddOffice2007PowerPointRibbonButtonSetSelectedObjectsThemeCommand";
        public const string AddOffice2007PowerPointRibbonButtonResetPresentationThemeCommand = "AddOffice2007PowerPointRibbonButtonResetPresentationThemeCommand";
        public const string AddOffice2007PowerPointRibbonButtonResetSelectedSlidesThemeCommand = "AddOffice2007PowerPointRibbonButtonResetSelectedSlidesThemeCommand";
        public const string AddOffice2007PowerPointRibbonButtonResetSelectedObjectsThemeCommand = "AddOffice2007PowerPointRibbonButtonResetSelectedObjectsThemeCommand";
        /// <summary>
        /// Names the singleton delete command, which the provider asks for through
        /// DeleteCommandName rather than from its entry tables.
        /// </summary>
        public const string DeleteOffice2007PowerPointRibbonElementCommand = "DeleteOffice2007PowerPointRibbonElementCommand";

        public override void Load()
        {
            // No descriptor binding names these four commands, so their element kinds take no
            // preset from this module; transient scope gives each Get a fresh command.
            Bind<IRibbonCommand>().To<AddOffice2007RibbonTabCommand>().InTransientScope().Named(AddOffice2007PowerPointRibbonTabCommand);
            Bind<IRibbonCommand>().To<AddOffice2007RibbonGroupCommand>().InTransientScope().Named(AddOffice2007PowerPointRibbonGroupCommand);
            Bind<IRibbonCommand>().To<AddOffice2007RibbonOfficeGroupCommand>().InTransientScope().Named(AddOffice2007PowerPointRibbonOfficeGroupCommand);
            Bind<IRibbonCommand>().To<AddOffice2007RibbonOfficeControlCommand>().InTransientScope().Named(AddOffice2007PowerPointRibbonOfficeControlCommand);

            // Even the single menu command goes through BindWithDescriptor, so its descriptor is
            // resolved the same way as those of the shared classes.
            BindWithDescriptor<AddOffice2007RibbonMenuCommand>(AddOffice2007PowerPointRibbonMenuCommand, factory => factory.CreateEmptyMenuDescriptor());
            // AddOffice2007RibbonDynamicMenuCommand is bound twice under two names, and the two
            // descriptor bindings keep them apart. Resolving the MelrotraToolbar name runs
            // CreateMelrotraToolbarDescriptor, and the TableOfContents name runs
            // CreateTableOfContentsDescriptor, never the other.
            BindWithDescriptor<AddOffice2007RibbonDynamicMenuCommand>(AddOffice2007PowerPointRibbonDynamicMenuMelrotraToolbarCommand, factory => factory.CreateMelrotraToolbarDescriptor());
            BindWithDescriptor<AddOffice2007RibbonDynamicMenuCommand>(AddOffice2007PowerPointRibbonDynamicMenuTableOfContentsCommand, factory => factory.CreateTableOfContentsDescriptor());
            // Eleven names share AddOffice2007RibbonButtonCommand, matching the eleven entries of
            // the provider's Buttons table. For example, resolving
            // AddOffice2007PowerPointRibbonButtonInsertPictureCommand builds that class, and for
            // its descriptor only the binding whose parent name is that string matches, so
            // CreateInsertPictureDescriptor supplies it.
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonPresentationWizardCommand, factory => factory.CreatePresentationWizardDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonPresentationNewCommand, factory => factory.CreatePresentationNewDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonPresentationNewWithTemplateChooserCommand, factory => factory.CreatePresentationNewWithTemplateChooserDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonContentInsertWithContentChooserCommand, factory => factory.CreateContentInsertWithContentChooserDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonInsertPictureCommand, factory => factory.CreateInsertPictureDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonSetPresentationThemeCommand, factory => factory.CreateSetPresentationThemeDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonSetSelectedSlidesThemeCommand, factory => factory.CreateSetSelectedSlidesThemeDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonSetSelectedObjectsThemeCommand, factory => factory.CreateSetSelectedObjectsThemeDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonResetPresentationThemeCommand, factory => factory.CreateResetPresentationThemeDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonResetSelectedSlidesThemeCommand, factory => factory.CreateResetSelectedSlidesThemeDescriptor());
            BindWithDescriptor<AddOffice2007RibbonButtonCommand>(AddOffice2007PowerPointRibbonButtonResetSelectedObjectsThemeCommand, factory => factory.CreateResetSelectedObjectsThemeDescriptor());

            // As Word's, the delete command is one per PowerPoint ribbon editor.
            Bind<IRibbonCommand>().To<DeleteOfficeIntegrationElementCommand>().WhenAnyAncestorNamed(Office2007PowerPointSolutionModule.OfficeIntegrationPowerPoint2007).InSingletonScope().Named(DeleteOffice2007PowerPointRibbonElementCommand);
        }

        /// <summary>
        /// The descriptor binding carries the command's name as its parent's, so each command of a
        /// shared class gets its own preset.
        /// </summary>
        private void BindWithDescriptor<TCommand>(string commandName, Func<IOffice2007ElementDescriptorFactory, IOffice2007ElementDescriptor> createDescriptor) where TCommand : IRibbonCommand
        {
            // Transient scope gives every Get of this name a new command, so the descriptor lambda
            // below runs again for each command built.
            Bind<IRibbonCommand>().To<TCommand>().InTransientScope().Named(commandName);
            // ToMethod ignores the context and resolves the descriptor factory from the kernel
            // each time a descriptor is needed, so the factory binding is looked up at resolution
            // time, not when the module loads. WhenParentNamed compares commandName with the name
            // of the binding that is building the requesting object, which is the command binding
            // made on the line above.
            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => createDescriptor(Kernel.Get<IOffice2007ElementDescriptorFactory>()))
                .WhenParentNamed(commandName)
                .InTransientScope();
        }
    }
}
