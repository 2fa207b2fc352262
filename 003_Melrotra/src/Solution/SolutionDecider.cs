/*
 * Decides whether the primary solution location applies. UsePrimary is true only when the
 * alternative location is not requested and a file exists at the primary location; for example, a
 * missing primary file yields false.
 */
using Melrotra.Common;

namespace Melrotra.Solution
{
    public class SolutionDecider : ISolutionDecider
    {
        private readonly ISolutionInformationProvider solutionInformationProvider;
        private readonly IFileSystemHandler fileSystemHandler;

        public SolutionDecider(ISolutionInformationProvider solutionInformationProvider, IFileSystemHandler fileSystemHandler)
        {
            this.solutionInformationProvider = solutionInformationProvider;
            this.fileSystemHandler = fileSystemHandler;
        }

        #region ISolutionDecider Members

        public bool UsePrimary => !this.solutionInformationProvider.UseAlternativeLocation && this.fileSystemHandler.FileExists(this.solutionInformationProvider.GetPrimarySolutionLocation());

        #endregion
    }
}
