namespace Melrotra.Solution.RootConnectorContainer
{
    /// <summary>
    /// Loads the root connectors of the solution.
    /// </summary>
    public interface IRootConnectorLoader : ISolutionContentLoader
    {
    }
}
