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

        private class MasterPropertiesWithoutJet : IMasterPropertyLoader
        {
            public void Load()
            {
            }
        }
    }
}
