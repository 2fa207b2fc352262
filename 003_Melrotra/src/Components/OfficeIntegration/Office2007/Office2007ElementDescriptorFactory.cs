/*
 * Builds the fixed set of Office 2007 element descriptors, with one parameterless method per
 * element kind. Each method returns a new Office2007ElementDescriptor made only from ten literal
 * arguments. No method reads state, so repeated calls give separate but equal objects. Text
 * arguments take one of three forms: plain literals, keys wrapped in <translate> tags, or
 * bracketed placeholders such as [SolutionName]. In every call the third and fourth arguments are
 * true, and the seventh is either "large" or "normal".
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// Callers that depend on IOffice2007ElementDescriptorFactory get these descriptors through the
    /// interface. Any method added here that should be reachable that way must also be declared
    /// there.
    /// </summary>
    public class Office2007ElementDescriptorFactory : IOffice2007ElementDescriptorFactory
    {
        public IOffice2007ElementDescriptor CreateTableOfContentsDescriptor()
        {
            // Passes the same literal "TableOfContents" as the first two arguments. The sixth,
            // eighth, ninth and tenth arguments are all empty.
            return new Office2007ElementDescriptor("TableOfContents", "TableOfContents", true, true, "TableOfContentsMenu", string.Empty, "large", string.Empty, string.Empty, string.Empty);
        }

        public IOffice2007ElementDescriptor CreateMelrotraToolbarDescriptor()
        {
            // The second argument is the bracketed placeholder "[SolutionName]" rather than a
            // translate key. The ninth argument is "OpenStartPage".
            return new Office2007ElementDescriptor("melrotra ToolBar", "[SolutionName]", true, true, "melrotraToolBar", string.Empty, "large", string.Empty, "OpenStartPage", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateDocumentDistributeSendDescriptor()
        {
            // The three DocumentDistribute descriptors (Send, Print, Save) share the fifth
            // argument and "normal". Their sixth arguments are "1", "2" and "3" in that order, the
            // only numeric sixth arguments in this factory.
            return new Office2007ElementDescriptor("Document Send", "<translate>Toolbar.Send</translate>", true, true, "DocumentDistribute", "1", "normal", string.Empty, "EnvelopesAndLabelsDialog", "<translate>Tooltip.Send</translate>");
        }

        public IOffice2007ElementDescriptor CreateDocumentDistributePrintDescriptor()
        {
            return new Office2007ElementDescriptor("Document Print", "<translate>Toolbar.Print</translate>", true, true, "DocumentDistribute", "2", "normal", string.Empty, "FilePrint", "<translate>Tooltip.Print</translate>");
        }

        public IOffice2007ElementDescriptor CreateDocumentDistributeSaveDescriptor()
        {
            // Third of the DocumentDistribute trio. Its sixth argument "3" follows Send's "1" and
            // Print's "2".
            return new Office2007ElementDescriptor("Document Save", "<translate>Toolbar.Save</translate>", true, true, "DocumentDistribute", "3", "normal", string.Empty, "FileSave", "<translate>Tooltip.Save</translate>");
        }

        public IOffice2007ElementDescriptor CreateScriptDescriptor()
        {
            // The tenth argument is the plain literal "Script", where most neighbours use a
            // translate key or leave it empty.
            return new Office2007ElementDescriptor("Script", "<translate>Toolbar.Script</translate>", true, true, "script", string.Empty, "large", string.Empty, "CreateMacro", "Script");
        }

        public IOffice2007ElementDescriptor CreateMenuShowDescriptor()
        {
            // Both the second and the sixth arguments are bracketed placeholders. The tenth reuses
            // the key Tooltip.Styles, which CreateDocumentStyleDescriptor also uses.
            return new Office2007ElementDescriptor("Styles Menu", "[My Styles Menu]", true, true, "MenuShow", "[MyStyle]", "large", string.Empty, string.Empty, "<translate>Tooltip.Styles</translate>");
        }

        public IOffice2007ElementDescriptor CreateEmptyMenuDescriptor()
        {
            // This is the only descriptor here with an empty fifth argument. Its eighth argument
            // is an image path under %Icons%; the escaped backslashes become single ones in the
            // runtime string.
            return new Office2007ElementDescriptor("Menu", "[My Menu]", true, true, string.Empty, string.Empty, "large", "%Icons%\\32x32\\information2.png", string.Empty, string.Empty);
        }

        public IOffice2007ElementDescriptor CreateDocumentSpecialInsertDescriptor()
        {
            return new Office2007ElementDescriptor("Document special insert", "<translate>Toolbar.InsertSpecialCharacters</translate>", true, true, "DocumentSpecialInsert", string.Empty, "normal", string.Empty, "FootnoteEndnoteDialog", "<translate>Tooltip.InsertSpecialCharacter</translate>");
        }

        public IOffice2007ElementDescriptor CreateFavouritesMenuDescriptor()
        {
            // This is the other descriptor besides the empty menu that carries an eighth-argument
            // image path under %Icons%\32x32.
            return new Office2007ElementDescriptor("Favourites Menu", "<translate>Toolbar.Favorites</translate>", true, true, "FavouritesMenu", string.Empty, "large", "%Icons%\\32x32\\star_yellow.png", string.Empty, "<translate>Tooltip.Favorites</translate>");
        }

        public IOffice2007ElementDescriptor CreateWizardDescriptor()
        {
            // Shares the label key, the ninth argument "AccessFormWizard" and the tooltip key with
            // CreatePresentationWizardDescriptor. The two differ only in the first and fifth
            // arguments.
            return new Office2007ElementDescriptor("DocumentWizard", "<translate>Toolbar.DocumentWizard</translate>", true, true, "DocumentProperties", string.Empty, "large", string.Empty, "AccessFormWizard", "<translate>Tooltip.Wizard</translate>");
        }

        public IOffice2007ElementDescriptor CreateWordMacroDescriptor()
        {
            // The sixth argument is the placeholder "[MyMacroName]", and the ninth is
            // "NamedMacroMenu".
            return new Office2007ElementDescriptor("WordMacro", "<translate>Toolbar.DocumentWordMacro</translate>", true, true, "WordMacro", "[MyMacroName]", "large", string.Empty, "NamedMacroMenu", "<translate>Tooltip.WordMacro</translate>");
        }

        public IOffice2007ElementDescriptor CreateAddressLabelWizardDescriptor()
        {
            return new Office2007ElementDescriptor("AddressLabelWizard", "<translate>Toolbar.Label</translate>", true, true, "AddressLabelWizard", string.Empty, "large", string.Empty, "ViewHandoutMasterView", "<translate>Tooltip.Label</translate>");
        }

        public IOffice2007ElementDescriptor CreateDocumentStyleDescriptor()
        {
            // The sixth argument is the placeholder "[MyStyleName]". The tooltip key matches the
            // one used by CreateMenuShowDescriptor.
            return new Office2007ElementDescriptor("DocumentStyle", "<translate>Toolbar.Styles</translate>", true, true, "DocumentStyle", "[MyStyleName]", "large", string.Empty, "TextEffectShadowGallery", "<translate>Tooltip.Styles</translate>");
        }

        public IOffice2007ElementDescriptor CreatePresentationWizardDescriptor()
        {
            return new Office2007ElementDescriptor("Presentation wizard", "<translate>Toolbar.DocumentWizard</translate>", true, true, "PresentationWizard", string.Empty, "large", string.Empty, "AccessFormWizard", "<translate>Tooltip.Wizard</translate>");
        }

        public IOffice2007ElementDescriptor CreateDocumentOpenDescriptor()
        {
            // The sixth argument is a bracketed path built on %Documents%. The tenth argument is
            // empty.
            return new Office2007ElementDescriptor("Document open", "[My Document]", true, true, "DocumentOpen", "[%Documents%\\mydocument.pdf]", "normal", string.Empty, "BlogPublish", string.Empty);
        }

        public IOffice2007ElementDescriptor CreatePresentationNewDescriptor()
        {
            // The sixth argument is the placeholder "[MyPresentation.optp]". The ninth, "FileNew",
            // is also used by both DocumentNew OWT/OWS descriptors.
            return new Office2007ElementDescriptor("Presentation new", "<translate>Toolbar.Presentation</translate>", true, true, "PresentationNew", "[MyPresentation.optp]", "large", string.Empty, "FileNew", string.Empty);
        }

        public IOffice2007ElementDescriptor CreatePresentationNewWithTemplateChooserDescriptor()
        {
            // Has the same label key and ninth argument as
            // CreateDocumentNewFromTemplateDescriptor, but leaves the tenth argument empty.
            return new Office2007ElementDescriptor("Presentation new with template chooser", "<translate>Toolbar.OtherTemplates</translate>", true, true, "PresentationNewWithTemplateChooser", string.Empty, "large", string.Empty, "ReadingViewShowPrintedPage", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateContentInsertWithContentChooserDescriptor()
        {
            // Has the same fifth and ninth arguments as CreateContentChooserDescriptor. The two
            // differ in their first, second and tenth arguments.
            return new Office2007ElementDescriptor("ContentInsertWithContentChooser", "<translate>Toolbar.ContentChooser</translate>", true, true, "ContentInsertWithContentChooser", string.Empty, "large", string.Empty, "ReviewCombineRevisions", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateSetPresentationThemeDescriptor()
        {
            // Each Set/Reset theme pair shares one ninth argument: ChartPrimaryVerticalAxis for
            // presentation, WindowNew for slides, ChartChangeType for objects. Only the Set
            // variants carry a sixth argument ending in "Definition"; the Reset variants leave it
            // empty.
            return new Office2007ElementDescriptor("SetPresentationTheme", "<translate>Toolbar.SetPresentationTheme</translate>", true, true, "SetPresentationTheme", "PresentationThemeDefinition", "large", string.Empty, "ChartPrimaryVerticalAxis", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateSetSelectedSlidesThemeDescriptor()
        {
            return new Office2007ElementDescriptor("SetSelectedSlidesTheme", "<translate>Toolbar.SetSelectedSlidesTheme</translate>", true, true, "SetSelectedSlidesTheme", "SlideThemeDefinition", "large", string.Empty, "WindowNew", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateSetSelectedObjectsThemeDescriptor()
        {
            return new Office2007ElementDescriptor("SetSelectedObjectsTheme", "<translate>Toolbar.SetSelectedObjectsTheme</translate>", true, true, "SetSelectedObjectsTheme", "ObjectThemeDefinition", "large", string.Empty, "ChartChangeType", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateResetPresentationThemeDescriptor()
        {
            // This Reset variant pairs with CreateSetPresentationThemeDescriptor and has the same
            // ninth argument. Its sixth argument is empty.
            return new Office2007ElementDescriptor("ResetPresentationTheme", "<translate>Toolbar.ResetPresentationTheme</translate>", true, true, "ResetPresentationTheme", string.Empty, "large", string.Empty, "ChartPrimaryVerticalAxis", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateResetSelectedSlidesThemeDescriptor()
        {
            return new Office2007ElementDescriptor("ResetSelectedSlidesTheme", "<translate>Toolbar.ResetSelectedSlidesTheme</translate>", true, true, "ResetSelectedSlidesTheme", string.Empty, "large", string.Empty, "WindowNew", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateResetSelectedObjectsThemeDescriptor()
        {
            return new Office2007ElementDescriptor("ResetSelectedObjectsTheme", "<translate>Toolbar.ResetSelectedObjectsTheme</translate>", true, true, "ResetSelectedObjectsTheme", string.Empty, "large", string.Empty, "ChartChangeType", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateInsertPictureDescriptor()
        {
            return new Office2007ElementDescriptor("insertpicture", "<translate>Toolbar.InsertPicture</translate>", true, true, "InsertPicture", string.Empty, "large", string.Empty, "PictureChange", string.Empty);
        }

        public IOffice2007ElementDescriptor CreateDocumentNewOWTDescriptor()
        {
            // The placeholder "[MyMasterTemplate]" appears as both the second and the sixth
            // argument. CreateDocumentNewOWSDescriptor follows the same pattern with
            // "[MySmartTemplate]".
            return new Office2007ElementDescriptor("Document New OWT", "[MyMasterTemplate]", true, true, "DocumentNewOWT", "[MyMasterTemplate]", "normal", string.Empty, "FileNew", "<translate>Tooltip.New</translate>");
        }

        public IOffice2007ElementDescriptor CreateDocumentNewOWSDescriptor()
        {
            return new Office2007ElementDescriptor("Document New OWS", "[MySmartTemplate]", true, true, "DocumentNewOWS", "[MySmartTemplate]", "normal", string.Empty, "FileNew", "<translate>Tooltip.New</translate>");
        }

        public IOffice2007ElementDescriptor CreateDocumentNewFromTemplateDescriptor()
        {
            // Its label key and ninth argument match
            // CreatePresentationNewWithTemplateChooserDescriptor. Only this one sets a tenth
            // argument, Tooltip.New.
            return new Office2007ElementDescriptor("Document new with template chooser", "<translate>Toolbar.OtherTemplates</translate>", true, true, "DocumentNewWithTemplateChooser", string.Empty, "large", string.Empty, "ReadingViewShowPrintedPage", "<translate>Tooltip.New</translate>");
        }

        public IOffice2007ElementDescriptor CreatePrintDescriptor()
        {
            // Shares the label key Toolbar.Print and the ninth argument "FilePrint" with
            // CreateDocumentDistributePrintDescriptor, but uses the tooltip key
            // Tooltip.PrintWithWizard.
            return new Office2007ElementDescriptor("PrintWithWizard", "<translate>Toolbar.Print</translate>", true, true, "PrintWithWizard", string.Empty, "normal", string.Empty, "FilePrint", "<translate>Tooltip.PrintWithWizard</translate>");
        }

        public IOffice2007ElementDescriptor CreateContentChooserDescriptor()
        {
            // The second argument is empty and the tenth is the plain literal "Content chooser".
            return new Office2007ElementDescriptor("Content chooser", string.Empty, true, true, "ContentInsertWithContentChooser", string.Empty, "large", string.Empty, "ReviewCombineRevisions", "Content chooser");
        }

        public IOffice2007ElementDescriptor CreatePasteAsUnformattedTextDescriptor()
        {
            // Uses "normal" and the ninth argument "Paste". The tenth argument is empty.
            return new Office2007ElementDescriptor("PasteUnformattedText", "<translate>Toolbar.PasteWithoutFormat</translate>", true, true, "PasteAsUnformattedText", string.Empty, "normal", string.Empty, "Paste", string.Empty);
        }
    }
}
