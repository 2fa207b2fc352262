namespace Melrotra.Solution.MasterPropertyContainer
{
    /// <summary>
    /// Loads the master properties of the solution.
    /// </summary>
    public interface IMasterPropertyLoader : ISolutionContentLoader
    {
    }
}
