/*
 * Holds one mapping entry: a source, a target type, a typed identifier for the target, a condition
 * and a sequence number that orders entries.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping
{
	public class ConditionalDataEndpointMapping<TDataEndpointMappingIdentifier>
		where TDataEndpointMappingIdentifier : DataEndpointMappingIdentifier
	{
		public string Source { get; set; }
		public string TargetType { get; set; }
		public TDataEndpointMappingIdentifier Identifier { get; set; }
        public string Condition { get; set; }
        public int SequenceNumber { get; set; }
	}
}
