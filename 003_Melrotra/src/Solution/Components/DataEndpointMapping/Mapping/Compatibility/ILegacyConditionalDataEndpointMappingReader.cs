using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility
{
	/// <summary>
	/// Reads the Word Template file to find the conditions for the data endpoint mapping.
	/// </summary>
	public interface ILegacyConditionalDataEndpointMappingReader
	{
		/// <summary>
		/// Reads mappings stored in the older format into the configuration.
		/// </summary>
		void Read(XElement dataEndpointMappingsElement, IDataEndpointMappingConfiguration dataEndpointMappingConfiguration);
	}
}
