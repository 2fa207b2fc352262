/*
 * Saves the data endpoint mappings; the implementation knows where they go.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
	public interface IDataEndpointMappingSaver
	{
		void Save();
	}
}
