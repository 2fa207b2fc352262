/*
 * Describes the older built-in document property mapping configuration for reading only: mappings
 * sit under the BuiltInDocumentPropertyDataEndPointMapping tag with a Source element, and the
 * property name comes from the element's target name attribute.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

namespace Melrotra.Solution.Components.DataEndpointMapping.BuiltInDocumentProperties
{
    public class LegacyBuiltInDocumentPropertyMappingXmlDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<NameDataEndpointMappingIdentifier>
    {
        public string ConfigurationXmlTag
        {
            get { return "BuiltInDocumentPropertyDataEndPointMapping"; }
        }

        public string TargetType
        {
            get { return "BuiltInDocumentProperty"; }
        }

        public string SourceElementTag
        {
            get { return "Source"; }
        }

        public NameDataEndpointMappingIdentifier CreateIdentifier(XElement element)
        {
            return new NameDataEndpointMappingIdentifier(element.TargetNameAttribute());
        }
    }
}
