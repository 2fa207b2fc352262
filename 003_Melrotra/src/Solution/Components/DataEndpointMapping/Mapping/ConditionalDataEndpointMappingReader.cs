/*
 * Reads mappings of one identifier kind from the custom XML part format into the configuration.
 * The descriptor names the mapping element, its source and condition children and its sequence
 * attribute. It also builds the identifier and fixes the target type, so one generic reader serves
 * each target type paired with a descriptor.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
    public class ConditionalDataEndpointMappingReader<TDefinition, TIdentifier> : IConditionalDataEndpointMappingReader where TDefinition : IMappingInCustomXmlPartReaderDescriptor<TIdentifier> where TIdentifier : DataEndpointMappingIdentifier
    {
        private readonly TDefinition descriptor;

        public ConditionalDataEndpointMappingReader(TDefinition descriptor)
        {
            this.descriptor = descriptor;
        }

        /// <summary>
        /// Only direct children named by MappingElementTag are read, in document order. Count() is
        /// taken before each add, but it is used only when the element has no sequence attribute.
        /// </summary>
        public void Read(XElement dataEndpointMappingsElement, IDataEndpointMappingConfiguration dataEndpointMappingConfiguration)
        {
            var xElements = dataEndpointMappingsElement.Elements(descriptor.MappingElementTag);
            foreach (var element in xElements)
            {
                var identifier = descriptor.CreateIdentifier(element);
                var conditionalDataEndpointMapping = new ConditionalDataEndpointMapping<TIdentifier>
                {
                    Identifier = identifier,
                    TargetType = descriptor.TargetType,
                    Source = SourceElementValue(element),
                    Condition = ConditionElementValue(element),
                    SequenceNumber = SequenceAttributeValue(element, dataEndpointMappingConfiguration.Count())
                };

                dataEndpointMappingConfiguration.AddConditionalMapping(conditionalDataEndpointMapping);
            }
        }

        /// <summary>
        /// A missing source child gives an empty string, not null.
        /// </summary>
        private string SourceElementValue(XElement mappingElement)
        {
            var sourceElement = mappingElement.Element(descriptor.SourceElementTag);
            if (sourceElement == null)
            {
                return string.Empty;
            }

            return sourceElement.Value;
        }
        
        /// <summary>
        /// A missing condition child likewise gives an empty string.
        /// </summary>
        private string ConditionElementValue(XElement mappingElement)
        {
            var conditionElement = mappingElement.Element(descriptor.ConditionElementTag);
            if (conditionElement == null)
            {
                return string.Empty;
            }

            return conditionElement.Value;
        }

        /// <summary>
        /// With three mappings already loaded, an element without the attribute gets 3, while
        /// SequenceNumber="7" gives 7 whatever the count. Stored numbers are not checked against
        /// each other here.
        /// </summary>
        private int SequenceAttributeValue(XElement mappingElement, int countOfMappings)
        {
            if (!mappingElement.ContainsAttributeWithName(descriptor.SequenceNumberAttributeName))
            {
                return countOfMappings;
            }

            return mappingElement.GetAttributeValueAsInt(descriptor.SequenceNumberAttributeName);
        }
    }
}
