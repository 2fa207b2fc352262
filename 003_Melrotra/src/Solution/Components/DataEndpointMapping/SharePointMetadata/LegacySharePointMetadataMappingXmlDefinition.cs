/*
 * Describes "SharePointMetadata" mappings in the older configuration layout for the legacy reader.
 * It names their element tag and Source child and gives them the same target type as the newer
 * descriptor.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.SharePointMetadata
{
    using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

    public class LegacySharePointMetadataMappingXmlDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<NameDataEndpointMappingIdentifier>
    {
        public string ConfigurationXmlTag
        {
            get
            {
                return "SharePointMetadataDataEndPointMapping";
            }
        }

        public string TargetType
        {
            get
            {
                return "SharePointMetadata";
            }
        }

        public string SourceElementTag
        {
            get
            {
                return "Source";
            }
        }

        /// <summary>
        /// Only a target name is read, taken through the legacy attribute helper.
        /// </summary>
        public NameDataEndpointMappingIdentifier CreateIdentifier(XElement element)
        {
            return new NameDataEndpointMappingIdentifier(element.TargetNameAttribute());
        }
    }
}
