/*
 * Builds a Ninject kernel the way the designer does, against a TestSolution whose Jet databases
 * the test answers, and checks what that kernel loads and saves. Compose is the one path into
 * every test: it creates the kernel, loads infrastructure, lets the solution answer for Jet, swaps
 * in a master property loader that does nothing, and only then loads the solution. Several tests
 * compose a second, fresh kernel on the same solution, so a value can only come back through what
 * the first kernel saved. The package test calls LoadPackageModules on a new kernel per file name,
 * so no package's modules are left behind for the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melrotra.ApplicationCommon.Localization;
using Melrotra.Designer;
using Melrotra.MasterTemplate;
using Melrotra.Office.Facade;
using Melrotra.PowerPointSmartContent;
using Melrotra.SmartObject;
using Melrotra.Solution;
using Melrotra.Solution.MasterPropertyContainer;
using Melrotra.Solution.SolutionSettingsContainer;
using Melrotra.Solution.Word.Api;
using Melrotra.Tests.Solution;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Designer
{
    public class DesignerCompositionTests
    {
        [Fact]
        public void TheDesignersSolutionModulesLoadAndSaveTheUsersSolution()
        {
            using (var solution = new TestSolution())
            {
                using (var kernel = Compose(solution))
                {
                    var settings = kernel.Get<ISolutionSettings>();
                    // The solution is expected to start at version 1.0, so the later 2.0 can only
                    // come from the save.
                    Assert.Equal("1.0", settings.Version);

                    settings.Version = "2.0";
                    kernel.Get<ISolutionHandler>().Save();
                }

                // A new kernel has no state from the first, so 2.0 here shows the saved solution
                // was read back.
                using (var kernel = Compose(solution))
                {
                    Assert.Equal("2.0", kernel.Get<ISolutionSettings>().Version);
                }
            }
        }

        [Fact]
        public void SavingKeepsTheTreeNavigationSettingsTheSolutionHolds()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                kernel.Get<ISolutionHandler>().Save();

                // The saved file is read back as plain XML, so these element names are what the
                // save writes.
                var settings = XDocument.Load(solution.FilePath).Root.Element("TreeNavigatedViewModelSettings");
                Assert.Equal("R2", (string)settings.Element("RootConnectors").Element("SelectedItem"));
                // Sequence equality checks order too, so PT1 must still come before PG1 after the
                // save.
                Assert.Equal(new[] { "PT1", "PG1" }, settings.Element("Office2007PowerPointRibbon").Descendants("ExpandedItem").Select(item => item.Value));
            }
        }

        [Fact]
        public void AFirstStartWithoutUserPropertiesGoesOnWithoutASolution()
        {
            using (var solution = new TestSolution())
            {
                // Without UserProperties.xml the start counts as a first start.
                File.Delete(Path.Combine(solution.Folder, "UserProperties.xml"));
                new TranslationBootstrapper().LoadLocalization();

                using (var kernel = Compose(solution))
                {
                    // The kernel still composes, but reports no solution and holds no solution
                    // file.
                    Assert.False(kernel.Get<ISolutionExistanceChecker>().ExistsSolution());
                    Assert.Null(kernel.Get<ISolutionFile>().File);
                }
            }
        }

        /// <summary>
        /// Each PowerPoint package type's kernel gives its loader and saver, which open their
        /// presentations through the PowerPoint facade; the Word master template's gives its
        /// loader and the Word stand-in under the facade's name.
        /// </summary>
        [Fact]
        public void EachPackageKernelGivesWhatItsLoaderOpensDocumentsWith()
        {
            using (var solution = new TestSolution())
            {
                // The file name's extension picks the package modules; the value is the loader
                // type each must give.
                var loaders = new Dictionary<string, Type>
                {
                    ["Report.optp"] = typeof(IMasterTemplateLoader),
                    ["Logo.oso"] = typeof(ISmartObjectLoader),
                    ["Agenda.opct"] = typeof(IPowerPointSmartContentLoader)
                };
                foreach (var package in loaders)
                {
                    // One kernel per package, so the assertions see only that package's modules.
                    using (var kernel = Compose(solution))
                    {
                        DesignerComposition.LoadPackageModules(kernel, package.Key);

                        Assert.NotNull(kernel.Get(package.Value));
                        // Each PowerPoint package kernel must also give a file saver.
                        Assert.NotNull(kernel.Get<IMelrotraFileSaver>());
                    }
                }

                using (var kernel = Compose(solution))
                {
                    // The .dot name takes the Word master template path instead of a PowerPoint
                    // one.
                    DesignerComposition.LoadPackageModules(kernel, "Letter.dot");

                    Assert.NotNull(kernel.Get<IMasterTemplateLoader>());
                    // The facade is resolved by name; its application must be a Word application.
                    Assert.IsAssignableFrom<IWordApplication>(kernel.Get<IOfficeFacade>("OfficeWordFacade").GetApplication());
                }
            }
        }

        /// <summary>
        /// As the designer composes its kernel, with the Jet databases answered by the test.
        /// </summary>
        private static IKernel Compose(TestSolution solution)
        {
            var kernel = StartComposition.CreateKernel();
            DesignerComposition.LoadInfrastructure(kernel);
            solution.AnswerForJet(kernel);
            // Rebind replaces any earlier binding, and it comes before LoadSolution so solution
            // loading gets the no-op loader rather than one that reads Jet.
            kernel.Rebind<IMasterPropertyLoader>().ToConstant(new MasterPropertiesWithoutJet());
            StartComposition.LoadSolution(kernel);
            return kernel;
        }

        /// <summary>
        /// Load does nothing, so master properties stay unread.
        /// </summary>
        internal class MasterPropertiesWithoutJet : IMasterPropertyLoader
        {
            public void Load()
            {
            }
        }
    }
}
