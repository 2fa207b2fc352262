/*
 * Creates read-only element descriptors, one method per predefined element, covering toolbar,
 * document, printing, wizard, presentation, theme and content entries.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
  public interface IOffice2007ElementDescriptorFactory
  {
    IOffice2007ElementDescriptor CreateMelrotraToolbarDescriptor();
    IOffice2007ElementDescriptor CreateTableOfContentsDescriptor();
    /// <summary>
    /// Document distribution comes as three separate descriptors: send, print and save.
    /// </summary>
    IOffice2007ElementDescriptor CreateDocumentDistributeSendDescriptor();
    IOffice2007ElementDescriptor CreateDocumentDistributePrintDescriptor();
    IOffice2007ElementDescriptor CreateDocumentDistributeSaveDescriptor();
    IOffice2007ElementDescriptor CreateScriptDescriptor();
    IOffice2007ElementDescriptor CreateMenuShowDescriptor();
    /// <summary>
    /// The empty menu has its own descriptor, apart from the menu show descriptor.
    /// </summary>
    IOffice2007ElementDescriptor CreateEmptyMenuDescriptor();
    IOffice2007ElementDescriptor CreateWizardDescriptor();
    IOffice2007ElementDescriptor CreateWordMacroDescriptor();
    IOffice2007ElementDescriptor CreateAddressLabelWizardDescriptor();
    IOffice2007ElementDescriptor CreateDocumentStyleDescriptor();
    IOffice2007ElementDescriptor CreateDocumentOpenDescriptor();
    IOffice2007ElementDescriptor CreateDocumentSpecialInsertDescriptor();
    IOffice2007ElementDescriptor CreateFavouritesMenuDescriptor();
    /// <summary>
    /// Three document-new variants: OWT, OWS, and from a template.
    /// </summary>
    IOffice2007ElementDescriptor CreateDocumentNewOWTDescriptor();
    IOffice2007ElementDescriptor CreateDocumentNewOWSDescriptor();
    IOffice2007ElementDescriptor CreateDocumentNewFromTemplateDescriptor();
    IOffice2007ElementDescriptor CreatePrintDescriptor();
    /// <summary>
    /// Content chooser on its own, separate from content insertion through the content chooser
    /// further down.
    /// </summary>
    IOffice2007ElementDescriptor CreateContentChooserDescriptor();
    IOffice2007ElementDescriptor CreatePasteAsUnformattedTextDescriptor();
    /// <summary>
    /// Presentation entries: a wizard, plain new, and new with a template chooser.
    /// </summary>
    IOffice2007ElementDescriptor CreatePresentationWizardDescriptor();
    IOffice2007ElementDescriptor CreatePresentationNewDescriptor(); 
    IOffice2007ElementDescriptor CreatePresentationNewWithTemplateChooserDescriptor();
    IOffice2007ElementDescriptor CreateContentInsertWithContentChooserDescriptor();
    /// <summary>
    /// Theme descriptors come in set and reset pairs for the whole presentation, the selected
    /// slides or the selected objects.
    /// </summary>
    IOffice2007ElementDescriptor CreateSetPresentationThemeDescriptor();
    IOffice2007ElementDescriptor CreateSetSelectedSlidesThemeDescriptor();
    IOffice2007ElementDescriptor CreateSetSelectedObjectsThemeDescriptor();
    IOffice2007ElementDescriptor CreateResetPresentationThemeDescriptor();
    IOffice2007ElementDescriptor CreateResetSelectedSlidesThemeDescriptor();
    IOffice2007ElementDescriptor CreateResetSelectedObjectsThemeDescriptor();
    IOffice2007ElementDescriptor CreateInsertPictureDescriptor();
  }
}
