/*
 * Zips sample packages from the test data, composes a solution kernel with the file base and
 * content items modules plus the package type's modules, and loads the package through the loader
 * its file type calls for. Tests read the loaded settings, change them, save through Save, which
 * gives every content item an open recorder presentation before the file saver runs, and check the
 * changes in a second kernel on the same file. OpenMasterTemplate adds a CustomField master
 * property before loading, which the custom field settings depend on, as the test that leaves it
 * out shows.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Melrotra.Common.Compresssion;
using Melrotra.MasterTemplate;
using Melrotra.Office.Interface;
using Melrotra.PowerPointMasterTemplate;
using Melrotra.PowerPointMasterTemplate.CustomFieldsContainer;
using Melrotra.PowerPointMasterTemplate.InformationContainer;
using Melrotra.PowerPointMasterTemplate.TableOfContentsContainer;
using Melrotra.PowerPointMasterTemplate.WizardStepsContainer;
using Melrotra.PowerPointSmartContent;
using Melrotra.PowerPointSmartContent.SmartContentSettings;
using Melrotra.SmartObject;
using Melrotra.SmartObject.SmartObjectSettings;
using Melrotra.Solution;
using Melrotra.Solution.ContentConfiguration;
using Melrotra.Solution.ContentItems;
using Melrotra.Solution.ContentReader;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Solution.FileProperties;
using Melrotra.Solution.MasterPropertyContainer;
using Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader;
using Melrotra.Solution.Shortcut;
using Melrotra.Solution.ThemeDefinitionContainer;
using Melrotra.Solution.Word;
using Melrotra.Tests.Solution;
using Melrotra.WordMasterTemplate;
using Melrotra.WordMasterTemplate.PaperSettings;
using Ninject;
using Ninject.Modules;
using Xunit;

namespace Melrotra.Tests.Packages
{
    /// <summary>
    ///   Each package type in a kernel of its own with the solution loaded, as the starts will
    ///   compose them. PowerPoint's part is played by <see cref="PresentationRecorder" />.
    /// </summary>
    public class PackageTests
    {
        [Fact]
        public void TheSmartObjectLabelIsSavedAndLoadedAgain()
        {
            using (var solution = new TestSolution())
            {
                var package = Pack(solution, "SmartObject", "Logo.oso");
                using (var kernel = Open(solution, package, new SmartObjectModule()))
                {
                    var label = kernel.Get<ISmartObjectSettings>().Label;
                    Assert.Equal("Firmenlogo", label.TranslationItems.Single(item => item.Language.LCID == 1031).Value);
                    // No item has content, so the solution's default document language is chosen.
                    Assert.Equal(1031, kernel.Get<IContentItemsHolder>().ContentItems.Single(item => item.IsDefault && item.HasContent).Language.LCID);

                    // Only the German translation changes; the second kernel has to read it back
                    // from the package.
                    label.SetValue(new CultureInfo(1031), "Logo der Firma");
                    Save(kernel);
                }

                using (var kernel = Open(solution, package, new SmartObjectModule()))
                {
                    Assert.Equal("Logo der Firma", kernel.Get<ISmartObjectSettings>().Label.TranslationItems.Single(item => item.Language.LCID == 1031).Value);
                }
            }
        }

        [Fact]
        public void TheSmartContentInsertPositionIsSavedAndLoadedAgain()
        {
            using (var solution = new TestSolution())
            {
                var package = Pack(solution, "SmartContent", "Agenda.opct");
                using (var kernel = Open(solution, package, new FilePropertiesModule(), new PowerPointSmartContentModule()))
                {
                    var settings = kernel.Get<ISmartContentSettings>();
                    // End is the position the packed data loads with; Cursor replaces it.
                    Assert.Equal(InsertContentPosition.End, settings.InsertContentPosition);

                    settings.InsertContentPosition = InsertContentPosition.Cursor;
                    Save(kernel);
                }

                // The content chooser's readers, in a kernel of their own.
                using (var kernel = solution.CreateKernel(new ContentReaderModule(), new FilePropertiesModule(), new ShortcutModule()))
                {
                    // The shortcut reader is resolved before the smart content reader, whose
                    // result is read straight from the package file as the string Cursor.
                    kernel.Get<IShortcutContentFileReader>();
                    Assert.Equal("Cursor", kernel.Get<ISmartContentFileReader>().GetInsertContentPositionFromFile(package));
                }
            }
        }

        [Fact]
        public void TheMasterTemplateConfigurationAndPropertiesAreSavedAndLoadedAgain()
        {
            using (var solution = new TestSolution())
            {
                var package = Pack(solution, "MasterTemplate", "Report.optp");
                var template = new PresentationRecorder();
                using (var kernel = OpenMasterTemplate(solution, package))
                {
                    var items = kernel.Get<IContentItemsHolder>().ContentItems;
                    // Same row form as the editor test: English is default with content, and
                    // German links to 1033.
                    Assert.Equal(new[] { "1033 True True ", "1031 False False 1033" }, items.Select(item => string.Join(" ", item.Language.LCID, item.IsDefault, item.HasContent, item.LinkToLanguage)));
                    var fields = kernel.Get<ICustomFields>().CustomFieldsCollection;
                    // These labels are plain, without the field name the custom fields view model
                    // adds.
                    Assert.Equal(new[] { "Project True", "Client False" }, fields.Select(field => field.Label + " " + field.ShowCustomField));
                    var tableOfContents = kernel.Get<ITableOfContentsCollection>().TableOfContentsList.Single();
                    Assert.Equal(new[] { true, false }, new[] { tableOfContents.IsSelected, tableOfContents.IsExpanded });
                    var steps = kernel.Get<IWizardSteps>();
                    Assert.Equal(new[] { true, false, true }, new[] { steps.DocumentLanguage, steps.PersonalProfile, steps.AdditionalInformation });
                    Assert.Equal("Quarterly report", kernel.Get<IInformation>().DisplayName);

                    // Each of the four changes flips a value asserted above, so the reopened
                    // kernel shows each was saved: German's link is emptied, Client shown, the
                    // contents expanded and the profile step turned on.
                    items[1].LinkToLanguage = string.Empty;
                    fields[1].ShowCustomField = true;
                    tableOfContents.IsExpanded = true;
                    steps.PersonalProfile = true;
                    // The recorder is kept outside the kernel so what the saver handed the
                    // document can be checked after disposal.
                    kernel.Get<IMasterTemplateFile<IOfficeFile>>().OfficeDocument = template.Open();
                    Save(kernel);
                }

                // Handed maps a method name to what it received; SetMelrotraConfiguration got the
                // configuration XML, with the expanded flag.
                Assert.Contains("<IsExpanded>true</IsExpanded>", (string)template.Handed["SetMelrotraConfiguration"]);
                using (var kernel = OpenMasterTemplate(solution, package))
                {
                    Assert.Equal(string.Empty, kernel.Get<IContentItemsHolder>().ContentItems[1].LinkToLanguage);
                    Assert.True(kernel.Get<ICustomFields>().CustomFieldsCollection[1].ShowCustomField);
                    Assert.True(kernel.Get<ITableOfContentsCollection>().TableOfContentsList.Single().IsExpanded);
                    Assert.True(kernel.Get<IWizardSteps>().PersonalProfile);
                }
            }
        }

        /// <summary>
        ///   Without a CustomField master property nothing was loaded, so saving leaves the custom
        ///   field settings of the template as they were.
        /// </summary>
        [Fact]
        public void AMasterTemplateSavedWithoutCustomFieldMasterPropertyKeepsItsFieldSettings()
        {
            using (var solution = new TestSolution())
            {
                var package = Pack(solution, "MasterTemplate", "Report.optp");
                using (var kernel = Open(solution, package, new ThemeDefinitionModule(), new PowerPointMasterTemplateModule()))
                {
                    // Plain Open adds no CustomField master property, so no custom field settings
                    // load.
                    Assert.Empty(kernel.Get<ICustomFields>().CustomFieldsCollection);
                    kernel.Get<IMasterTemplateFile<IOfficeFile>>().OfficeDocument = new PresentationRecorder().Open();
                    Save(kernel);
                }

                using (var kernel = OpenMasterTemplate(solution, package))
                {
                    // OpenMasterTemplate adds the master property, and the packed values true and
                    // false are still there.
                    Assert.Equal(new[] { true, false }, kernel.Get<ICustomFields>().CustomFieldsCollection.Select(field => field.ShowCustomField));
                }
            }
        }

        /// <summary>
        ///   The configuration tag a content presentation gets names the package's configuration
        ///   root.
        /// </summary>
        [Fact]
        public void TheMasterTemplateKernelTagsContentPresentations()
        {
            using (var solution = new TestSolution())
            using (var kernel = OpenMasterTemplate(solution, Pack(solution, "MasterTemplate", "Report.optp")))
            {
                var presentation = new PresentationRecorder();

                kernel.Get<IContentConfigurationHandler>().SetConfigurationTag(presentation.Open());

                Assert.StartsWith("<MasterTemplateConfiguration>", (string)presentation.Handed["SetMelrotraSmartContentConfiguration"]);
            }
        }

        /// <summary>
        ///   A Word master template kernel shares one file under all its file interfaces; a new
        ///   config.xml gets the Word root, and the paper settings go through it.
        /// </summary>
        [Fact]
        public void TheWordKernelComposesAroundOneFile()
        {
            using (var solution = new TestSolution())
            using (var kernel = solution.CreateKernel(new MelrotraFileBaseModule(), new WordMasterTemplateModule()))
            {
                // No package is packed or loaded; the Word kernel is composed directly on the
                // solution kernel.
                var file = kernel.Get<IMasterTemplateFile<IOfficeFile>>();
                Assert.Same(file, kernel.Get<IConfigFile>());

                kernel.Get<IConfigurationFileLoader>().Load(file, solution.Folder);
                var paper = kernel.Get<IPaperConfiguration>();
                var setting = new PaperSetting { IdName = "Letter", PaperSize = PaperSize.Letter, Orientation = Orientation.Landscape };
                // OutputSettings is filled by a collection initializer, which adds to the list the
                // new profile already has.
                setting.OutputProfiles.Add(new OutputProfile { Id = "Print", OutputSettings = { new OutputSetting { Name = "Tray", Type = "Printer", Source = "2" } } });
                paper.PaperSettings.Add(setting);
                kernel.Get<IPaperConfigurationSaver>().Save();
                // After save and load the collection holds one setting, so loading does not add to
                // the one added before saving; orientation and tray source come back.
                kernel.Get<IPaperConfigurationLoader>().Load();

                Assert.Equal("WordMasterTemplateConfiguration", file.ConfigFile.Root.Name.LocalName);
                // The file's own root element name agrees with the root the saved config.xml got.
                Assert.Equal(file.ConfigFile.Root.Name.LocalName, ((WordMasterTemplateFile)file).ConfigurationFileRootElementName);
                var loaded = paper.PaperSettings.Single();
                Assert.Equal(Orientation.Landscape, loaded.Orientation);
                Assert.Equal("2", loaded.OutputProfiles.Single().OutputSettings.Single().Source);
            }
        }

        /// <summary>
        /// A fresh solution kernel supplies the compressor that zips the named test data folder
        /// into the package in the solution folder, whose path is returned.
        /// </summary>
        internal static string Pack(TestSolution solution, string data, string name)
        {
            var package = Path.Combine(solution.Folder, name);
            using (var kernel = solution.CreateKernel())
            {
                kernel.Get<IZipFileCompressor>().Compress(TestSolution.Data("Packages", data), package);
            }

            return package;
        }

        private static IKernel Open(TestSolution solution, string package, params INinjectModule[] packageModules)
        {
            var kernel = Compose(solution, packageModules);
            Load(kernel, package);
            return kernel;
        }

        /// <summary>
        ///   The master properties come from Jet: here the test gives the solution's custom fields
        ///   data item its master property, as the master property loader would.
        /// </summary>
        internal static IKernel OpenMasterTemplate(TestSolution solution, string package)
        {
            // Theme definitions and content configuration join the PowerPoint master template
            // module here, unlike plain Open.
            var kernel = Compose(solution, new ThemeDefinitionModule(), new ContentConfigurationModule(), new PowerPointMasterTemplateModule());
            // Data item 9 serves as the custom fields item; its field definition loader fills the
            // master property MP1, which is registered before Load, since the custom field
            // settings load only with it.
            var customFields = kernel.Get<IDataItemHandler>().GetDataItemById("9");
            var masterProperty = new MasterProperty("MP1", "CustomField");
            kernel.Get<IFieldDefinitionLoaderFactory>().GetFieldDefinitonLoader(customFields).Load(masterProperty, customFields);
            kernel.Get<IMasterProperties>().Add(masterProperty);
            Load(kernel, package);
            return kernel;
        }

        /// <summary>
        ///   The solution kernel with the package modules, the solution loaded.
        /// </summary>
        private static IKernel Compose(TestSolution solution, params INinjectModule[] packageModules)
        {
            // The file base and content items modules come first, then the package's modules.
            var kernel = solution.CreateKernel(new INinjectModule[] { new MelrotraFileBaseModule(), new ContentItemsModule() }.Concat(packageModules).ToArray());
            // The solution is loaded into the kernel before any package is opened.
            TestSolution.Load(kernel);
            return kernel;
        }

        private static void Load(IKernel kernel, string package)
        {
            // The file object bound as IContentItemsHolder is the package's file; its path is set
            // first, and its concrete type picks the loader: smart object, smart content, or else
            // master template.
            var file = kernel.Get<IContentItemsHolder>();
            file.FilePath = package;
            if (file is ISmartObjectFile smartObject)
            {
                kernel.Get<ISmartObjectLoader>().Load(smartObject);
            }
            else if (file is IPowerPointSmartContentFile smartContent)
            {
                kernel.Get<IPowerPointSmartContentLoader>().Load(smartContent);
            }
            else
            {
                kernel.Get<IMasterTemplateLoader>().Load(kernel.Get<IMasterTemplateFile<IOfficeFile>>());
            }
        }

        /// <summary>
        ///   The content presentations are open, as in the editor, so the savers find them.
        /// </summary>
        internal static void Save(IKernel kernel)
        {
            foreach (var item in kernel.Get<IContentItemsHolder>().ContentItems)
            {
                // Each item gets a newly opened recorder presentation, replacing whatever document
                // it had.
                item.OfficeDocument = new PresentationRecorder().Open();
            }

            kernel.Get<IMelrotraFileSaver>().Save();
        }
    }
}
