namespace Melrotra.Solution.Components.DataEndpointMapping
{
    using System.Xml.Linq;

    /// <summary>
    /// Reads the parts of mapping elements, e.g. the older format's
    /// <c>&lt;DataEndPointMappings&gt;&lt;BookmarkDataEndPointMapping TargetName="Title"&gt;</c>
    /// under the configuration root. A missing attribute reads as an empty string.
    /// </summary>
    public static class DataEndpointMappingXmlExtensionMethods
    {
        public static string TargetNameAttribute(this XElement element)
        {
            return element.GetAttributeValueAsString("TargetName");
        }

        public static string TargetFieldAttribute(this XElement element)
        {
            return element.GetAttributeValueAsString("TargetField");
        }

        public static string XPathAttribute(this XElement element)
        {
            return element.GetAttributeValueAsString("XPath");
        }

        /// <summary>
        /// The mappings element under the configuration root; null when there is none.
        /// </summary>
        public static XElement DataEndpointMappingsElement(this XElement root)
        {
            return root.Element("DataEndPointMappings");
        }

        public static bool ContainsAttributeWithName(this XElement element, string attributeName)
        {
            return element.Attribute(attributeName) != null;
        }

        /// <summary>
        /// Throws when the attribute is missing or holds no whole number.
        /// </summary>
        public static int GetAttributeValueAsInt(this XElement element, string attributeName)
        {
            return (int)element.Attribute(attributeName);
        }
    }
}
