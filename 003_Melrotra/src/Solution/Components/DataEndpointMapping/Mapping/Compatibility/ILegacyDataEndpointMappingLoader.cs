/*
 * Loads mappings stored in the legacy format; the implementation supplies source and target.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility
{
	public interface ILegacyDataEndpointMappingLoader
	{
		void Load();
	}
}
