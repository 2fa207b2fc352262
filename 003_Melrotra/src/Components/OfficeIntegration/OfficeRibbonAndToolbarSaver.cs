namespace Melrotra.Components.OfficeIntegration
{
    using Melrotra.Solution;
    using Melrotra.Solution.OfficeIntegrationContainer;

    /// <summary>
    /// Writes the product's ribbon as one file per application language, through the ribbon
    /// translator of a kernel of its own that loads the opened solution.
    /// </summary>
    public class OfficeRibbonAndToolbarSaver : IOfficeRibbonAndToolbarSaver
    {
        private readonly IOfficeIntegration officeIntegration;
        private readonly IOfficeIntegrationExportBootstrapperFactory exportBootstrapperFactory;
        private readonly ISolutionFile solutionFile;

        public OfficeRibbonAndToolbarSaver(IOfficeIntegration officeIntegration, IOfficeIntegrationExportBootstrapperFactory exportBootstrapperFactory, ISolutionFile solutionFile)
        {
            this.officeIntegration = officeIntegration;
            this.exportBootstrapperFactory = exportBootstrapperFactory;
            this.solutionFile = solutionFile;
        }

        public void Save()
        {
            using (var exportBootstrapper = this.exportBootstrapperFactory.CreateBootstrapper())
            {
                exportBootstrapper.LoadRibbonTranslator(this.solutionFile.FilePath).Save(this.officeIntegration.Tabs);
            }
        }
    }
}
