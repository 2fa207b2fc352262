/*
 * Describes how one kind of mapping is read from a custom XML part: the element, condition and
 * sequence-number names, and a factory for its identifier. Being covariant, a descriptor for a
 * derived identifier can serve as one for its base.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
	public interface IMappingInCustomXmlPartReaderDescriptor<out TIdentifier> where TIdentifier : DataEndpointMappingIdentifier
	{
		string MappingElementTag { get; }

		string TargetType { get; }

		string SourceElementTag { get; }

		string ConditionElementTag { get; }

		string SequenceNumberAttributeName { get; }

		TIdentifier CreateIdentifier(XElement element);
	}
}
