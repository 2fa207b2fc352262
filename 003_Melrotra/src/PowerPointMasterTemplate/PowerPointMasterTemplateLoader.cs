/*
 * Opens a PowerPoint master template by extracting its archive into a temporary working folder and
 * then filling the solution's containers from the extracted files. Load builds nine tasks, each
 * pairing an action with a localized label and an image path, queues them in a fixed order and
 * runs them through the task scheduler. Extraction sets the file's TempFolderPath, which the
 * properties and content steps then read. The container loaders are called without arguments, so
 * what they need must come from shared objects that earlier steps filled. LoadTemplate is a
 * separate step that opens the extracted presentation in PowerPoint.
 */
using System.Xml.Linq;
using Ninject;
using Melrotra.Common;
using Melrotra.Common.Compresssion;
using Melrotra.Localization.Engine;
using Melrotra.MasterTemplate;
using Melrotra.Office.Facade;
using Melrotra.Office.Interface;
using Melrotra.PowerPointMasterTemplate.CustomFieldsContainer;
using Melrotra.PowerPointMasterTemplate.InformationContainer;
using Melrotra.PowerPointMasterTemplate.TableOfContentsContainer;
using Melrotra.PowerPointMasterTemplate.WizardStepsContainer;
using Melrotra.Solution;
using Melrotra.Solution.ContentItems;
using Melrotra.Solution.ThemeDefinitionContainer;

namespace Melrotra.PowerPointMasterTemplate
{
    public class PowerPointMasterTemplateLoader : IMasterTemplateLoader
    {
        /// <summary>
        /// Name of the presentation inside the extracted archive that LoadTemplate opens; it is
        /// looked up directly in the root of the temporary folder.
        /// </summary>
        private const string TemplateFileName = "Templ.pot";

        private readonly IOfficeFacade powerPointFacade;
        private readonly ITaskScheduler taskScheduler;
        private readonly IZipFileExtractor zipFileExtractor;
        private readonly ITableOfContentsCollectionLoader tableOfContentsCollectionLoader;
        private readonly IThemeDefinitionLoader themeDefinitionLoader;
        private readonly IWizardStepsLoader wizardStepsLoader;
        private readonly ICustomFieldsLoader customFieldsLoader;
        private readonly IInformationLoader informationLoader;
        private readonly IContentItemsLoader contentItemsLoader;
        private readonly IConfigurationFileLoader configurationFileLoader;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly ILocalizationDictionary localizationDictionary;

        /// <summary>
        /// The PowerPoint facade is requested by the name OfficePowerPointFacade, so a binding with
        /// exactly that name must exist for this loader to be created.
        /// </summary>
        public PowerPointMasterTemplateLoader(
            [Named("OfficePowerPointFacade")] IOfficeFacade powerPointFacade,
            ITaskScheduler taskScheduler, IZipFileExtractor zipFileExtractor, ILocalizationDictionary localizationDictionary,
            ITableOfContentsCollectionLoader tableOfContentsCollectionLoader,
            IThemeDefinitionLoader themeDefinitionLoader, IWizardStepsLoader wizardStepsLoader,
            ICustomFieldsLoader customFieldsLoader, IInformationLoader informationLoader,
            IContentItemsLoader contentItemsLoader,
            IConfigurationFileLoader configurationFileLoader, IFileSystemHandler fileSystemHandler,
            IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler)
        {
            this.powerPointFacade = powerPointFacade;
            this.taskScheduler = taskScheduler;
            this.zipFileExtractor = zipFileExtractor;
            this.tableOfContentsCollectionLoader = tableOfContentsCollectionLoader;
            this.themeDefinitionLoader = themeDefinitionLoader;
            this.wizardStepsLoader = wizardStepsLoader;
            this.customFieldsLoader = customFieldsLoader;
            this.informationLoader = informationLoader;
            this.contentItemsLoader = contentItemsLoader;
            this.configurationFileLoader = configurationFileLoader;
            this.fileSystemHandler = fileSystemHandler;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.localizationDictionary = localizationDictionary;
        }

        public void Load(IMasterTemplateFile<IOfficeFile> masterTemplateFile)
        {
            // One working path is fetched up front and captured by the tasks below, so extraction
            // and configuration loading refer to the same folder.
            string tempPath = fileSystemHandler.GetTemporaryWorkingPath();

            // The typed file is needed for creating the content folder and for content loading,
            // both of which take the PowerPoint-specific type.
            PowerPointMasterTemplateFile powerPointMasterTemplateFile = masterTemplateFile.CastTo<PowerPointMasterTemplateFile>();

            // Each Task is only constructed here; nothing runs until the scheduler executes it.
            // The other two arguments give the step a localized label and an image resource path.
            Task uncompressMasterTemplateFile = new Task(
                () =>
                    {
                        UncompressMasterTemplateFile(masterTemplateFile, tempPath, powerPointMasterTemplateFile);
                    },
                    localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.OpeningTemplate", "OpeningTemplate", "Opening template"),
                    "/melrotra.Solution;component/Components/PowerPointMasterTemplate/Images/powerPoint_default_32.png");
         
            // Receives tempPath directly rather than reading TempFolderPath, but still depends on
            // extraction having put the files there first.
            Task loadConfigurationFile = new Task(
                () =>
                    {
                        configurationFileLoader.Load(masterTemplateFile, tempPath);
                    },
                    localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.LoadingConfigurationFile", "LoadingConfigurationFile", "Loading configuration file"),
                    "/melrotra.Solution;component/Components/PowerPointMasterTemplate/Images/powerPoint_default_32.png");

            // Reads TempFolderPath from the master template file, which only the extraction task
            // sets, so this task must come after extraction.
            Task loadPropertiesFile = new Task(
                () =>
                {
                    LoadPropertiesFile(masterTemplateFile);
                },
                    localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.LoadingPropertiesFile", "LoadingPropertiesFile", "Loading properties file"),
                    "/melrotra.Solution;component/Components/PowerPointMasterTemplate/Images/powerPoint_default_32.png");

            Task loadTablesOfContents = new Task(
                () =>
                {
                    tableOfContentsCollectionLoader.Load();
                },
                    localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.LoadingTablesOfContents", "LoadingTablesOfContents", "Loading tables of contents"),
                    "/melrotra.Solution;component/Components/TableOfContents/Images/tableofcontents_default_32.png");

            Task loadThemeDefinition = new Task(
                () =>
                {
                    themeDefinitionLoader.Load();
                },
                    localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.LoadingThemeDefinition", "LoadingThemeDefinition", "Loading theme definition"),
                    "/melrotra.Solution;component/Components/ThemeDefinition/Images/themedefinition_default_32.png");

            Task loadWizardSteps = new Task(
                () =>
                {
                    wizardStepsLoader.Load();
                },
                localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.LoadingWizardSteps", "LoadingWizardSteps", "Loading wizard steps"),
                "/melrotra.Solution;component/Components/WizardSteps/Images/wizardsteps_default_32.png");

            Task loadCustomFields = new Task(
                () =>
                {
                    customFieldsLoader.Load();
                },
                localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.LoadingCustomFields", "LoadingCustomFields", "Loading custom fields"),
                "/melrotra.Solution;component/Components/CustomFields/Images/customfields_default_32.png");

            Task loadInformation = new Task(
                () =>
                {
                    informationLoader.Load();
                },
                localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.LoadingInformation", "LoadingInformation", "Loading information"),
                "/melrotra.Solution;component/Components/Information/Images/information_default_32.png");

            // Queued last, after extraction has created the Content subfolder under the working
            // folder.
            Task loadContent = new Task(() =>
                                            {
                                                LoadContentItemHolder(powerPointMasterTemplateFile);
                                            },
                                        localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateLoader.OpeningContent", "OpeningContent", "Opening content"),
                                        "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Tasks are queued in the order the data flow needs: extraction, configuration,
            // properties, the container loaders, then content. Moving the properties or content
            // task ahead of extraction would leave TempFolderPath unset when those tasks combine
            // paths.
            taskScheduler.AddTask(uncompressMasterTemplateFile);
            taskScheduler.AddTask(loadConfigurationFile);
            taskScheduler.AddTask(loadPropertiesFile);
            taskScheduler.AddTask(loadTablesOfContents);
            taskScheduler.AddTask(loadThemeDefinition);
            taskScheduler.AddTask(loadWizardSteps);
            taskScheduler.AddTask(loadCustomFields);
            taskScheduler.AddTask(loadInformation);
            taskScheduler.AddTask(loadContent);
            taskScheduler.Execute();
        }

        /// <summary>
        /// Opens Templ.pot from the extracted folder in PowerPoint and attaches it as the file's
        /// OfficeDocument. It depends on TempFolderPath, so it works only after Load's extraction
        /// step has run.
        /// </summary>
        public void LoadTemplate(IMasterTemplateFile<IOfficeFile> masterTemplateFile)
        {
            IOfficeFile officeTemplateFile = powerPointFacade.GetApplication().OpenFile(fileSystemHandler.PathCombine(masterTemplateFile.TempFolderPath, TemplateFileName));
            masterTemplateFile.OfficeDocument = officeTemplateFile;
        }

        /// <summary>
        /// Sets TempFolderPath before extracting so every later step reads the same folder. It then
        /// unpacks the archive at FilePath into that folder and makes sure a Content subfolder
        /// exists even when the archive has none.
        /// </summary>
        private void UncompressMasterTemplateFile(IMasterTemplateFile<IOfficeFile> masterTemplateFile, string tempPath,
                                                  PowerPointMasterTemplateFile powerPointMasterTemplateFile)
        {
            masterTemplateFile.TempFolderPath = tempPath;
            zipFileExtractor.ExtractFileToDestinationDirectory(masterTemplateFile.FilePath, tempPath);
            fileSystemHandler.DirectoryCreateIfNotExists(fileSystemHandler.PathCombine(powerPointMasterTemplateFile.TempFolderPath, "Content"));
        }

        private void LoadContentItemHolder(PowerPointMasterTemplateFile powerPointMasterTemplateFile)
        {
            contentItemsLoader.Load(powerPointMasterTemplateFile);
            contentItemsLoader.InitializeNewContent(powerPointMasterTemplateFile);
        }

        /// <summary>
        /// Ensures a properties file exists in the extracted folder and loads it onto the master
        /// template file. A template without one first gets a default document written to disk.
        /// </summary>
        private void LoadPropertiesFile(IMasterTemplateFile<IOfficeFile> masterTemplateFile)
        {
            // The standard XML Schema instance namespace, needed for the xsi prefix and for the
            // noNamespaceSchemaLocation attribute on the default root.
            XNamespace schemaInstanceNameSpace = "http://www.w3.org/2001/XMLSchema-instance";

            string propertiesFilePath = fileSystemHandler.PathCombine(masterTemplateFile.TempFolderPath,
                                                                      masterTemplateFile.PropertiesFileName);

            if (!fileSystemHandler.FileExists(propertiesFilePath))
            {
                // The default root is named by PropertiesFileRootElementName, the same name
                // InformationLoader and InformationSaver look for, so they find it. It is marked
                // as schema version 1.
                XElement propertiesFile = new XElement(masterTemplateFile.PropertiesFileRootElementName,
                    new XAttribute(XNamespace.Xmlns + "xsi", schemaInstanceNameSpace),
                    new XAttribute(schemaInstanceNameSpace + "noNamespaceSchemaLocation", "OptpProps_1.xsd"),
                    new XAttribute("SchemaVersion", "1"));
                // The default children carry empty-string attributes for the link and publishing
                // data instead of leaving those attributes out, and WizardSteps starts with no
                // children.
                propertiesFile.Add(new XElement("LinkedProject", new XAttribute("ID", string.Empty)));
                propertiesFile.Add(new XElement("Published", new XAttribute("By", string.Empty), new XAttribute("Date", string.Empty)));
                propertiesFile.Add(new XElement("View", new XAttribute("Type", "0"), new XAttribute("ZoomToFit", "-1"), new XAttribute("Zoom", "100")));
                propertiesFile.Add(new XElement("WizardSteps"));

                // Saving before the load below keeps a single path: for a new or an existing file
                // alike, PropertiesFile is the document read back from propertiesFilePath.
                XDocument savePropertiesFile = new XDocument(propertiesFile);
                xmlDocumentFromFileSystemHandler.Save(savePropertiesFile, propertiesFilePath);
            }
            masterTemplateFile.PropertiesFile = xmlDocumentFromFileSystemHandler.Load(propertiesFilePath);
        }
    }
}
