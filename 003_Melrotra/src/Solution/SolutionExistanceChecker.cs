/*
 * Reports whether a solution exists by asking the locator for its location, casting it to a string
 * and checking whether a file exists there. The result is worked out afresh on every call.
 */
using Appccelerate.IO;

using Melrotra.Common;

namespace Melrotra.Solution
{
    public class SolutionExistanceChecker : ISolutionExistanceChecker
    {
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly ISolutionLocator solutionLocator;

        public SolutionExistanceChecker(IFileSystemHandler fileSystemHandler, ISolutionLocator solutionLocator)
        {
            this.fileSystemHandler = fileSystemHandler;
            this.solutionLocator = solutionLocator;
        }

        #region ISolutionExistanceChecker Members

        public bool ExistsSolution()
        {
            return this.fileSystemHandler.FileExists((string)this.solutionLocator.GetLocation());
        }

        #endregion
    }
}
