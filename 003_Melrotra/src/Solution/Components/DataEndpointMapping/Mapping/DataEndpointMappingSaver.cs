/*
 * Writes the whole configuration into the document as one custom XML part. Save builds a Formulas
 * root, lets each injected element creator append its mappings, and stores the result under the
 * namespace DataEndpointMappingLoader reads. As a result, a saved document is loaded through the
 * mapping readers rather than the legacy loader next time.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Melrotra.Core;
using Melrotra.Documents.DocumentStorage;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
    public class DataEndpointMappingSaver : IDataEndpointMappingSaver
    {
        private readonly RuntimeContainerDependency<IDataEndpointMappingConfiguration> dataEndpointMappingConfiguration;
        private readonly IEnumerable<IConditionalDataEndpointMappingElementCreator> dataEndpointMappingElementCreators;
        private readonly IDocumentCustomXmlPartWriter documentCustomXmlPartWriter;

        public DataEndpointMappingSaver(RuntimeContainerDependency<IDataEndpointMappingConfiguration> dataEndpointMappingConfiguration, IDocumentCustomXmlPartWriter documentCustomXmlPartWriter, IEnumerable<IConditionalDataEndpointMappingElementCreator> dataEndpointMappingElementCreators)
        {
            this.dataEndpointMappingConfiguration = dataEndpointMappingConfiguration;
            this.documentCustomXmlPartWriter = documentCustomXmlPartWriter;
            this.dataEndpointMappingElementCreators = dataEndpointMappingElementCreators;
        }

        public void Save()
        {
            // Children appear grouped by creator order. The sequence number attributes, not
            // element order, carry the mapping order back on load.
            var mappings = new XElement("Formulas");
            foreach (var dataEndpointMappingElementCreator in dataEndpointMappingElementCreators)
            {
                var xmlElements = dataEndpointMappingElementCreator.CreateElements(dataEndpointMappingConfiguration.Value);
                mappings.Add(xmlElements);
            }

            documentCustomXmlPartWriter.Store(mappings, XNamespace.Get("http://schemas.melrotra.com/Formulas"));
        }
    }
}
