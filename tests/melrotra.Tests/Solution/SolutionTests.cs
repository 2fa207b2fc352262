/*
 * Checks the solution containers against the test solution's files. Each test builds a kernel with
 * TestSolution.CreateKernel and loads through TestSolution.Load, which returns the tree whose
 * settings are checked. The first test reads a value from each container, changes them, saves
 * through ISolutionHandler and reloads with a fresh kernel to see the changes kept. The others
 * cover a second load into the same kernel, a file with the wrong root, licensing, validators and
 * a connector search. Tab and Controls read a product ribbon's single tab and the single command
 * container on it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Melrotra.Common.License;
using Melrotra.Connectors;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Solution;
using Melrotra.Solution.ApplicationBranding;
using Melrotra.Solution.ConnectorConfigurationContainer;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Solution.LanguageContainer;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;
using Melrotra.Solution.OutputManagementContainer;
using Melrotra.Solution.RootConnectorContainer;
using Melrotra.Solution.SolutionSettingsContainer;
using Melrotra.Solution.ThemeDefinitionContainer;
using Melrotra.Solution.TranslationContainer;
using Melrotra.Solution.UserManagementContainer;
using Melrotra.Validation;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Solution
{
    public class SolutionTests
    {
        private const string Word = Office2007WordSolutionModule.OfficeIntegrationWord2007;
        private const string PowerPoint = Office2007PowerPointSolutionModule.OfficeIntegrationPowerPoint2007;

        [Fact]
        public void EveryContainerLoadsAndKeepsItsChangesThroughSaveAndLoad()
        {
            using (var solution = new TestSolution())
            {
                // Added to the solution before the kernel is created, so the first load sees a
                // translation with only a 1033 value.
                var greeting = new Translation { Id = "Greeting" };
                greeting.SetValue(new CultureInfo(1033), "Hello");
                solution.Translations.Add(greeting);
                using (var kernel = solution.CreateKernel())
                {
                    var tree = TestSolution.Load(kernel);

                    var settings = kernel.Get<ISolutionSettings>();
                    Assert.Equal(new[] { "TestSolution", "1.0" }, new[] { settings.Id, settings.Version });
                    // The database paths the test solution reports, Translations then Languages,
                    // both in the solution folder.
                    Assert.Equal(new[] { Path.Combine(solution.Folder, "Translations.mdb"), Path.Combine(solution.Folder, "Languages.mdb") }, solution.DatabasePaths);
                    // Two document languages, 1033 first.
                    Assert.Equal(new[] { 1033, 1031 }, kernel.Get<ILanguages>().UsedDocumentLanguages.Select(language => language.LCID));
                    var branding = kernel.Get<IApplicationBranding>();
                    // The branding paths are resolved against the solution folder, each in its own
                    // subfolder.
                    Assert.Equal(Path.Combine(solution.Folder, "Branding\\top.png"), branding.DialogBrandingTopImagePath);
                    Assert.Equal(Path.Combine(solution.Folder, "Templates\\bottom.png"), branding.DialogBrandingBottomImagePath);
                    var output = kernel.Get<IOutputManagement>();
                    Assert.True(output.PrintProfiles.Single().DocumentSpecific);
                    Assert.Equal("Pdf", output.SaveProfiles.Single().OutputMethodInstructions.Single());
                    Assert.Equal("Mail", output.SendProfiles.Single().IdName);
                    Assert.Equal(Path.Combine(solution.Folder, "Pictures"), kernel.Get<IConnectorConfigurationHandler>().GetConnectorConfig("Pictures").Path);
                    var dataItems = kernel.Get<IDataItemHandler>();
                    Assert.Equal(Path.Combine(solution.Folder, "Templates"), dataItems.GetShortcutDataItem("Templates").PrimaryLocation.PathFromDataItemLocation);
                    Assert.Equal(Path.Combine(solution.Folder, "Templates\\Slides"), dataItems.GetContentChooserPowerPointChooserRootDataItemList().Single().PrimaryLocation.PathFromDataItemLocation);
                    // The smart objects root's location is a SharePoint location, with a site URL
                    // and a path under it.
                    var archive = (ISharePointLocation)dataItems.GetPowerPointSmartObjectsChooserRootDataItemList().Single().PrimaryLocation;
                    Assert.Equal(new[] { "https://intranet.example.com/sites/templates", "/Archive/" }, new[] { archive.SiteUrl, archive.PathFromDataItemLocation });
                    Assert.Equal("OawCustomFields", dataItems.GetDataItemById("9").TypeName);
                    var users = kernel.Get<IUserManagement>();
                    Assert.Equal(new[] { "Designers", "Readers" }, users.Users[0].RelatedGroups.Select(group => group.GroupName));
                    // Users share group objects: the second user's only group is the same instance
                    // as the second group, so renaming the group below reaches that user too.
                    Assert.Same(users.Groups[1], users.Users[1].RelatedGroups.Single());
                    Assert.Equal(new[] { "InsertPicture", "InsertSmartObject" }, users.Groups[0].ProductFunctions.Keys);
                    var connectors = kernel.Get<IRootConnectors>();
                    // The first root connector has a password and the second an empty one.
                    Assert.Equal(new[] { "secret", "" }, connectors.Items.Select(connector => connector.AuthenticationPassword));
                                        Assert.Equal("Letter", ((IOffice2007Button)Controls(kernel, Word).Single()).CommandArgument);
                    Assert.Equal(2, Controls(kernel, PowerPoint).Count);
                    // Before the changes the tree selects R2 and expands only R1.
                    Assert.Equal(new[] { "R2", "R1" }, new[] { tree.Settings.SelectedItem }.Concat(tree.Settings.ExpandedItems));

                    settings.Version = "2.0";
                    greeting.SetValue(new CultureInfo(1031), "Hallo");
                    // The group the second user belongs to is renamed; the new user below is given
                    // this same group.
                    users.Groups[1].GroupName = "Viewers";
                    users.Users.Add(new User("bernd", "U3") { RelatedGroups = { users.Groups[1] } });
                    connectors.Items[0].AuthenticationPassword = "changed";
                    connectors.Items[1].Name = "Partners";
                    kernel.Get<IThemeDefinition>(SolutionThemeDefinitionModule.SolutionThemeDefinitionBindingName).DefaultThemesDefinition = "Orange";
                    Tab(kernel, Word).Label = "Templates";
                    // Controls returns the command container's collection itself, so removing from
                    // it changes the ribbon that is saved.
                    Controls(kernel, PowerPoint).Remove(Controls(kernel, PowerPoint).Last());
                    tree.Settings.SelectedItem = "R1";
                    tree.Settings.ExpandedItems.Add("R2");
                    // One save writes every container changed above.
                    kernel.Get<ISolutionHandler>().Save();
                }

                // The changed connector password does not appear as written in the solution file,
                // though the reload below gets it back.
                Assert.DoesNotContain("changed", File.ReadAllText(solution.FilePath));
                using (var kernel = solution.CreateKernel())
                {
                    var tree = TestSolution.Load(kernel);

                    Assert.Equal("2.0", kernel.Get<ISolutionSettings>().Version);
                    // The 1031 value set after the first load is the last translation item.
                    Assert.Equal("Hallo", kernel.Get<ITranslations>().TranslationsList.Single().TranslationItems.Last().Value);
                    var users = kernel.Get<IUserManagement>();
                    // The added user comes last, after the two loaded users.
                    Assert.Equal(new[] { "Default", "anna", "bernd" }, users.Users.Select(user => user.WindowsLoginName));
                    // The new user's group carries the name given to the shared group.
                    Assert.Equal("Viewers", users.Users[2].RelatedGroups.Single().GroupName);
                    var connectors = kernel.Get<IRootConnectors>().Items;
                    Assert.Equal(new[] { "changed", "Partners" }, new[] { connectors[0].AuthenticationPassword, connectors[1].Name });
                    Assert.Equal("Orange", kernel.Get<IThemeDefinition>(SolutionThemeDefinitionModule.SolutionThemeDefinitionBindingName).DefaultThemesDefinition);
                                        Assert.Equal("Templates", Tab(kernel, Word).Label);
                    Assert.Single(Controls(kernel, PowerPoint));
                    // R1 is selected, with R1 and R2 expanded in that order.
                    Assert.Equal(new[] { "R1", "R1", "R2" }, new[] { tree.Settings.SelectedItem }.Concat(tree.Settings.ExpandedItems));
                    // Saving and loading again leaves one print profile.
                    Assert.Single(kernel.Get<IOutputManagement>().PrintProfiles);
                }
            }
        }

        [Fact]
        public void LoadingAgainRunsEachLoaderOnceAndAddsNoDuplicates()
        {
            using (var solution = new TestSolution())
            using (var kernel = solution.CreateKernel())
            {
                var loaded = new List<string>();
                ((SolutionHandler)kernel.Get<ISolutionHandler>()).AsynchronousProgressBarViewChanged += (sender, e) => loaded.Add(e.Value.Text);

                TestSolution.Load(kernel);
                var firstLoad = loaded.ToList();
                loaded.Clear();
                // The second load runs on the same kernel and containers as the first.
                var tree = TestSolution.Load(kernel);

                // The same texts in the same order show each loader ran once per load.
                Assert.Equal(firstLoad, loaded);
                // The counts match a single load: the second load replaced the content rather than
                // adding to it.
                Assert.Equal(2, kernel.Get<IRootConnectors>().Items.Count);
                Assert.Equal(2, kernel.Get<ILanguages>().UsedDocumentLanguages.Count);
                Assert.Single(kernel.Get<IOutputManagement>().SaveProfiles);
                Assert.Single(kernel.Get<IConnectorConfiguration>().ConfigurationItems);
                Assert.Single(kernel.Get<ProductRibbon>(PowerPoint).OfficeIntegration.Tabs);
                Assert.Single(tree.Settings.ExpandedItems);
            }
        }

        [Fact]
        public void ARootOtherThanDataDefinitionTableIsNoSolution()
        {
            using (var solution = new TestSolution())
            using (var kernel = solution.CreateKernel())
            {
                var path = Path.Combine(solution.Folder, "Other.xml");
                // The root element is Solution, not DataDefinitionTable.
                File.WriteAllText(path, "<Solution><IDName>Other</IDName></Solution>");

                // ISolutionHandlerExtended.Load takes a path, so this file is loaded directly.
                Assert.Throws<InvalidSolutionFileException>(() => kernel.Get<ISolutionHandlerExtended>().Load(path));
            }
        }

        /// <summary>
        ///   The Default user's group grants InsertPicture, and the solution adds "Edit Addresses"
        ///   for its optional database: without a licence every function is refused all the same.
        /// </summary>
        [Fact]
        public void WithoutLicenceEveryProductFunctionIsRefused()
        {
            using (var solution = new TestSolution())
            using (var kernel = solution.CreateKernel())
            {
                TestSolution.Load(kernel);
                var functions = kernel.Get<IProductFunctionLoader>().GetAvailableProductFunctionsAsExtendedList();
                var rights = kernel.Get<IUserRightsHandler>();

                // Thirteen functions, including "Edit Addresses" under the id 18.3.
                Assert.Equal(13, functions.Count);
                Assert.Equal("Edit Addresses", functions.Single(function => function.Id == "18.3").Label);
                // Queried by the id "4", the rights check throws LicenseException.
                Assert.Throws<LicenseException>(() => rights.IsFunctionEnabled("4"));
                // Each function is queried by OldId, and every answer is false rather than an
                // exception.
                Assert.All(functions, function => Assert.False(rights.IsFunctionEnabled(function.OldId)));
            }
        }

        [Fact]
        public void EachValidatorRefusesWhatItsRulesForbid()
        {
            using (var solution = new TestSolution())
            using (var kernel = solution.CreateKernel())
            {
                TestSolution.Load(kernel);
                var validators = new IValidator[]
                {
                    kernel.Get<ISolutionSettingsValidator>(),
                    kernel.Get<ITranslationsValidator>(),
                    kernel.Get<IUserManagementValidator>(),
                    kernel.Get<IOfficeIntegrationValidator>(PowerPoint)
                };
                // The loaded test solution gives no validator an error.
                Assert.All(validators, validator => Assert.DoesNotContain(validator.Validate(), result => result.Level == ValidationLevel.Error));

                // One change per validator's container: an Id with a space, two translations with
                // the same Id, a second user named Default, and a label with markup.
                kernel.Get<ISolutionSettings>().Id = "Test Solution";
                var translations = kernel.Get<ITranslations>();
                translations.Add(new Translation { Id = "Greeting" });
                translations.Add(new Translation { Id = "Greeting" });
                kernel.Get<IUserManagement>().Users.Add(new User("Default", "U3"));
                Controls(kernel, PowerPoint).First().Label = "<b>Picture</b>";

                // After those changes each validator reports at least one error.
                Assert.All(validators, validator => Assert.Contains(validator.Validate(), result => result.Level == ValidationLevel.Error));
            }
        }

        [Fact]
        public void TheConnectorOfAConfigurationSearchesItsFolder()
        {
            using (var solution = new TestSolution())
            using (var kernel = solution.CreateKernel(new ConnectorModule()))
            {
                TestSolution.Load(kernel);
                var configuration = kernel.Get<IConnectorConfigurationHandler>().GetConnectorConfig("Pictures");

                var connector = kernel.Get<IConnectorFactory>().GetConnector(configuration);
                // "lo" matches the single result, labelled "logo", in the Pictures connector's
                // folder.
                connector.PerformSearch("lo");

                Assert.Equal("logo", connector.GetResultsList().Single().Label);
            }
        }

        private static IOfficeIntegrationTab Tab(IKernel kernel, string product)
        {
            // Single throws unless the product's ribbon has exactly one tab.
            return kernel.Get<ProductRibbon>(product).OfficeIntegration.Tabs.Single();
        }

        private static ICollection<IOfficeIntegrationCommand> Controls(IKernel kernel, string product)
        {
            // The tab's only child must be a command container; its Children is returned as is, so
            // changes to it reach the ribbon model.
            return ((IOfficeIntegrationCommandContainer)Tab(kernel, product).Children.Single()).Children;
        }
    }
}
