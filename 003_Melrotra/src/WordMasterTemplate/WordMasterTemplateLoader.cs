/*
 * Opens a Word master template by queuing nine tasks on the task scheduler and then executing
 * them; each task carries a progress caption and an icon resource path. The tasks are added in the
 * order their data depends on. First the archive is extracted into a temporary folder and the
 * config file is loaded from that folder. Next the margin configuration is loaded, the template
 * document is opened from the folder, and the two custom XML parts are created if missing. The
 * data endpoint mapping, picture and paper configurations load last. LoadTemplate is the step that
 * opens the Word document.
 */
using System.IO;
using Melrotra.Common;
using Melrotra.Common.Compresssion;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Melrotra.MasterTemplate;
using Melrotra.Office.Facade;
using Melrotra.Office.Interface;
using Melrotra.Solution;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;
using Melrotra.Solution.Word.Api;
using Melrotra.Solution.WordMasterTemplate.MediaCustomXmlPart;
using Melrotra.Solution.WordMasterTemplate.MelrotraCustomXmlPart;
using Melrotra.Solution.WordMasterTemplate.Pictures;
using Melrotra.WordMasterTemplate.PaperSettings;
using Melrotra.WordMasterTemplate.WordMargins;
using Ninject;
using IConfigurationFileLoader=Melrotra.Solution.IConfigurationFileLoader;

namespace Melrotra.WordMasterTemplate
{
	public class WordMasterTemplateLoader : IMasterTemplateLoader
	{
		/// <summary>
		/// Name of the Word document inside the extracted archive; LoadTemplate opens it.
		/// </summary>
		private const string TemplateFileName = "Templ.dot";
		private readonly IZipFileExtractor zipFileExtractor;
		private readonly IOfficeFacade wordFacade;
		private readonly ITaskScheduler taskScheduler;
		private readonly IMultisegmentStringResolver multisegmentStringResolver;
		private readonly IFileSystemHandler fileSystemHandler;
		private readonly ILocalizationDictionary localizationDictionary;
		private readonly IConfigurationFileLoader configurationFileLoader;
		private readonly IConfigurationLoader wordMasterTemplateConfigurationLoader;
		private readonly IPictureConfigurationLoader pictureConfigurationLoader;
		private readonly IPaperConfigurationLoader paperConfigurationLoader;
		private readonly IDataEndpointMappingLoader dataEndpointMappingLoader;
		private readonly IMelrotraCustomXmlPartWordMasterTemplateCreator melrotraCustomXmlPartWordMasterTemplateCreator;
		private readonly IMediaCustomXmlPartWordMasterTemplateCreator mediaCustomXmlPartWordMasterTemplateCreator;

		/// <summary>
		/// Only stores the dependencies; all work happens in Load.
		/// </summary>
		public WordMasterTemplateLoader(
			IConfigurationLoader wordMasterTemplateConfigurationLoader,
			IPictureConfigurationLoader pictureConfigurationLoader,
			IPaperConfigurationLoader paperConfigurationLoader,
			IZipFileExtractor zipFileExtractor,
			[Named("OfficeWordFacade")]IOfficeFacade wordFacade,
			ITaskScheduler taskScheduler,
			IMultisegmentStringResolver multisegmentStringResolver,
			IFileSystemHandler fileSystemHandler,
			ILocalizationDictionary localizationDictionary, 
			IConfigurationFileLoader configurationFileLoader,
			IDataEndpointMappingLoader dataEndpointMappingLoader,
			IMelrotraCustomXmlPartWordMasterTemplateCreator melrotraCustomXmlPartWordMasterTemplateCreator,
			IMediaCustomXmlPartWordMasterTemplateCreator mediaCustomXmlPartWordMasterTemplateCreator)
		{
			this.zipFileExtractor = zipFileExtractor;
			this.wordFacade = wordFacade;
			this.taskScheduler = taskScheduler;
			this.multisegmentStringResolver = multisegmentStringResolver;
			this.fileSystemHandler = fileSystemHandler;
			this.localizationDictionary = localizationDictionary;
			this.configurationFileLoader = configurationFileLoader;
			this.dataEndpointMappingLoader = dataEndpointMappingLoader;
			this.melrotraCustomXmlPartWordMasterTemplateCreator = melrotraCustomXmlPartWordMasterTemplateCreator;
			this.mediaCustomXmlPartWordMasterTemplateCreator = mediaCustomXmlPartWordMasterTemplateCreator;
			this.wordMasterTemplateConfigurationLoader = wordMasterTemplateConfigurationLoader;
			this.pictureConfigurationLoader = pictureConfigurationLoader;
			this.paperConfigurationLoader = paperConfigurationLoader;
		}

		public void Load(IMasterTemplateFile<IOfficeFile> masterTemplateFile)
		{
			var masterTemplateDocument = masterTemplateFile.CastTo<IMasterTemplateFile<IApiDocument>>();
			// The path is fetched now but is only assigned to the file when the extraction task
			// runs.
			var tempPath = this.fileSystemHandler.GetTemporaryWorkingPath();

			var extractZipFileToTempFolder = new Task(
				() =>
					{
						// The temp folder is set before extracting, so every later task can find
						// the extracted files through the file object.
						masterTemplateDocument.TempFolderPath = tempPath;
						this.zipFileExtractor.ExtractFileToDestinationDirectory(masterTemplateDocument.FilePath, tempPath);
					},
				multisegmentStringResolver.Resolve("<translate>OpeningTemplate</translate>"),
				"/melrotra.Solution;component/Components/WordMasterTemplate/Images/word_default_32.png");

			// TempFolderPath is read inside the lambda when the task runs, so it sees the folder
			// set by the extraction task rather than the value at the time this task is built.
			var createConfigFileTask = new Task(
				() => this.configurationFileLoader.Load(masterTemplateFile, masterTemplateFile.TempFolderPath),
				multisegmentStringResolver.Resolve("<translate>CreatingEmptyConfigFile</translate>"),
				"/melrotra.Solution;component/Components/WordMasterTemplate/Images/word_default_32.png");

			// Several tasks share the "LoadingTemplate" caption, so the progress text stays the
			// same across them.
			var loadTemplateConfigurationTask = new Task(
				() => this.wordMasterTemplateConfigurationLoader.Load(),
				multisegmentStringResolver.Resolve("<translate>LoadingTemplate</translate>"),
				"/melrotra.Solution;component/Components/WordMargins/Images/layoutset_default_32.png");

			var loadTemplateTask = new Task(
				() => this.LoadTemplate(masterTemplateFile),
				multisegmentStringResolver.Resolve("<translate>LoadingTemplate</translate>"),
				"/melrotra.Solution;component/Components/WordMargins/Images/layoutset_default_32.png");

			var createCustomXmlPartTask = new Task(
				() => this.melrotraCustomXmlPartWordMasterTemplateCreator.CreateIfNotExisting(),
				multisegmentStringResolver.Resolve("<translate>LoadingTemplate</translate>"),
				"/melrotra.Solution;component/Components/WordMargins/Images/layoutset_default_32.png");

			var createMediaCustomXmlPartTask = new Task(
				() => this.mediaCustomXmlPartWordMasterTemplateCreator.CreateIfNotExisting(),
				multisegmentStringResolver.Resolve("<translate>LoadingTemplate</translate>"),
				"/melrotra.Solution;component/Components/WordMargins/Images/layoutset_default_32.png");

			var loadDataEndpointMappingTask = new Task(
				() => this.dataEndpointMappingLoader.Load(),
				multisegmentStringResolver.Resolve("<translate>LoadingDataEndpointMapping</translate>"),
				"/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_default_32.png");

			var loadPictureConfigurationTask = new Task(
				() => this.pictureConfigurationLoader.Load(),
				multisegmentStringResolver.Resolve("<translate>LoadingPictureConfiguration</translate>"),
				"/melrotra.Solution;component/Components/PictureConfiguration/Images/pictures_default_32.png");

			// This caption comes from the localization dictionary by key, with a fallback key and
			// an English default, instead of from the multisegment resolver used above.
			var loadPaperConfigurationTask = new Task(
				() => this.paperConfigurationLoader.Load(),
				this.localizationDictionary.GetLocalizedObject<string>("WordMasterTemplateLoader.LoadingPaperConfiguration", "LoadingPaperConfiguration", "Loading paper configuration"),
				"/melrotra.Solution;component/Components/PaperConfiguration/Images/paper_default_32.png");

			// These calls follow the dependencies between the tasks; if extraction or config
			// loading were queued later, the other tasks would run without their files.
			this.taskScheduler.AddTask(extractZipFileToTempFolder);
			this.taskScheduler.AddTask(createConfigFileTask);
			this.taskScheduler.AddTask(loadTemplateConfigurationTask);
			this.taskScheduler.AddTask(loadTemplateTask);
			this.taskScheduler.AddTask(createCustomXmlPartTask);
			this.taskScheduler.AddTask(createMediaCustomXmlPartTask);
			this.taskScheduler.AddTask(loadDataEndpointMappingTask);
			this.taskScheduler.AddTask(loadPictureConfigurationTask);
			this.taskScheduler.AddTask(loadPaperConfigurationTask);
			// Execute is called once, after all nine tasks are queued.
			this.taskScheduler.Execute();
		}

		/// <summary>
		/// Requires TempFolderPath to be set and Templ.dot to be extracted there.
		/// </summary>
		public void LoadTemplate(IMasterTemplateFile<IOfficeFile> masterTemplateFile)
		{
			IOfficeFile loadedDocument = this.wordFacade.GetApplication().OpenFile(Path.Combine(masterTemplateFile.TempFolderPath, TemplateFileName));
			// On WordMasterTemplateFile this setter casts the file to IApiDocument before storing
			// it.
			masterTemplateFile.OfficeDocument = loadedDocument;
			// Makes the shapes visible on the newly opened document; the document is read back
			// through the property, so this acts on what the file stored.
			masterTemplateFile.OfficeDocument.CastTo<IApiDocument>().SetShapesVisibility(true);
		}
	}
}
