/*
 * Describes how one kind of legacy mapping is read from XML: its configuration tag, target type,
 * source element tag, and how its identifier is built from an element. It is covariant in
 * TIdentifier.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility
{
	public interface ILegacyDataEndpointMappingXmlDefinitionReader<out TIdentifier> where TIdentifier : DataEndpointMappingIdentifier
	{
		string ConfigurationXmlTag { get; }

		string TargetType { get; }

		string SourceElementTag { get; }

		TIdentifier CreateIdentifier(XElement element);
	}
}
