/*
 * Picks how PowerPoint 2007 ribbon content is loaded. When the solution file already has the
 * OfficeIntegration section, the Office integration loader named for this product runs; otherwise
 * the Owp loader reads the file instead.
 */
using Ninject;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class Office2007PowerPointLoader : OfficeIntegrationLoaderBase, IOffice2007PowerPointLoader
    {
        /// <summary>
        /// Both fields are typed as ISolutionContentLoader, which the injected loader interfaces
        /// must satisfy for the assignments to compile.
        /// </summary>
        private readonly ISolutionContentLoader office2007PowerPointLoader;
        private readonly ISolutionContentLoader office2007PowerPointOwpLoader;

        public Office2007PowerPointLoader(
            ISolutionFile solutionFile,
            [Named(Office2007PowerPointSolutionModule.OfficeIntegrationPowerPoint2007)]IOfficeIntegrationLoader office2007PowerPointLoader,
            IPowerPoint2007OwpLoader office2007PowerPointOwpLoader)
            : base(solutionFile)
        {
            this.office2007PowerPointLoader = office2007PowerPointLoader;
            this.office2007PowerPointOwpLoader = office2007PowerPointOwpLoader;
        }

        public void Load()
        {
            if (IsOfficeIntegrationInSolutionFileConverted())
            {
                this.office2007PowerPointLoader.Load();
                return;
            }

            this.office2007PowerPointOwpLoader.Load();
        }
    }
}
