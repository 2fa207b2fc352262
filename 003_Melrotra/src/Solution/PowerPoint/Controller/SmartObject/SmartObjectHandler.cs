 /*
  * Builds a gallery from the .oso files found in data item folders and inserts a chosen entry into
  * a presentation. GetSmartObjectSource fills smartObjectGalleryCache once, adding one entry for
  * each thumbnail image of each file. The count and title getters reuse the cache, but the
  * thumbnail getter clears it first, so each call rebuilds the whole list. InsertObject reads the
  * cache without filling it, so a count, title or thumbnail call must come first. To insert, it
  * loads the file into a temporary holder, picks a content language from its config, and passes
  * the entry's Index along with the content file path.
  */
 using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Melrotra.Common;
using Melrotra.Common.Clipboard;
using Melrotra.Common.Compresssion;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Office.Facade;
using Melrotra.Parser;
using Melrotra.Solution.ContentReader;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.SmartObject.SmartObjectSettings;

namespace Melrotra.Solution.PowerPoint.Controller.SmartObject
{
	public class SmartObjectHandler : ISmartObjectHandler
	{
		private readonly IFileSystemHandler fileSystemHandler;
		private readonly ISmartObjectHandlerFactory smartObjectHandlerFactory;
		private readonly ISmartContentFileReader smartObjectFileReader;
		private readonly IContentItemsHolderLoader contentItemsHolderLoader;
		private readonly ISmartObjectSettingsLoader smartObjectSettingsLoader;
		private readonly IDefaultUserLanguageProvider defaultUserLanguageProvider;
		private readonly IPowerPointControllerFactory powerPointControllerFactory;
		private readonly IClipboardProvider clipboardProvider;
		private readonly IDataItemHandler dataItemHandler;
		private readonly IPathLocationProvider pathLocationProvider;
		private readonly IZipFileExtractor zipFileExtractor;

		/// <summary>
		/// Null means not built yet. The cache is not tied to any presentation. Because the module
		/// binds this handler as a singleton, a built list is reused across presentations until the
		/// thumbnail getter clears it.
		/// </summary>
		private IList<ISmartObjectGalleryEntry> smartObjectGalleryCache;

		public SmartObjectHandler(
			IFileSystemHandler fileSystemHandler,
			ISmartObjectHandlerFactory smartObjectHandlerFactory,
			ISmartContentFileReader smartObjectFileReader,
			IContentItemsHolderLoader contentItemsHolderLoader,
			ISmartObjectSettingsLoader smartObjectSettingsLoader,
			IDefaultUserLanguageProvider defaultUserLanguageProvider,
			IPowerPointControllerFactory powerPointControllerFactory,
			IClipboardProvider clipboardProvider,
			IDataItemHandler dataItemHandler,
			IPathLocationProvider pathLocationProvider,
			IZipFileExtractor zipFileExtractor)
		{
			this.fileSystemHandler = fileSystemHandler;
			this.smartObjectHandlerFactory = smartObjectHandlerFactory;
			this.smartObjectFileReader = smartObjectFileReader;
			this.contentItemsHolderLoader = contentItemsHolderLoader;
			this.smartObjectSettingsLoader = smartObjectSettingsLoader;
			this.defaultUserLanguageProvider = defaultUserLanguageProvider;
			this.powerPointControllerFactory = powerPointControllerFactory;
			this.clipboardProvider = clipboardProvider;
			this.dataItemHandler = dataItemHandler;
			this.pathLocationProvider = pathLocationProvider;
			this.zipFileExtractor = zipFileExtractor;
		}

		public int GetSmartObjectItemsCount(IPresentation presentation)
		{
			GetSmartObjectSource(presentation);
			return smartObjectGalleryCache.Count;
		}

		public System.Drawing.Bitmap GetThumbnailImageFromSmartObject(IPresentation presentation, int index)
		{
			// Clearing here makes every thumbnail request re-read all folders and files. Indexes
			// stay meaningful only while the folder contents are unchanged.
			smartObjectGalleryCache = null;
			GetSmartObjectSource(presentation);
			return smartObjectGalleryCache[index].Thumbnail;
		}

		public string GetTitleFromSmartObject(IPresentation presentation, int index)
		{
			GetSmartObjectSource(presentation);
			return smartObjectGalleryCache[index].Label;
		}

		public void InsertObject(IPresentation presentation, int index)
		{
			// Throws if the cache was never built, which is why a gallery query must come before
			// this call.
			var filePath = smartObjectGalleryCache[index].Path;
			var presentationLanguageLcid = presentation.GetLanguageLcid().ToString();
			// The temporary holder is disposed when this block ends, so the content file built
			// from it is only valid inside it.
			using (var tempFile = powerPointControllerFactory.CreateContentItemsHolderSmartObjectFile())
			{
				contentItemsHolderLoader.Load(tempFile, filePath);
				var settings = smartObjectHandlerFactory.CreateSmartObjectSettings();
				smartObjectSettingsLoader.Load(tempFile.ConfigFile, settings);
				// The returned language becomes the content file's base name. For example, "en"
				// gives TempFolderPath\Content\en followed by ContentItemsFileExtension.
				var language = smartObjectFileReader.GetLanguageFromFile(tempFile.ConfigFile, presentationLanguageLcid);
				var presentationFilename = fileSystemHandler.PathCombine(tempFile.TempFolderPath, "Content", language + tempFile.ContentItemsFileExtension);
				presentation.InsertGroupedContentFromPresentationsSlideAtCursorPosition(presentationFilename, smartObjectGalleryCache[index].Index);
				// Runs after the insert and before the temporary holder is disposed.
				clipboardProvider.ClearClipboard();
			}
		}

		private void GetSmartObjectSource(IPresentation presentation)
		{
			if (smartObjectGalleryCache != null)
			{
				return;
			}

			smartObjectGalleryCache = new List<ISmartObjectGalleryEntry>();
			var presentationLanguageLcid = presentation.GetLanguageLcid().ToString();
			// The reader must be initialized before GetImages is called below, and it is
			// initialized only once per cache build.
			smartObjectFileReader.Initialize("Thumbnails", presentationLanguageLcid);
			foreach (var smartObjectDataItem in dataItemHandler.GetPowerPointSmartObjectsChooserRootDataItemList())
			{
				var smartObjectFolderPath = pathLocationProvider.GetPath(smartObjectDataItem);
				// Missing folders are skipped without a warning, so a data item can add zero
				// entries.
				if (!fileSystemHandler.DirectoryExists(smartObjectFolderPath))
				{
					continue;
				}

				foreach (var smartObject in fileSystemHandler.GetFileList(smartObjectFolderPath, "*.oso"))
				{
					// Numbering restarts at 1 for each file, so entries from different files share
					// Index values. Only Path together with Index tells entries apart.
					var index = 1;
					var label = GetLabel(smartObject);
					var images = smartObjectFileReader.GetImages(smartObject, 250);
					bool multipleThumbnails = images.Count() > 1;
					foreach (var image in images)
					{
						var smartObjectGalleryEntry = smartObjectHandlerFactory.CreateSmartObjectGalleryEntry();
						smartObjectGalleryEntry.Path = smartObject;
						smartObjectGalleryEntry.Index = index;
						if (!string.IsNullOrEmpty(label))
						{
							// With label "Chart", three images give "Chart 1", "Chart 2" and
							// "Chart 3", while a single image gives plain "Chart". An empty label
							// leaves Label unset.
							smartObjectGalleryEntry.Label = label + (multipleThumbnails ? " " + index.ToString() : string.Empty);
						}

						// The entry gets its own Bitmap copy of each image.
						smartObjectGalleryEntry.Thumbnail = new System.Drawing.Bitmap(image);
						smartObjectGalleryCache.Add(smartObjectGalleryEntry);
						index++;
					}
				}
			}
		}

		/// <summary>
		/// Reads config.xml from inside the compressed file and returns an empty string if it is
		/// absent. Otherwise it returns the translation whose LCID, written in decimal, equals the
		/// frontend language string, and falls back to the label's DefaultValue when there is no
		/// match or the match is empty.
		/// </summary>
		private string GetLabel(string smartObjectFile)
		{
			string label;
			var setingsDocument = zipFileExtractor.GetXDocumentFromCompressedFile(smartObjectFile, "config.xml");
			if (setingsDocument == null)
			{
				return string.Empty;
			}

			var setings = smartObjectHandlerFactory.CreateSmartObjectSettings();
			smartObjectSettingsLoader.Load(setingsDocument, setings);
			string frontendLanguage = defaultUserLanguageProvider.GetLanguage();
			// If several translations share a language, the first one wins.
			ITranslationItem translation = setings.Label.TranslationItems.Where(item => item.Language.LCID.ToString() == frontendLanguage).FirstOrDefault();
			if (translation != null && !string.IsNullOrEmpty(translation.Value))
			{
				label = translation.Value;
			}
			else
			{
				label = setings.Label.DefaultValue;
			}

			return label;
		}
	}
}
