/*
 * Inserts slide content into a presentation from content files, from instruction XML or from a
 * user's choice in a content chooser dialog. Files are dispatched by extension. Shortcut files are
 * followed to their target. Smart content files are loaded into a content items holder, which
 * supplies the slides for the presentation's language. Plain presentation files are inserted
 * directly. Language selection picks the item matching the presentation's LCID, then follows links
 * between languages, then falls back to the default item. Every insertion ends in
 * InsertFileContentToPosition, which places slides at the start, the end or the cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melrotra.CustomDialog.ContentChooser;
using Melrotra.Localization.Engine;
using Melrotra.Office.Interface;
using Melrotra.PowerPointSmartContent.SmartContentSettings;
using Melrotra.Solution.ContentItems;
using Melrotra.Solution.ContentReader;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Solution.Shortcut;
using Melrotra.Common;
using Melrotra.Solution.DataItemContainer;

namespace Melrotra.Solution.PowerPoint.Controller.ContentItems
{
	public class ContentItemsHandler : IContentItemsHandler
	{
		private readonly IContentChooserProvider contentChooserProvider;
		private readonly IContentChooserFactory contentChooserFactory;
		private readonly IContentItemsHolderLoader contentItemsHolderLoader;
		private readonly IContentFileReaderStrategies contentFileReaderStrategies;
        private readonly ISmartContentFileReader smartContentFileReader;
        private readonly IBasicContentFileReader basicContentFileReader;
        private readonly IShortcutContentFileReader shortcutContentFileReader;
		private readonly IShortcutResolver shortcutResolver;
		private readonly ILocalizationDictionary localizationDictionary;
		private readonly IPowerPointControllerFactory powerPointControllerFactory;
        private readonly IDataItemHandler dataItemHandler;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly ILegacyLogger logger;

		/// <summary>
		/// contentReaderFactory is used only in this constructor to create property readers and is
		/// not kept.
		/// </summary>
		public ContentItemsHandler(IContentChooserProvider contentChooserProvider, IContentChooserFactory contentChooserFactory, IContentItemsHolderLoader contentItemsHolderLoader, IContentFileReaderStrategies contentFileReaderStrategies, ISmartContentFileReader smartContentFileReader, IBasicContentFileReader basicContentFileReader, IShortcutContentFileReader shortcutContentFileReader, IShortcutResolver shortcutResolver, ILocalizationDictionary localizationDictionary, IPowerPointControllerFactory powerPointControllerFactory, IContentReaderFactory contentReaderFactory, IDataItemHandler dataItemHandler, IFileSystemHandler fileSystemHandler, ILegacyLogger logger)
		{
			this.contentChooserProvider = contentChooserProvider;
			this.contentChooserFactory = contentChooserFactory;
			this.contentItemsHolderLoader = contentItemsHolderLoader;
			this.contentFileReaderStrategies = contentFileReaderStrategies;
            this.smartContentFileReader = smartContentFileReader;
            this.basicContentFileReader = basicContentFileReader;
            this.shortcutContentFileReader = shortcutContentFileReader;
			this.shortcutResolver = shortcutResolver;
			this.localizationDictionary = localizationDictionary;
			this.powerPointControllerFactory = powerPointControllerFactory;
            this.dataItemHandler = dataItemHandler;
			this.fileSystemHandler = fileSystemHandler;
			this.logger = logger;

            // One default properties reader instance is shared by the .ppt, .pptx and .osc
            // registrations; only .opct gets the smart content properties reader.
            var powerPointFilePropertiesReader = contentReaderFactory.CreateDefaultFilePropertiesReader();
            this.contentFileReaderStrategies.Add(".opct", this.smartContentFileReader, contentReaderFactory.CreateSmartContentFilePropertiesReader());
			this.contentFileReaderStrategies.Add(".ppt", this.basicContentFileReader, powerPointFilePropertiesReader);
			this.contentFileReaderStrategies.Add(".pptx", this.basicContentFileReader, powerPointFilePropertiesReader);
			this.contentFileReaderStrategies.Add(".osc", this.shortcutContentFileReader, powerPointFilePropertiesReader);
		}
		
		/// <summary>
		/// The order of checks is: the exact language item with content, then a language link, then
		/// the holder's default item. Example: a presentation with LCID 1031 whose 1031 item has no
		/// content and links to "1033" goes through InsertLinkedContentItem. A holder with no item
		/// for the presentation language inserts nothing, even when it has a default item.
		/// </summary>
		public void InsertContentItems(IContentItemsHolder content, IPresentation presentation, InsertContentPosition insertPosition)
		{
            var language = presentation.GetLanguageLcid();
            var languageItem = content.ContentItems.Where(item => item.Language.LCID == language).FirstOrDefault();
            if (languageItem == null)
            {
                logger.Warn(string.Format("Current language {0} could not be found in content item holder {1}.", language, content.FilePath));
                return;
            }

            if (languageItem.HasContent)
            {
                InsertContentItemFromLanguage(presentation, content, languageItem, insertPosition);
            }
            else if (IsLinkedToSpecificLanguage(languageItem))
            {
                InsertLinkedContentItem(presentation, content, languageItem, insertPosition);
            }
            else
            {
                InsertDefaultContentItem(presentation, content, insertPosition);
            }
		}

		public void InsertContentWithContentChooser(IPresentation presentation)
		{
			InsertContentWithContentChooser(presentation, null);
		}
		
		/// <summary>
		/// Only child elements named Content or ContentFolder are read, and other names are
		/// ignored. IDs that resolve to null are skipped silently. When ShowContentChooser is
		/// absent or false, every resolved path is inserted at the end in document order. Otherwise
		/// the paths go to the chooser as preselected items, and nothing is inserted unless the
		/// user confirms.
		/// </summary>
		public void InsertContent(IPresentation presentation, XElement instructionsXml)
		{
            var contentInsertionList = new List<string>();
            var showContentChooser = instructionsXml.GetChildElementValueNumberAsBooleanDefaultFalse("ShowContentChooser");

            foreach (var element in instructionsXml.Elements())
            {
                if (element.Name == "Content")
                {
                    // The ID gets ".*" appended before lookup, so an ID of "Intro" is resolved as
                    // "Intro.*".
                    var contentPath = shortcutResolver.ResolveShortcutId(element.GetAttributeValueAsString("ID") + ".*");
                    if (contentPath != null)
                    {
                        contentInsertionList.Add(contentPath);
                    }
                }
                else if (element.Name == "ContentFolder")
                {
                    var folderPath = shortcutResolver.ResolveFolder(element.GetAttributeValueAsString("ID"));
                    if (folderPath != null)
                    {
                        contentInsertionList.Add(folderPath);
                    }
                }
            }

            if (showContentChooser)
            {
                InsertContentWithContentChooser(presentation, contentInsertionList);
            }
            else
            {
                InsertContentList(presentation, contentInsertionList);
            }
		}

        #region Private methods

        #region InsertContentWithContentChooser

        /// <summary>
        /// A target that is not an existing directory is treated as a file, and InsertContentFile
        /// warns when its extension is not handled.
        /// </summary>
        private void InsertContentList(IPresentation presentation, IEnumerable<string> contentInsertionList)
        {
            var itemsFilter = this.contentFileReaderStrategies.GetItemsFilter();
            foreach (var contentInsertionTarget in contentInsertionList)
            {
                if (fileSystemHandler.DirectoryExists(contentInsertionTarget))
                {
                    InsertContentFolderRecursive(presentation, contentInsertionTarget, itemsFilter);
                }
                else
                {
                    InsertContentFile(presentation, InsertContentPosition.End, contentInsertionTarget);
                }
            }
		}
        
        /// <summary>
        /// Recursion is depth-first: subfolders are inserted before the folder's own files, and
        /// each file is appended at the end. The items filter is used as a format string whose
        /// placeholder is filled with an empty string to form the search pattern.
        /// </summary>
        private void InsertContentFolderRecursive(IPresentation presentation, string folderPath, string fileSearchPattern)
        {
            foreach (var folder in fileSystemHandler.GetDirectoryList(folderPath))
            {
                InsertContentFolderRecursive(presentation, folder, fileSearchPattern);
            }

            foreach (var file in fileSystemHandler.GetFileList(folderPath, string.Format(fileSearchPattern, string.Empty)))
            {
                InsertContentFile(presentation, InsertContentPosition.End, file);
            }
        }

		/// <summary>
		/// selectedItems is null from the parameterless public overload, or a list of paths to
		/// preselect. The chooser offers three targets, Start, Cursor and End; the last constructor
		/// argument is true for the first two and false for End. If the user does not press OK,
		/// nothing is inserted.
		/// </summary>
		private void InsertContentWithContentChooser(IPresentation presentation, IList<string> selectedItems)
		{
			var contentChooser = contentChooserProvider.CreateContentChooser();
			var contentContainerList = new List<IContentContainer>
				{
                    contentChooserFactory.CreateContentContainer(InsertContentPosition.Start.ToString(), localizationDictionary.GetLocalizedObject("MelrotraContentChooser.AtTheStartOfTheDocument", "AtTheStartOfTheDocument", "at the start of the document"), true),
				    contentChooserFactory.CreateContentContainer(InsertContentPosition.Cursor.ToString(), localizationDictionary.GetLocalizedObject("MelrotraContentChooser.AtTheCursorPosition", "AtTheCursorPosition", "at the cursor position"), true),
				    contentChooserFactory.CreateContentContainer(InsertContentPosition.End.ToString(), localizationDictionary.GetLocalizedObject("MelrotraContentChooser.AtTheEndOfTheDocument", "AtTheEndOfTheDocument", "at the end of the document"), false)
				};
			var rootDataItemList = dataItemHandler.GetContentChooserPowerPointChooserRootDataItemList();

            this.InitializeContentFileReaders(presentation);
			contentChooser.ShowContentChooser("MelrotraPowerPointContentChooser", rootDataItemList, contentContainerList, selectedItems, "config.xml", localizationDictionary.GetLocalizedObject("PowerPoint.MelrotraContentChooser", "MelrotraContentChooser", "melrotra Content Chooser"), localizationDictionary.GetLocalizedObject("MelrotraContentChooser.Insert", "Insert", "Insert"));
			if (contentChooser.UserPressedOk)
			{
				foreach (var contentContainer in contentChooser.Result.ToList())
				{
					// Containers flagged InsertReversed walk their selection backwards. When each
					// insertion lands before the slides inserted just earlier, this keeps the
					// slides in the order the user selected them.
					var selectedItemViewModelList = contentContainer.InsertReversed ? contentContainer.SelectedItems.Reverse() : contentContainer.SelectedItems;
                    // The position string is parsed back to the enum, matching the names the
                    // containers were created with from InsertContentPosition.ToString.
                    var insertPosition = EnumHelper.StringToEnum<InsertContentPosition>(contentContainer.InsertPosition);

					foreach (IPreviewableContentChooserItemViewModel selectedItemViewModel in selectedItemViewModelList)
					{
						var contentFilename = selectedItemViewModel.ContentFilePath;
                        InsertContentFile(presentation, insertPosition, contentFilename);
					}
				}
			}
		}

        /// <summary>
        /// Extensions are compared in lower case. A .osc shortcut is resolved to its content path
        /// and dispatched again, so its target is handled by whichever branch fits its extension.
        /// The .opct holder is disposed only after InsertContentItems returns, because insertion
        /// reads files from the holder's temporary folder.
        /// </summary>
        private void InsertContentFile(IPresentation presentation, InsertContentPosition insertContentPosition, string fullFileName)
        {
            var fileExtension = fileSystemHandler.GetFileExtension(fullFileName).ToLower();
            if (fileExtension == ".osc".ToLower())
            {
                InsertContentFile(presentation, insertContentPosition, shortcutContentFileReader.GetContentPath(fullFileName));
            }
            else if (fileExtension == ".opct".ToLower())
            {
                using (var contentItemsHolder = powerPointControllerFactory.CreateContentItemsHolderPowerPointSmartContentFile())
                {
                    this.contentItemsHolderLoader.Load(contentItemsHolder, fullFileName);
                    InsertContentItems(contentItemsHolder, presentation, insertContentPosition);
                }
            }
            else if (fileExtension == ".ppt".ToLower() || fileExtension == ".pptx".ToLower())
            {
                InsertFileContentToPosition(presentation, insertContentPosition, fullFileName);
            }
            else
            {
                logger.Warn(string.Format("Could not handle content file extension {0} (file {1}).", fileExtension, fullFileName));
            }
        }

        /// <summary>
        /// Runs every time the chooser opens, so the readers get the presentation's current LCID,
        /// passed as a string. The smart and shortcut readers get the same "Thumbnails" name and
        /// language.
        /// </summary>
        private void InitializeContentFileReaders(IPresentation presentation)
        {
            var language = presentation.GetLanguageLcid().ToString();
            this.smartContentFileReader.Initialize("Thumbnails", language);
            this.basicContentFileReader.Initialize(InsertContentPosition.Cursor.ToString());
            this.shortcutContentFileReader.Initialize(".opct", "Thumbnails", language);
        }

		/// <summary>
		/// The first item marked default is used. If it is absent or has no content, a warning is
		/// logged; a link on the default item is not followed.
		/// </summary>
		private void InsertDefaultContentItem(IPresentation presentation, IContentItemsHolder contentItemsHolder, InsertContentPosition insertPosition)
		{
            var languageItem = contentItemsHolder.ContentItems.Where(item => item.IsDefault).FirstOrDefault();
            if (languageItem != null && languageItem.HasContent)
            {
                InsertContentItemFromLanguage(presentation, contentItemsHolder, languageItem, insertPosition);
            }
            else
            {
                logger.Warn(string.Format("Default language item could not be found in content item holder {0} or has no content.", contentItemsHolder.FilePath));
            }
        }

        /// <summary>
        /// Follows LinkToLanguage from item to item, recording each visited LCID so that a cycle
        /// ends the loop. Example: 1031 links to "1033", and 1033 has no content and links to
        /// "1036"; if 1036 has content, its slides are inserted. If 1033 instead linked back to
        /// "1031", the loop stops on revisiting 1031 and inserts nothing, without a warning. A
        /// linked item with no content and no link falls back to the default item.
        /// </summary>
        private void InsertLinkedContentItem(IPresentation presentation, IContentItemsHolder contentItemsHolder, IContentItem languageItem, InsertContentPosition insertPosition)
		{
            var detectedLinkLoops = new List<string>();
            while (!detectedLinkLoops.Contains(languageItem.Language.LCID.ToString()))
            {
                detectedLinkLoops.Add(languageItem.Language.LCID.ToString());
                // LCIDs are compared as strings against the LinkToLanguage value.
                var linkedContent = contentItemsHolder.ContentItems.Where(item => item.Language.LCID.ToString() == languageItem.LinkToLanguage).FirstOrDefault();

                if (linkedContent == null)
                {
                    logger.Warn(string.Format("Linked language {0} could not be found in content item holder {1}.", languageItem.LinkToLanguage, contentItemsHolder.FilePath));
                    break;
                }

                if (linkedContent.HasContent)
                {
                    InsertContentItemFromLanguage(presentation, contentItemsHolder, linkedContent, insertPosition);
                    break;
                }
                else if (IsLinkedToDefaultLanguage(linkedContent))
                {
                    InsertDefaultContentItem(presentation, contentItemsHolder, insertPosition);
                    break;
                }
                else
                {
                    //follow linked content item with no content
                    languageItem = linkedContent;
                }
            }
		}

		private void InsertContentItemFromLanguage(IPresentation presentation, IContentItemsHolder contentItemsHolder, IContentItem languageItem, InsertContentPosition insertPosition)
		{
            // Slides for a language come from the holder's temporary folder, under Content, named
            // by LCID plus the holder's extension. For LCID 1033 and extension ".pptx" that is the
            // file 1033.pptx. A missing file is logged and skipped.
            var fileName = fileSystemHandler.PathCombine(contentItemsHolder.TempFolderPath, "Content", string.Format("{0}{1}", languageItem.Language.LCID, contentItemsHolder.ContentItemsFileExtension));
            if (fileSystemHandler.FileExists(fileName))
            {
                InsertFileContentToPosition(presentation, insertPosition, fileName);
            }
            else
            {
                logger.Warn(string.Format("Skipped inserting slides because file {0} could not be found in content item holder {1}.", fileName, contentItemsHolder.FilePath));
            }
        }

        private void InsertFileContentToPosition(IPresentation presentation, InsertContentPosition insertPosition, string filename)
        {
            // A position other than these three inserts nothing.
            switch (insertPosition)
            {
                case InsertContentPosition.Start:
                    presentation.InsertSlidesFromPresentationAtStartOfPresentation(filename);
                    break;
                case InsertContentPosition.End:
                    presentation.InsertSlidesFromPresentationAtEndOfPresentation(filename);
                    break;
                case InsertContentPosition.Cursor:
                    presentation.InsertSlidesFromPresentationAtCursorPosition(filename);
                    break;
            }
        }

		/// <summary>
		/// A null or empty link means the item falls back to the holder's default language item.
		/// </summary>
		private bool IsLinkedToDefaultLanguage(IContentItem linkedContent)
		{
			return string.IsNullOrEmpty(linkedContent.LinkToLanguage);
		}

		private bool IsLinkedToSpecificLanguage(IContentItem languageItem)
		{
			return !string.IsNullOrEmpty(languageItem.LinkToLanguage);
		}

        #endregion
        #endregion
	}
}
