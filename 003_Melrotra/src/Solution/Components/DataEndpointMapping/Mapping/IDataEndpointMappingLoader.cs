/*
 * Loads the data endpoint mappings; the implementation supplies source and target.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
	public interface IDataEndpointMappingLoader
	{
		void Load();
	}
}
