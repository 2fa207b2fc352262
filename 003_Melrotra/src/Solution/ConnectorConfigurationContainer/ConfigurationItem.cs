namespace Melrotra.Solution.ConnectorConfigurationContainer
{
    /// <summary>
    /// One connector configuration of the solution: the connector type and where it reads from.
    /// </summary>
    public class ConfigurationItem : IConfigurationItem
    {
        public string Id { get; set; }

        public string IdName { get; set; }

        public string ConnectorType { get; set; }

        public string Path { get; set; }

        public string FilterPattern { get; set; }
    }
}
