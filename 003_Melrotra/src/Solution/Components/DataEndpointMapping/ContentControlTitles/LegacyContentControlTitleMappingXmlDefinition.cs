/*
 * Describes how a legacy XML mapping element for content control titles is read: which element tag
 * to look for, which target type it yields, the name of its source child element, and how the
 * element's target name attribute becomes a name identifier.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

namespace Melrotra.Solution.Components.DataEndpointMapping.ContentControlTitles
{
    public class LegacyContentControlTitleMappingXmlDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<NameDataEndpointMappingIdentifier>
	{
		public string ConfigurationXmlTag
		{
            get { return "ContentControlTitleDataEndPointMapping"; }
		}

		public string TargetType
		{
            get { return "ContentControlTitle"; }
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
