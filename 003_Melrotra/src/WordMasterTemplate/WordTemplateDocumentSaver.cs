/*
 * Saves a Word master template and then derives an empty document from it. SaveTemplate hides the
 * template's shapes and writes the configuration and the custom XML parts into it. It then saves
 * the template, shows the shapes again and creates Empty.doc in the template's temp folder. That
 * copy is detached from its template and unprotected. Only if unprotection worked is it stripped
 * of content, bookmarks, variables and properties and saved; it is closed either way. The copy's
 * format is the document counterpart of the template's own format.
 */
using System.Collections.Generic;
using Melrotra.Common;
using Melrotra.MasterTemplate;
using Melrotra.Office.Interface;
using Melrotra.Solution.Components.DataEndpointMapping;
using Melrotra.Solution.Word;
using Melrotra.Solution.Word.Api;

namespace Melrotra.WordMasterTemplate
{
	public class WordTemplateDocumentSaver : IWordTemplateDocumentSaver
	{
		private readonly ICustomXmlPartsToWordTemplateSaver customXmlPartsToWordTemplateSaver;
		private readonly IMasterTemplateLoader masterTemplateLoader;
		private readonly IFileSystemHandler fileSystemHandler;
		private readonly IWordApplication wordApplication;

		public WordTemplateDocumentSaver(
			IMasterTemplateLoader masterTemplateLoader,
			IFileSystemHandler fileSystemHandler,
			IWordApplication wordApplication,
			ICustomXmlPartsToWordTemplateSaver customXmlPartsToWordTemplateSaver)
		{
			this.customXmlPartsToWordTemplateSaver = customXmlPartsToWordTemplateSaver;
			this.masterTemplateLoader = masterTemplateLoader;
			this.fileSystemHandler = fileSystemHandler;
			this.wordApplication = wordApplication;
		}

		public void SaveTemplate(IMasterTemplateFile<IApiDocument> wordMasterTemplateFile)
		{
			// Shapes stay hidden until after Save, so the file on disk holds them hidden, and they
			// are shown again afterwards in the open template.
			wordMasterTemplateFile.OfficeDocument.SetShapesVisibility(false);
            wordMasterTemplateFile.OfficeDocument.SetMelrotraConfiguration(wordMasterTemplateFile.ConfigFile.ToString());
			this.customXmlPartsToWordTemplateSaver.SaveTo(wordMasterTemplateFile.OfficeDocument);
			wordMasterTemplateFile.OfficeDocument.Save();
			wordMasterTemplateFile.OfficeDocument.SetShapesVisibility(true);
			// Runs after the template has been saved, because the empty document is created from
			// the template's full path.
			this.SaveEmptyDocument(wordMasterTemplateFile);
		}

		private void SaveEmptyDocument(IMasterTemplateFile<IApiDocument> masterTemplateFile)
		{
			var saveAsPath = this.fileSystemHandler.PathCombine(
				masterTemplateFile.TempFolderPath, "Empty.doc");
			// A previous Empty.doc is removed so that the new copy replaces it.
			this.fileSystemHandler.FileDeleteIfExists(saveAsPath);
            var saveAsDocument = this.wordApplication.CreateDocument(
                masterTemplateFile.OfficeDocument.FullName,
                saveAsPath,
                this.GetDocumentSaveFormatFromTemplate(masterTemplateFile.OfficeDocument)).CastTo<IApiDocument>();
			saveAsDocument.AttachedTemplate = string.Empty;
			saveAsDocument.UnprotectDocument();
			// If the copy is still protected, it is closed without being cleared or saved.
			if (!saveAsDocument.IsProtected)
			{
				saveAsDocument.ClearContent();
				saveAsDocument.DeleteAllBookmarks();
				saveAsDocument.DeleteAllDocumentVariables(new List<string> { "OawMenusDef" });
				saveAsDocument.ClearAllBuiltInDocumentProperties();
				saveAsDocument.ClearAllDocumentProperties();
				saveAsDocument.DeleteAllCustomDocumentProperties();
				saveAsDocument.Save();
			}
			// No second save is made here; any cleanup was already saved inside the branch above.
			saveAsDocument.CloseWithoutSave();
		}

		private SaveFormat GetDocumentSaveFormatFromTemplate(IApiDocument template)
		{
			switch (template.SaveFormat)
			{
				case SaveFormat.FormatTemplate:
					return SaveFormat.FormatDocument;
				case SaveFormat.FormatTemplate97:
					return SaveFormat.FormatDocument97;
				case SaveFormat.FormatXMLTemplate:
					return SaveFormat.FormatXMLDocument;
				case SaveFormat.FormatXMLTemplateMacroEnabled:
					return SaveFormat.FormatXMLDocumentMacroEnabled;
				// Any other format, including the non-template ones, falls back to FormatDocument;
				// for example, FormatTemplate97 maps to FormatDocument97, while FormatDocument
				// itself maps to FormatDocument.
				default:
					return SaveFormat.FormatDocument;
			}
		}
	}
}
