/*
 * Describes master property mappings in the older configuration layout: the element tag, the
 * Source child and the "MasterProperty" target type. That target type equals the newer
 * descriptor's, so legacy mappings pass its TargetType filter.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.MasterProperties
{
    using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

    public class LegacyMasterPropertyMappingXmlDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<NameAndFieldDataEndpointMappingIdentifier>
    {
        public string ConfigurationXmlTag
        {
            get
            {
                return "MasterPropertyDataEndPointMapping";
            }
        }

        public string TargetType
        {
            get
            {
                return "MasterProperty";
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
        /// Reads name and field through the legacy attribute helpers rather than by attribute name.
        /// </summary>
        public NameAndFieldDataEndpointMappingIdentifier CreateIdentifier(XElement element)
        {
            return new NameAndFieldDataEndpointMappingIdentifier(element.TargetNameAttribute(), element.TargetFieldAttribute());
        }
    }
}
