/*
 * Chooses the Word 2007 ribbon loader at load time. A solution file with an OfficeIntegration
 * section goes to the Office integration loader, and any other file goes to the command-bars
 * loader; both are injected under the name office2007wordribbon.
 */
using Ninject;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class Office2007WordLoader : OfficeIntegrationLoaderBase, IOffice2007WordLoader
    {
        private readonly ISolutionContentLoader office2007WordLoader;
        private readonly ISolutionContentLoader office2007WordCommandBarsRibbonLoader;

        public Office2007WordLoader(
            ISolutionFile solutionFile,
            [Named("office2007wordribbon")]IOfficeIntegrationLoader office2007WordLoader,
            [Named("office2007wordribbon")]ICommandBarsLoader office2007WordCommandBarsRibbonLoader)
            : base(solutionFile)
        {
            this.office2007WordLoader = office2007WordLoader;
            this.office2007WordCommandBarsRibbonLoader = office2007WordCommandBarsRibbonLoader;
        }

        public void Load()
        {
            // Exactly one loader runs per call; the early return keeps the command-bars loader
            // from also running.
            if (IsOfficeIntegrationInSolutionFileConverted())
            {
                this.office2007WordLoader.Load();
                return;
            }

            this.office2007WordCommandBarsRibbonLoader.Load();
        }
    }
}
