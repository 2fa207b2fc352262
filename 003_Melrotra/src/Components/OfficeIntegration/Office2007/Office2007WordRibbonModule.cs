/*
 * Registers, in one Ninject module, the commands that add or delete elements of the Word Office
 * 2007 ribbon. Each command is reachable as IRibbonCommand under a string name taken from the
 * constants below. Only a few command classes are used. Button and menu commands of the same class
 * are told apart by the IOffice2007ElementDescriptor requested while building them. That
 * descriptor is chosen by a paired binding that applies only when the object being built came from
 * the binding with that command's name. Load registers the plain commands first, then the three
 * helpers add the command-and-descriptor pairs, and the delete command is registered last.
 */
using Ninject.Modules;
using Melrotra.PatternBase;
using Ninject;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public class Office2007WordRibbonModule : NinjectModule
    {
        /// <summary>
        /// Each constant is a binding name, and a caller gets the command with
        /// Kernel.Get&lt;IRibbonCommand&gt;(name). Both the command binding and its descriptor
        /// condition refer to the constant, so changing a value changes both at once. Code that
        /// uses the literal string instead would stop matching.
        /// </summary>
        public const string AddOffice2007WordRibbonGroupCommand = "AddOffice2007WordRibbonGroupCommand";
        public const string AddOffice2007WordRibbonTabCommand = "AddOffice2007WordRibbonTabCommand";
        public const string AddOffice2007WordRibbonDynamicMenuMelrotraToolbarCommand = "AddOffice2007WordRibbonDynamicMenuMelrotraToolbarCommand";
        public const string AddOffice2007WordRibbonDynamicMenuDocumentDistributeSendCommand = "AddOffice2007WordRibbonDynamicMenuDocumentDistributeSendCommand";
        public const string AddOffice2007WordRibbonDynamicMenuDocumentDistributePrintCommand = "AddOffice2007WordRibbonDynamicMenuDocumentDistributePrintCommand";
        public const string AddOffice2007WordRibbonDynamicMenuDocumentDistributeSaveCommand = "AddOffice2007WordRibbonDynamicMenuDocumentDistributeSaveCommand";
        public const string AddOffice2007WordRibbonDynamicMenuScriptCommand = "AddOffice2007WordRibbonDynamicMenuScriptCommand";
        public const string AddOffice2007WordRibbonDynamicMenuMenuShowCommand = "AddOffice2007WordRibbonDynamicMenuMenuShowCommand";
        public const string AddOffice2007WordRibbonDynamicMenuDocumentSpecialInsertCommand = "AddOffice2007WordRibbonDynamicMenuDocumentSpecialInsertCommand";
        public const string AddOffice2007WordRibbonDynamicMenuFavouritesMenuCommand = "AddOffice2007WordRibbonDynamicMenuFavouritesMenuCommand";
        /// <summary>
        /// The registered name is the string value, AddOffice2007WordRibbonMenuRibbonCommand, not
        /// the text of the identifier, so lookups must go through the constant.
        /// </summary>
        public const string AddOffice2007WordRibbonMenuCommand = "AddOffice2007WordRibbonMenuRibbonCommand";
        public const string AddOffice2007WordRibbonButtonWizardCommand = "AddOffice2007WordRibbonButtonWizardCommand";
        public const string AddOffice2007WordRibbonButtonWordMacroCommand = "AddOffice2007WordRibbonButtonWordMacroCommand";
        public const string AddOffice2007WordRibbonButtonAddressLabelWizardCommand = "AddOffice2007WordRibbonButtonAddressLabelWizardCommand";
        public const string AddOffice2007WordRibbonButtonDocumentStyleCommand = "AddOffice2007WordRibbonButtonDocumentStyleCommand";
        public const string AddOffice2007WordRibbonButtonDocumentOpenCommand = "AddOffice2007WordRibbonButtonDocumentOpenCommand";
        public const string AddOffice2007WordRibbonButtonDocumentNewOWTCommand = "AddOffice2007WordRibbonButtonDocumentNewOWTCommand";
        public const string AddOffice2007WordRibbonButtonDocumentNewOWSCommand = "AddOffice2007WordRibbonButtonDocumentNewOWSCommand";
        public const string AddOffice2007WordRibbonButtonDocumentNewFromTemplateCommand = "AddOffice2007WordRibbonButtonDocumentNewFromTemplateCommand";
        public const string AddOffice2007WordRibbonButtonPrintCommand = "AddOffice2007WordRibbonButtonPrintCommand";
        public const string AddOffice2007WordRibbonButtonContentInsertWithContentChooserCommand = "AddOffice2007WordRibbonButtonContentInsertWithContentChooserCommand";
        public const string AddOffice2007WordRibbonButtonPasteAsUnformattedTextCommand = "AddOffice2007WordRibbonButtonPasteAsUnformattedTextCommand";
        public const string AddOffice2007WordRibbonOfficeGroupCommand = "AddOffice2007WordRibbonOfficeGroupCommand";
        public const string AddOffice2007WordRibbonOfficeControlCommand = "AddOffice2007WordRibbonOfficeControlCommand";
        public const string DeleteOffice2007WordRibbonElementCommand = "DeleteOffice2007WordRibbonElementCommand";        

        /// <summary>
        /// Each Bind call only records a binding, and nothing is created until something resolves
        /// an IRibbonCommand by name. Transient scope on the add commands means every resolution
        /// builds a new command object.
        /// </summary>
        public override void Load()
        {
            // The tab, group, office group and office control commands are bound alone. Unlike the
            // button and menu commands set up by the helpers, they have no paired descriptor
            // binding in this module.
            Bind<IRibbonCommand>().To<AddOffice2007RibbonTabCommand>().InTransientScope().Named(AddOffice2007WordRibbonTabCommand);

            Bind<IRibbonCommand>().To<AddOffice2007RibbonGroupCommand>().InTransientScope().Named(AddOffice2007WordRibbonGroupCommand);
                                               
            Bind<IRibbonCommand>().To<AddOffice2007RibbonOfficeGroupCommand>().InTransientScope().Named(AddOffice2007WordRibbonOfficeGroupCommand);

            Bind<IRibbonCommand>().To<AddOffice2007RibbonOfficeControlCommand>().InTransientScope().Named(AddOffice2007WordRibbonOfficeControlCommand);

            // The three helpers each register command names together with their descriptor
            // bindings. With the four plain commands above and the delete command below, they
            // cover every constant declared in this class.
            DefineDynamicMenuBindings();            

            DefineEmptyMenuBindings();

            DefineButtonBindings();
            
            // Unlike the add commands, this binding shares one
            // DeleteOfficeIntegrationElementCommand instance for the kernel's lifetime. It matches
            // only when some object higher in the current resolution chain came from a binding
            // named office2007wordribbon. Resolving this name outside such a chain finds no
            // matching binding.
            Bind<IRibbonCommand>().To<DeleteOfficeIntegrationElementCommand>().WhenAnyAncestorNamed("office2007wordribbon").InSingletonScope().Named(DeleteOffice2007WordRibbonElementCommand);            
        }

        /// <summary>
        /// Registers the single command of class AddOffice2007RibbonMenuCommand, which is separate
        /// from the AddOffice2007RibbonDynamicMenuCommand class used by DefineDynamicMenuBindings.
        /// Its descriptor comes from CreateEmptyMenuDescriptor.
        /// </summary>
        private void DefineEmptyMenuBindings()
        {
            Bind<IRibbonCommand>().To<AddOffice2007RibbonMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonMenuCommand);

            // The lambda runs at activation time, not during Load. Each time, it fetches
            // IOffice2007ElementDescriptorFactory from the kernel and asks it for a descriptor.
            // WhenParentNamed limits the binding to requests made while building the object bound
            // under the menu command name. This is why many unnamed descriptor bindings can
            // coexist without ambiguity.
            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateEmptyMenuDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonMenuCommand)
                .InTransientScope();
        }

        /// <summary>
        /// Registers eleven button commands, all of the same class
        /// AddOffice2007RibbonButtonCommand, so only the descriptor paired with each name tells
        /// them apart. Every pair follows one pattern: adding a button needs a new constant, a
        /// named command binding and a descriptor binding conditioned on that same name.
        /// </summary>
        private void DefineButtonBindings()
        {
            // Example: Kernel.Get<IRibbonCommand>(AddOffice2007WordRibbonButtonWizardCommand)
            // builds a new AddOffice2007RibbonButtonCommand. An IOffice2007ElementDescriptor
            // requested while building it has this command's binding as its parent. Only the next
            // binding matches that parent, so CreateWizardDescriptor supplies the descriptor.
            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonWizardCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateWizardDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonWizardCommand)
                .InTransientScope();

            // Same pairing for the Word macro button: the parent name selects
            // CreateWordMacroDescriptor from among the eleven button descriptor bindings.
            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonWordMacroCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateWordMacroDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonWordMacroCommand)
                .InTransientScope();
            
            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonAddressLabelWizardCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateAddressLabelWizardDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonAddressLabelWizardCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonDocumentStyleCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentStyleDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonDocumentStyleCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonDocumentOpenCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentOpenDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonDocumentOpenCommand)
                .InTransientScope();

            // The OWT and OWS new-document commands use separate names and separate factory
            // methods. Each therefore gets its own descriptor even though they share a command
            // class.
            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonDocumentNewOWTCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentNewOWTDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonDocumentNewOWTCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonDocumentNewOWSCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentNewOWSDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonDocumentNewOWSCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonDocumentNewFromTemplateCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentNewFromTemplateDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonDocumentNewFromTemplateCommand)
                .InTransientScope();

            // This button name is distinct from the dynamic menu print name on the same ribbon.
            // Each name picks its own descriptor: CreatePrintDescriptor here, and
            // CreateDocumentDistributePrintDescriptor for the menu.
            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonPrintCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreatePrintDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonPrintCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonContentInsertWithContentChooserCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateContentInsertWithContentChooserDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonContentInsertWithContentChooserCommand)
                .InTransientScope();

            // Last button pair. A descriptor binding without its matching named command would
            // never be used, because its condition needs a parent bound under that name.
            Bind<IRibbonCommand>().To<AddOffice2007RibbonButtonCommand>().InTransientScope().Named(AddOffice2007WordRibbonButtonPasteAsUnformattedTextCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreatePasteAsUnformattedTextDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonButtonPasteAsUnformattedTextCommand)
                .InTransientScope();
        }

        /// <summary>
        /// Registers eight dynamic menu commands that share AddOffice2007RibbonDynamicMenuCommand
        /// and pairs them with descriptors the same way as the buttons. Transient scope on both
        /// sides means resolving the same name twice gives two distinct commands, each built with a
        /// new call to the factory.
        /// </summary>
        private void DefineDynamicMenuBindings()
        {
            Bind<IRibbonCommand>().To<AddOffice2007RibbonDynamicMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonDynamicMenuMelrotraToolbarCommand);

            // The factory is looked up inside the lambda, so it only has to be bound by the time
            // the command is resolved, not when this module loads.
            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateMelrotraToolbarDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonDynamicMenuMelrotraToolbarCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonDynamicMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonDynamicMenuDocumentDistributeSendCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentDistributeSendDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonDynamicMenuDocumentDistributeSendCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonDynamicMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonDynamicMenuDocumentDistributePrintCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentDistributePrintDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonDynamicMenuDocumentDistributePrintCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonDynamicMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonDynamicMenuDocumentDistributeSaveCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentDistributeSaveDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonDynamicMenuDocumentDistributeSaveCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonDynamicMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonDynamicMenuScriptCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateScriptDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonDynamicMenuScriptCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonDynamicMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonDynamicMenuMenuShowCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateMenuShowDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonDynamicMenuMenuShowCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonDynamicMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonDynamicMenuDocumentSpecialInsertCommand);

            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateDocumentSpecialInsertDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonDynamicMenuDocumentSpecialInsertCommand)
                .InTransientScope();

            Bind<IRibbonCommand>().To<AddOffice2007RibbonDynamicMenuCommand>().InTransientScope().Named(AddOffice2007WordRibbonDynamicMenuFavouritesMenuCommand);

            // Final pair. Like every descriptor binding here, it has no name of its own and is
            // found only through its parent condition.
            Bind<IOffice2007ElementDescriptor>()
                .ToMethod(ctx => Kernel.Get<IOffice2007ElementDescriptorFactory>().CreateFavouritesMenuDescriptor())
                .WhenParentNamed(AddOffice2007WordRibbonDynamicMenuFavouritesMenuCommand)
                .InTransientScope();
        }
    }
}
