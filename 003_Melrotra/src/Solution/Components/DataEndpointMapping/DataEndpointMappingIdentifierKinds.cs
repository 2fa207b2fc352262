/*
 * Identifier kinds for mappings. The empty kind carries no target data, and the creator uses it
 * for "View" rows. The name kind holds a single target name, which is set at construction.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping
{
    using Melrotra.Solution.Components.DataEndpointMapping.Mapping;

    public class EmptyDataEndpointMappingIdentifier : DataEndpointMappingIdentifier
    {
    }

    public class NameDataEndpointMappingIdentifier : DataEndpointMappingIdentifier
    {
        public NameDataEndpointMappingIdentifier(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
