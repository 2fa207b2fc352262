/*
 * Reads mappings from the older configuration layout into the configuration. The definition type
 * parameter supplies the element tag, the source child and the target type, and it builds the
 * identifier. This class adds the parts the old layout lacks: a fixed condition and a sequence
 * number.
 */
using System.Linq;
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility
{
    public class LegacyConditionalDataEndpointMappingReader<TDefinition, TIdentifier> : ILegacyConditionalDataEndpointMappingReader where TDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<TIdentifier> where TIdentifier : DataEndpointMappingIdentifier
    {
        private readonly TDefinition dataEndpointMappingXmlDefinition;

        public LegacyConditionalDataEndpointMappingReader(TDefinition dataEndpointMappingXmlDefinition)
        {
            this.dataEndpointMappingXmlDefinition = dataEndpointMappingXmlDefinition;
        }

        /// <summary>
        /// Only direct children of dataEndpointMappingsElement that carry the definition's tag are
        /// read. Every legacy mapping gets the same fixed condition string. SequenceNumber is the
        /// configuration's Count(), taken before this element's mapping is added, so each element
        /// is numbered after what the configuration already holds when it is reached.
        /// </summary>
        public void Read(XElement dataEndpointMappingsElement, IDataEndpointMappingConfiguration dataEndpointMappingConfiguration)
        {
            var xElements = dataEndpointMappingsElement.Elements(dataEndpointMappingXmlDefinition.ConfigurationXmlTag);
            foreach (var element in xElements)
            {
                var identifier = dataEndpointMappingXmlDefinition.CreateIdentifier(element);
                var conditionalDataEndpointMapping = new ConditionalDataEndpointMapping<TIdentifier>
                {
                    Identifier = identifier,
                    TargetType = dataEndpointMappingXmlDefinition.TargetType,
                    Source = SourceElementValue(element),
                    Condition = "[[OnReceiveData()]]",
                    SequenceNumber =dataEndpointMappingConfiguration.Count()
                };

                dataEndpointMappingConfiguration.AddConditionalMapping(conditionalDataEndpointMapping);
            }
        }

        /// <summary>
        /// A missing source child gives an empty string rather than null.
        /// </summary>
        private string SourceElementValue(XElement bookmarkMappingElement)
        {
            var sourceElement = bookmarkMappingElement.Element(dataEndpointMappingXmlDefinition.SourceElementTag);
            if (sourceElement == null)
            {
                return string.Empty;
            }

            return sourceElement.Value;
        }
    }
}
