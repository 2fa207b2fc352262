/*
 * The writing counterpart of the reader descriptor: the names used for one kind of mapping and a
 * method that turns its identifier into an element. It is contravariant in TIdentifier.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
	public interface IMappingInCustomXmlPartWriterDescriptor<in TIdentifier> where TIdentifier : DataEndpointMappingIdentifier
	{
		string SourceElementTag { get; }

		string TargetType { get; }

		string ConditionElementTag { get; }

		string SequenceNumberAttributeName { get; }

		XElement CreateXElement(TIdentifier identifier);
	}
}
