namespace Melrotra.Solution.RootConnectorContainer
{
    /// <summary>
    /// Writes the root connectors into the solution file.
    /// </summary>
    public interface IRootConnectorSaver : ISolutionContentSaver
    {
    }
}
