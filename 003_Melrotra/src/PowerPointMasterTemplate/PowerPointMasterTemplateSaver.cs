/*
 * Saves a PowerPoint master template by building ten tasks, queuing them on the injected task
 * scheduler and then running it. Each task carries a localized caption and an image resource path.
 * The first six hand off to the component savers for tables of contents, themes, wizard steps,
 * custom fields, information and content items. The next three write the configuration XML into
 * the Office document and write the config and properties XML files into the template's temp
 * folder. The last zips that temp folder into the template file, so it depends on the earlier
 * steps having filled the folder.
 */
using Melrotra.Common;
using Melrotra.Common.Compresssion;
using Melrotra.Localization.Engine;
using Melrotra.MasterTemplate;
using Melrotra.Office.Interface;
using Melrotra.PowerPointMasterTemplate.TableOfContentsContainer;
using Melrotra.PowerPointMasterTemplate.WizardStepsContainer;
using Melrotra.Solution;
using Melrotra.Solution.ContentItems;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Solution.ThemeDefinitionContainer;
using Melrotra.PowerPointMasterTemplate.CustomFieldsContainer;
using Melrotra.PowerPointMasterTemplate.InformationContainer;

namespace Melrotra.PowerPointMasterTemplate
{
    public class PowerPointMasterTemplateSaver: IMelrotraFileSaver
    {
        #region Private Fields

        /// <summary>
        /// The template being saved. Its ConfigFile, PropertiesFile, TempFolderPath, FilePath and
        /// OfficeDocument feed the save steps, and SaveConfigurationToTemplate may replace
        /// OfficeDocument and then reset it to null.
        /// </summary>
        private readonly IMasterTemplateFile<IPresentation> powerPointMasterTemplate;

        /// <summary>
        /// Collects the tasks built in Save and runs them when Execute is called, so nothing is
        /// written while the tasks are only being created.
        /// </summary>
        private readonly ITaskScheduler taskScheduler;

        /// <summary>
        /// Used only by the final task, which packs the temp folder into the file at FilePath.
        /// </summary>
        private readonly IZipFileCompressor zipFileCompressor;

        /// <summary>
        /// Supplies each task caption. Each call passes a lookup key, a short name and an English
        /// text.
        /// </summary>
        private readonly ILocalizationDictionary localizationDictionary;

        private readonly ITableOfContentsCollectionSaver tableOfContentsCollectionSaver;

        private readonly IThemeDefinitionSaver themeDefinitionSaver;

        private readonly IWizardStepsSaver wizardStepsSaver;

        private readonly ICustomFieldsSaver customFieldsSaver;

        private readonly IInformationSaver informationSaver;

        private readonly IContentItemsSaver contentItemsSaver;

        /// <summary>
        /// Opens the template document in SaveConfigurationToTemplate when no valid document is
        /// currently held.
        /// </summary>
        private readonly IMasterTemplateLoader masterTemplateLoader;

        /// <summary>
        /// Writes an XML document to a given path. Both the config file and the properties file go
        /// through it.
        /// </summary>
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;

        /// <summary>
        /// Used only to join the temp folder path with the config file name.
        /// </summary>
        private readonly IFileSystemHandler fileSystemHandler;

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the collaborators and checks none of them, so a null argument shows up only
        /// when the step that uses it runs.
        /// </summary>
        public PowerPointMasterTemplateSaver(
            IMasterTemplateFile<IPresentation> powerPointMasterTemplate,
            ITaskScheduler taskScheduler,
            IZipFileCompressor zipFileCompressor,
            ILocalizationDictionary localizationDictionary,
            ITableOfContentsCollectionSaver tableOfContentsCollectionSaver,
            IThemeDefinitionSaver themeDefinitionSaver,
            IWizardStepsSaver wizardStepsSaver,
            ICustomFieldsSaver customFieldsSaver,
            IInformationSaver informationSaver,
            IContentItemsSaver contentItemsSaver,
            IMasterTemplateLoader masterTemplateLoader,
            IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler,
            IFileSystemHandler fileSystemHandler)
        {
            this.powerPointMasterTemplate = powerPointMasterTemplate;
            this.taskScheduler = taskScheduler;
            this.zipFileCompressor = zipFileCompressor;
            this.localizationDictionary = localizationDictionary;
            this.tableOfContentsCollectionSaver = tableOfContentsCollectionSaver;
            this.themeDefinitionSaver = themeDefinitionSaver;
            this.wizardStepsSaver = wizardStepsSaver;
            this.customFieldsSaver = customFieldsSaver;
            this.informationSaver = informationSaver;
            this.contentItemsSaver = contentItemsSaver;
            this.masterTemplateLoader = masterTemplateLoader;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.fileSystemHandler = fileSystemHandler;
        }

        #endregion

        #region IMelrotraFileSaver

        /// <summary>
        /// Builds every task first, queues them all and then runs the scheduler. Calling Save again
        /// builds and queues a new set of ten tasks.
        /// </summary>
        public void Save()
        {
            // create tasks

            var savingTablesOfContentsTask = new Task
                (() =>
                     {
                         // Each component saver writes its own part. The table of contents saver,
                         // for example, rewrites the TableOfContentsCollection element of the
                         // configuration XML it is given.
                         tableOfContentsCollectionSaver.Save();
                     },
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingTablesOfContents",
                      "SavingTablesOfContents", "Saving tables of contents"),
                 @"/melrotra.Solution;component/Components/TableOfContents/Images/tableofcontents_default_32.png");

            var savingThemesTask = new Task
                (() =>
                     {
                         themeDefinitionSaver.Save();
                     },
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingThemes",
                      "SavingThemes", "Saving themes"),
                 @"/melrotra.Solution;component/Components/ThemeDefinition/Images/themedefinition_default_32.png");

            var savingWizardStepsTask = new Task
                (() =>
                     {
                         wizardStepsSaver.Save();
                     },
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingWizardSteps",
                      "SavingWizardSteps", "Saving wizard steps"),
                 @"/melrotra.Solution;component/Components/WizardSteps/Images/wizardsteps_default_32.png");

            var savingCustomFieldsTask = new Task
                (() =>
                    {
                        customFieldsSaver.Save();
                    },
                localizationDictionary.GetLocalizedObject<string>
                    ("PowerPointMasterTemplateSaver.SavingCustomFields",
                    "SavingCustomFields", "Saving custom fields"),
                @"/melrotra.Solution;component/Components/CustomFields/Images/customfields_default_32.png");

            var savingInformationTask = new Task
                (() =>
                     {
                         informationSaver.Save();
                     },
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingInformation",
                      "SavingInformation", "Saving information"),
                 @"/melrotra.Solution;component/Components/Information/Images/information_default_32.png");

            var savingContentItemsTask = new Task
                (() =>
                     {
                         contentItemsSaver.Save();
                     },
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingContent",
                      "SavingContent", "Saving content"),
                 @"/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Takes the method group directly rather than a lambda. It shares its caption key and
            // icon with saveConfigFileTask, so both steps show the same text.
            var savingConfigurationToTemplateTask = new Task
                (SaveConfigurationToTemplate,
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingConfiguration",
                      "SavingConfiguration", "Saving configuration"),
                 @"/melrotra.Solution;component/Components/PowerPointMasterTemplate/Images/powerPoint_default_32.png");

            // Writes the template's ConfigFile as config.xml into TempFolderPath, where the
            // compression step picks it up.
            var saveConfigFileTask = new Task
                (() =>
                     {
                         SaveConfigFile(powerPointMasterTemplate);
                     },
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingConfiguration",
                      "SavingConfiguration", "Saving configuration"),
                 @"/melrotra.Solution;component/Components/PowerPointMasterTemplate/Images/powerPoint_default_32.png");

            // Writes the PropertiesFile into TempFolderPath under the template's own
            // PropertiesFileName.
            var savePropertiesFileTask = new Task
                (() =>
                     {
                         SavePropertiesFile(powerPointMasterTemplate);
                     },
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingPropertiesFile",
                      "SavingPropertiesFile", "Saving properties file"),
                 @"/melrotra.Solution;component/Components/PowerPointMasterTemplate/Images/powerPoint_default_32.png");

            // Compresses the whole TempFolderPath into FilePath. Anything written to the temp
            // folder after this task runs is not in the saved template.
            var createAndSavePowerPointMasterTemplateTask = new Task
                (() =>
                     {
                         zipFileCompressor.Compress(powerPointMasterTemplate.TempFolderPath,
                                                    powerPointMasterTemplate.FilePath);
                     },
                 localizationDictionary.GetLocalizedObject<string>
                     ("PowerPointMasterTemplateSaver.SavingPowerPointMasterTemplate",
                      "SavingPowerPointMasterTemplate", "Saving PowerPoint Master-Template"),
                 @"/melrotra.Solution;component/Components/PowerPointMasterTemplate/Images/powerPoint_default_32.png");

            // add tasks to task scheduler
            taskScheduler.AddTask(savingTablesOfContentsTask);
            // Tasks are queued in the order they were created, with compression added last, after
            // the two tasks that write into the temp folder.
            taskScheduler.AddTask(savingThemesTask);
            taskScheduler.AddTask(savingWizardStepsTask);
            taskScheduler.AddTask(savingCustomFieldsTask);
            taskScheduler.AddTask(savingInformationTask);
            taskScheduler.AddTask(savingContentItemsTask);
            taskScheduler.AddTask(savingConfigurationToTemplateTask);
            taskScheduler.AddTask(saveConfigFileTask);
            taskScheduler.AddTask(savePropertiesFileTask);
            taskScheduler.AddTask(createAndSavePowerPointMasterTemplateTask);

            // execute task scheduler
            taskScheduler.Execute();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Stores the current configuration inside the presentation and saves it. If no usable
        /// document is open, it loads one just for this step and closes it again afterwards.
        /// </summary>
        private void SaveConfigurationToTemplate()
        {
            // Records whether this method opened the document itself. Only a document opened here
            // is closed at the end, so a document that was already open stays open.
            var openInvisible = false;
            if (powerPointMasterTemplate.OfficeDocument == null
                || !powerPointMasterTemplate.OfficeDocument.IsValid)
            {
                // The loader is expected to set OfficeDocument, which the lines below use. The
                // cast matches the loader's parameter type.
                masterTemplateLoader.LoadTemplate(powerPointMasterTemplate.CastTo<IMasterTemplateFile<IOfficeFile>>());
                openInvisible = true;
            }
            // The whole configuration XML is turned into a string with ToString and stored in the
            // document.
            powerPointMasterTemplate.OfficeDocument.SetMelrotraConfiguration(powerPointMasterTemplate.ConfigFile.ToString());
            powerPointMasterTemplate.OfficeDocument.Save();

            if (openInvisible)
            {
                // The document was already saved two lines above, so it is closed without a second
                // save.
                powerPointMasterTemplate.OfficeDocument.CloseWithoutSave();
                powerPointMasterTemplate.OfficeDocument.Dispose();
                // Resetting to null makes the next call see no document and load it again, rather
                // than reuse a disposed one.
                powerPointMasterTemplate.OfficeDocument = null;
            }
        }

        /// <summary>
        /// Builds TempFolderPath plus config.xml and writes ConfigFile there. For example, a temp
        /// folder "T" gives a file named config.xml inside "T".
        /// </summary>
        private void SaveConfigFile(IMasterTemplateFile<IPresentation> masterTemplateFile)
        {
            var configFilePath = fileSystemHandler.PathCombine
                (masterTemplateFile.TempFolderPath, "config.xml");
            xmlDocumentFromFileSystemHandler.Save(masterTemplateFile.ConfigFile, configFilePath);
        }

        /// <summary>
        /// The file name comes from PropertiesFileName, so the file lands in the same temp folder
        /// as config.xml and is included when the folder is zipped.
        /// </summary>
        private void SavePropertiesFile(IMasterTemplateFile<IPresentation> masterTemplateFile)
        {
            var propertiesFilePath = System.IO.Path.Combine(masterTemplateFile.TempFolderPath, 
                                                            masterTemplateFile.PropertiesFileName);
            xmlDocumentFromFileSystemHandler.Save(masterTemplateFile.PropertiesFile, propertiesFilePath);
        }

        #endregion
    }
}
