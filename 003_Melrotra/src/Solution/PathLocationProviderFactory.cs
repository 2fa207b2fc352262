/*
 * Decides which path location provider to return by asking the injected decider on every call: a
 * new primary provider when UsePrimary is true, otherwise a new alternative one.
 */
namespace Melrotra.Solution
{
  public class PathLocationProviderFactory : IPathLocationProviderFactory
  {
    private readonly ISolutionDecider solutionDecider;

    public PathLocationProviderFactory(ISolutionDecider solutionDecider)
    {
      this.solutionDecider = solutionDecider;                     
    }

    public IPathLocationProvider GetPathLocationProvider()
    {
      if(solutionDecider.UsePrimary)
      {
        return new PathLocationProviderPrimary();
      }
      return new PathLocationProviderAlternative();
    }
  }
}
