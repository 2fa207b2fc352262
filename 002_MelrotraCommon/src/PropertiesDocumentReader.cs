namespace Melrotra.Common
{
    using System.Linq;
    using System.Xml.Linq;

    public class PropertiesDocumentReader : IPropertiesDocumentReader
    {
        /// <summary>
        /// Returns the text of &lt;ValuePair Name="propertyName"&gt; below the root, or an empty
        /// string when there is no such pair.
        /// </summary>
        public string GetPropertyValue(XDocument propertiesDocument, string propertyName)
        {
            var valuePair = propertiesDocument.Root.Elements("ValuePair").FirstOrDefault(element => (string)element.Attribute("Name") == propertyName);

            return valuePair == null ? string.Empty : valuePair.Value;
        }
    }
}
