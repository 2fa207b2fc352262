/*
 * Picks the solution file location by asking the decider whether to use the primary location. It
 * then returns either the primary or the alternative location from the solution information
 * provider, cast to an absolute file path.
 */
namespace Melrotra.Solution
{
    using Appccelerate.IO;

    public class SolutionLocator : ISolutionLocator
    {
        private readonly Melrotra.Common.ISolutionInformationProvider solutionInformationProvider;
        private readonly ISolutionDecider solutionDecider;

        public SolutionLocator(Melrotra.Common.ISolutionInformationProvider solutionInformationProvider, ISolutionDecider solutionDecider)
        {
            this.solutionInformationProvider = solutionInformationProvider;
            this.solutionDecider = solutionDecider;
        }

        public AbsoluteFilePath GetLocation()
        {
            // UsePrimary is read on every call, so the location chosen can change between calls.
            if (this.solutionDecider.UsePrimary)
            {
                return (AbsoluteFilePath)this.solutionInformationProvider.GetPrimarySolutionLocation();    
            }

            return (AbsoluteFilePath)this.solutionInformationProvider.GetAlternativeSolutionLocation();
        }
    }
}
