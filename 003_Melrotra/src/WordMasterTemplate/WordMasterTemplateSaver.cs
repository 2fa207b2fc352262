/*
 * Saves a Word master template by queuing seven tasks on the task scheduler and executing them.
 * The margin, picture, paper and data endpoint mapping configurations are saved first, then the
 * template document, then the config file. Last, the temporary folder is compressed back to the
 * file's path. ConfigurationSaver only edits the in-memory config XML, so its task must come
 * before the config file is saved, and compression comes after every other step.
 */
using Melrotra.Common;
using Melrotra.Common.Compresssion;
using Melrotra.Localization.Engine;
using Melrotra.MasterTemplate;
using Melrotra.Solution;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;
using Melrotra.Solution.Word.Api;
using Melrotra.Solution.WordMasterTemplate.Pictures;
using Melrotra.WordMasterTemplate.PaperSettings;
using Melrotra.WordMasterTemplate.WordMargins;

namespace Melrotra.WordMasterTemplate
{
	public class WordMasterTemplateSaver : IMelrotraFileSaver
	{
		/// <summary>
		/// Resolved from the module's singleton file binding, so every saver instance works on the
		/// same file object.
		/// </summary>
		private readonly IMasterTemplateFile<IApiDocument> wordMasterTemplateFile;
		private readonly IZipFileCompressor zipFileCompressor;
		private readonly ITaskScheduler taskScheduler;
		private readonly ILocalizationDictionary localizationDictionary;
		private readonly IConfigurationSaver wordMasterTemplateConfigurationSaver;
		private readonly IPictureConfigurationSaver pictureConfigurationSaver;
		private readonly IPaperConfigurationSaver paperConfigurationSaver;
		private readonly IDataEndpointMappingSaver dataEndpointMappingSaver;
		private readonly IWordTemplateDocumentSaver wordTemplateDocumentSaver;
		private readonly IWordConfigurationFileSaver wordConfigurationFileSaver;

		public WordMasterTemplateSaver(
			IMasterTemplateFile<IApiDocument> wordMasterTemplateFile,
			IConfigurationSaver wordMasterTemplateConfigurationSaver,
			IPictureConfigurationSaver pictureConfigurationSaver,
			IPaperConfigurationSaver paperConfigurationSaver,
			IZipFileCompressor zipFileCompressor,
			ITaskScheduler taskScheduler,
			ILocalizationDictionary localizationDictionary,
			IDataEndpointMappingSaver dataEndpointMappingSaver, 
			IWordTemplateDocumentSaver wordTemplateDocumentSaver,
			IWordConfigurationFileSaver wordConfigurationFileSaver)
		{
			this.wordMasterTemplateFile = wordMasterTemplateFile;
			this.wordMasterTemplateConfigurationSaver = wordMasterTemplateConfigurationSaver;
			this.pictureConfigurationSaver = pictureConfigurationSaver;
			this.paperConfigurationSaver = paperConfigurationSaver;
			this.zipFileCompressor = zipFileCompressor;
			this.taskScheduler = taskScheduler;
			this.localizationDictionary = localizationDictionary;
			this.dataEndpointMappingSaver = dataEndpointMappingSaver;
			this.wordTemplateDocumentSaver = wordTemplateDocumentSaver;
			this.wordConfigurationFileSaver = wordConfigurationFileSaver;
		}

		public virtual void Save()
		{
			// Each caption is looked up by key, with a fallback key and an English default.
			var saveConfigurationTask =
				new Task(
					() =>
						{
							this.wordMasterTemplateConfigurationSaver.Save();
						},
					this.localizationDictionary.GetLocalizedObject<string>(
						"WordMasterTemplateSaver.SavingConfiguration", "SavingConfiguration", "Saving configuration"),
					"/melrotra.Solution;component/Components/WordMargins/Images/layoutset_default_32.png");

			var savePictureConfigurationTask =
				new Task(
					() =>
						{
							this.pictureConfigurationSaver.Save();
						},
					this.localizationDictionary.GetLocalizedObject<string>(
						"WordMasterTemplateSaver.SavingPictureConfiguration", "SavingPictureConfiguration", "Saving picture configuration"),
					"/melrotra.Solution;component/Components/PictureConfiguration/Images/pictures_default_32.png");

			var savePaperConfigurationTask =
				new Task(
					() =>
						{
							this.paperConfigurationSaver.Save();
						},
					this.localizationDictionary.GetLocalizedObject<string>(
						"WordMasterTemplateSaver.SavingPaperConfiguration", "SavingPaperConfiguration", "Saving paper configuration"),
					"/melrotra.Solution;component/Components/PaperConfiguration/Images/paper_default_32.png");

			var saveDataEndpointMappingTask =
				new Task(
					() =>
					{
						this.dataEndpointMappingSaver.Save();
					},
					this.localizationDictionary.GetLocalizedObject<string>(
						"WordMasterTemplateSaver.SavingDataEndpointMapping", "SavingDataEndpointMapping", "Saving data end point mapping"),
					"/melrotra.Solution;component/Components/DataEndpointMapping/Images/mapping_default_32.png");

			var saveTemplateTask =
				new Task(
					() =>
						{
							// The template document is saved after all the configuration savers
							// have run.
							this.wordTemplateDocumentSaver.SaveTemplate(this.wordMasterTemplateFile);
						},
					this.localizationDictionary.GetLocalizedObject<string>(
						"WordMasterTemplateSaver.SavingConfigurationToTemplate","SavingConfigurationToTemplate", "Saving configuration to template"),
					"/melrotra.Solution;component/Components/WordMargins/Images/layoutset_default_32.png");

			Task saveConfigFileTask = new Task(() =>
			{
				// Runs after saveConfigurationTask, whose changes exist only in the in-memory XML
				// until this point.
				this.wordConfigurationFileSaver.SaveConfigurationFile(this.wordMasterTemplateFile);
			},
				this.localizationDictionary.GetLocalizedObject<string>("WordMasterTemplateSaver.SavingConfigurationFile", "SavingConfigurationFile", "Saving configuration file"),
				"/melrotra.Solution;component/Components/WordMasterTemplate/Images/word_default_32.png");

			var compressWordMasterTemplateTask =
				new Task(
					() =>
						{
							// Reverses the loader's extraction by packing the temp folder into
							// FilePath, the path the archive was extracted from.
							this.zipFileCompressor.Compress(this.wordMasterTemplateFile.TempFolderPath, this.wordMasterTemplateFile.FilePath);
						},
					this.localizationDictionary.GetLocalizedObject<string>(
						"WordMasterTemplateSaver.SavingWordMasterTemplate","SavingWordMasterTemplate","Saving word Master-Template"),
					"/melrotra.Solution;component/Components/WordMasterTemplate/Images/word_default_32.png");

			// The tasks are queued in the save order described above; queuing compression earlier
			// would pack the folder before the later steps had run.
			this.taskScheduler.AddTask(saveConfigurationTask);
			this.taskScheduler.AddTask(savePictureConfigurationTask);
			this.taskScheduler.AddTask(savePaperConfigurationTask);
			this.taskScheduler.AddTask(saveDataEndpointMappingTask);
			this.taskScheduler.AddTask(saveTemplateTask);
			this.taskScheduler.AddTask(saveConfigFileTask);
			this.taskScheduler.AddTask(compressWordMasterTemplateTask);
			// Execute is called once, after all seven tasks are queued.
			this.taskScheduler.Execute();
		}
	}
}
