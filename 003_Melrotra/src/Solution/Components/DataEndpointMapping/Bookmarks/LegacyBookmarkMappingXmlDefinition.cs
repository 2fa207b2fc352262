/*
 * Describes the older bookmark mapping configuration for reading only: mappings sit under the
 * BookmarkDataEndPointMapping tag with a Source element, and the bookmark name comes from the
 * element's target name attribute.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

namespace Melrotra.Solution.Components.DataEndpointMapping.Bookmarks
{
    public class LegacyBookmarkMappingXmlDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<NameDataEndpointMappingIdentifier>
    {
        public string ConfigurationXmlTag
        {
            get { return "BookmarkDataEndPointMapping"; }
        }

        public string TargetType
        {
            get { return "Bookmark"; }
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
