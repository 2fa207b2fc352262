namespace Melrotra.Solution.ConnectorConfigurationContainer
{
    /// <summary>
    /// Loads the connector configuration.
    /// </summary>
    public interface IConnectorConfigurationLoader : ISolutionContentLoader
    {
    }
}
