/*
 * Supplies the Word variant of the Office 2007 ribbon provider: three tables that pair a short
 * kind name with the name of a command from Office2007WordRibbonModule, for structural elements,
 * buttons and dynamic menus, plus the name of the delete command. The type adds no behaviour of
 * its own; it only fills in these names for its base class. The constructor hands the ribbon
 * factory and the Ninject resolution root straight to the base.
 */
using Ninject.Syntax;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// The Word ribbon editor's ribbon, with the commands the Word ribbon's module binds.
    /// </summary>
    public class Office2007WordRibbonProvider : Office2007RibbonProvider
    {
        /// <summary>
        /// Keeps nothing for itself; both dependencies go to the base class unchanged.
        /// </summary>
        public Office2007WordRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
        }

        /// <summary>
        /// Five pairs for the structural kinds: tab, group, office group, office control and menu.
        /// Each inner array is always two strings long, a kind name followed by a command name.
        /// </summary>
        protected override string[][] Elements
        {
            get
            {
                // A new jagged array is built on every read, so a caller that changes the result
                // does not change what the next read returns.
                return new[]
                {
                    new[] { "Tab", Office2007WordRibbonModule.AddOffice2007WordRibbonTabCommand },
                    new[] { "Group", Office2007WordRibbonModule.AddOffice2007WordRibbonGroupCommand },
                    new[] { "OfficeGroup", Office2007WordRibbonModule.AddOffice2007WordRibbonOfficeGroupCommand },
                    new[] { "OfficeControl", Office2007WordRibbonModule.AddOffice2007WordRibbonOfficeControlCommand },
                    new[] { "Menu", Office2007WordRibbonModule.AddOffice2007WordRibbonMenuCommand }
                };
            }
        }

        /// <summary>
        /// Eleven button kinds, each paired with the module's command that adds that kind of
        /// button. The two-string layout is the same as in Elements.
        /// </summary>
        protected override string[][] Buttons
        {
            get
            {
                return new[]
                {
                    new[] { "Wizard", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonWizardCommand },
                    new[] { "WordMacro", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonWordMacroCommand },
                    new[] { "AddressLabelWizard", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonAddressLabelWizardCommand },
                    new[] { "DocumentStyle", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonDocumentStyleCommand },
                    new[] { "DocumentOpen", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonDocumentOpenCommand },
                    new[] { "DocumentNewOWT", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonDocumentNewOWTCommand },
                    new[] { "DocumentNewOWS", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonDocumentNewOWSCommand },
                    new[] { "DocumentNewFromTemplate", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonDocumentNewFromTemplateCommand },
                    new[] { "Print", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonPrintCommand },
                    new[] { "ContentInsertWithContentChooser", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonContentInsertWithContentChooserCommand },
                    new[] { "PasteAsUnformattedText", Office2007WordRibbonModule.AddOffice2007WordRibbonButtonPasteAsUnformattedTextCommand }
                };
            }
        }

        /// <summary>
        /// Eight dynamic menu kinds, each paired with the module's command that adds it. The layout
        /// is again a kind name followed by a command name.
        /// </summary>
        protected override string[][] DynamicMenus
        {
            get
            {
                return new[]
                {
                    new[] { "MelrotraToolbar", Office2007WordRibbonModule.AddOffice2007WordRibbonDynamicMenuMelrotraToolbarCommand },
                    new[] { "DocumentDistributeSend", Office2007WordRibbonModule.AddOffice2007WordRibbonDynamicMenuDocumentDistributeSendCommand },
                    new[] { "DocumentDistributePrint", Office2007WordRibbonModule.AddOffice2007WordRibbonDynamicMenuDocumentDistributePrintCommand },
                    new[] { "DocumentDistributeSave", Office2007WordRibbonModule.AddOffice2007WordRibbonDynamicMenuDocumentDistributeSaveCommand },
                    new[] { "Script", Office2007WordRibbonModule.AddOffice2007WordRibbonDynamicMenuScriptCommand },
                    new[] { "MenuShow", Office2007WordRibbonModule.AddOffice2007WordRibbonDynamicMenuMenuShowCommand },
                    new[] { "DocumentSpecialInsert", Office2007WordRibbonModule.AddOffice2007WordRibbonDynamicMenuDocumentSpecialInsertCommand },
                    new[] { "FavouritesMenu", Office2007WordRibbonModule.AddOffice2007WordRibbonDynamicMenuFavouritesMenuCommand }
                };
            }
        }

        /// <summary>
        /// Unlike the three tables, this is a single command name and not a pair: the module's
        /// command for deleting an element, with no kind attached to it.
        /// </summary>
        protected override string DeleteCommandName
        {
            get { return Office2007WordRibbonModule.DeleteOffice2007WordRibbonElementCommand; }
        }
    }
}
