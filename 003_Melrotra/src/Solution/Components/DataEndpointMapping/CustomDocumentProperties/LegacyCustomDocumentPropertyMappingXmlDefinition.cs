/*
 * Describes how a legacy XML mapping element for custom document properties is read: the element
 * tag to look for, the target type it stands for, the name of its source child element, and how
 * the element's target name attribute is turned into a name identifier.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

namespace Melrotra.Solution.Components.DataEndpointMapping.CustomDocumentProperties
{
    public class LegacyCustomDocumentPropertyMappingXmlDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<NameDataEndpointMappingIdentifier>
	{
		public string ConfigurationXmlTag
		{
            get { return "CustomDocumentPropertyDataEndPointMapping"; }
		}

		public string TargetType
	    {
            get { return "CustomDocumentProperty"; }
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
