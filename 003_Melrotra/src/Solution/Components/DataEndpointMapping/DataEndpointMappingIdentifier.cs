/*
 * Common base for mapping identifiers; the configuration keeps mappings per concrete identifier
 * type.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping
{
    public abstract class DataEndpointMappingIdentifier
    {
    }
}
