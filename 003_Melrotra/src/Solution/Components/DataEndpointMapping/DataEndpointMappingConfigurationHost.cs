/*
 * Holds the mapping configuration, starting with a new empty one; the setter swaps in a whole
 * configuration at once.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping
{
    public class DataEndpointMappingConfigurationHost
    {
        public DataEndpointMappingConfigurationHost()
        {
            DataEndpointMappingConfiguration = new DataEndpointMappingConfiguration();
        }

        public IDataEndpointMappingConfiguration DataEndpointMappingConfiguration { get; set; }
    }
}
