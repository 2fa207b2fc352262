namespace Melrotra.Components.OfficeIntegration
{
    using Ninject;
    using Ninject.Syntax;

    /// <summary>
    /// Resolves a new bootstrapper of the product that the factory was resolved for.
    /// </summary>
    public class OfficeIntegrationExportBootstrapperFactory : IOfficeIntegrationExportBootstrapperFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public OfficeIntegrationExportBootstrapperFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IOfficeIntegrationExportBootstrapper CreateBootstrapper()
        {
            return this.resolutionRoot.Get<IOfficeIntegrationExportBootstrapper>();
        }
    }
}
