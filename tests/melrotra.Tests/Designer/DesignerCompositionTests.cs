using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melrotra.ApplicationCommon.Localization;
using Melrotra.Designer;
using Melrotra.Solution;
using Melrotra.Solution.MasterPropertyContainer;
using Melrotra.Solution.SolutionSettingsContainer;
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
                    Assert.Equal("1.0", settings.Version);

                    settings.Version = "2.0";
                    kernel.Get<ISolutionHandler>().Save();
                }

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

                var settings = XDocument.Load(solution.FilePath).Root.Element("TreeNavigatedViewModelSettings");
                Assert.Equal("R2", (string)settings.Element("RootConnectors").Element("SelectedItem"));
                Assert.Equal(new[] { "PT1", "PG1" }, settings.Element("Office2007PowerPointRibbon").Descendants("ExpandedItem").Select(item => item.Value));
            }
        }

        [Fact]
        public void AFirstStartWithoutUserPropertiesGoesOnWithoutASolution()
        {
            using (var solution = new TestSolution())
            {
                File.Delete(Path.Combine(solution.Folder, "UserProperties.xml"));
                new TranslationBootstrapper().LoadLocalization();

                using (var kernel = Compose(solution))
                {
                    Assert.False(kernel.Get<ISolutionExistanceChecker>().ExistsSolution());
                    Assert.Null(kernel.Get<ISolutionFile>().File);
                }
            }
        }

        /// <summary>
        /// As the designer composes its kernel, with the Jet databases answered by the test.
        /// </summary>
        private static IKernel Compose(TestSolution solution)
        {
            var kernel = DesignerComposition.CreateKernel();
            DesignerComposition.LoadInfrastructure(kernel);
            solution.AnswerForJet(kernel);
            kernel.Rebind<IMasterPropertyLoader>().ToConstant(new MasterPropertiesWithoutJet());
            DesignerComposition.LoadSolution(kernel);
            return kernel;
        }

        internal class MasterPropertiesWithoutJet : IMasterPropertyLoader
        {
            public void Load()
            {
            }
        }
    }
}
