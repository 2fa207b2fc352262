/*
 * Identifier for targets addressed by a name plus a field within it, both set once at
 * construction.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.MasterProperties
{
    public class NameAndFieldDataEndpointMappingIdentifier : DataEndpointMappingIdentifier
    {
        public NameAndFieldDataEndpointMappingIdentifier(string name, string field)
        {
            Name = name;
            Field = field;
        }

        public string Name { get; private set; }

        public string Field { get; private set; }
    }
}
