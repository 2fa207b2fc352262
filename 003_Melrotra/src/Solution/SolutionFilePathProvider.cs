/*
 * Exposes the solution file's own path as the content path, read from ISolutionFile on every
 * access.
 */
namespace Melrotra.Solution
{
  public class SolutionFilePathProvider : ISolutionContentPathProvider
  {
    private readonly ISolutionFile solutionFile;
    public SolutionFilePathProvider(ISolutionFile solutionFile)
    {
      this.solutionFile = solutionFile;
    }

    public string Path
    {
      get { return solutionFile.FilePath; }
    }
  }
}
