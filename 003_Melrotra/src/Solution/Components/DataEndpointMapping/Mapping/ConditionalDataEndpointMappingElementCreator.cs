/*
 * Writes the mappings of one identifier kind and target type as XML elements. The descriptor
 * supplies the element shape and names, so one generic class serves each target type that is
 * paired with a descriptor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
    public class ConditionalDataEndpointMappingElementCreator<TDescriptor, TIdentifier> : IConditionalDataEndpointMappingElementCreator where TDescriptor : IMappingInCustomXmlPartWriterDescriptor<TIdentifier>  where TIdentifier : DataEndpointMappingIdentifier
    {
        private readonly TDescriptor descriptor;

        public ConditionalDataEndpointMappingElementCreator(TDescriptor descriptor)
        {
            this.descriptor = descriptor;
        }

        /// <summary>
        /// The TargetType filter matters because several target types share
        /// NameDataEndpointMappingIdentifier. Without it, each name-based creator would also emit
        /// the other types' mappings, duplicating them in the saved part.
        /// </summary>
        public IEnumerable<XElement> CreateElements(IDataEndpointMappingConfiguration dataEndpointMappingConfiguration)
        {
            var xElements = new List<XElement>();
            var conditionalMappings = dataEndpointMappingConfiguration.GetConditionalMappings<TIdentifier>();
            var dataEndpointMappings = conditionalMappings.Where(item => item.TargetType == descriptor.TargetType);
            foreach (var mapping in dataEndpointMappings)
            {
                var xElement = CreateXmlElementFor(mapping);
                xElements.Add(xElement);
            }

            return xElements;
        }

        /// <summary>
        /// The element holds the descriptor's identifier attributes, a sequence number attribute,
        /// and source and condition children. These use the descriptor's names, which are the same
        /// ones ConditionalDataEndpointMappingReader reads back.
        /// </summary>
        private XElement CreateXmlElementFor(ConditionalDataEndpointMapping<TIdentifier> dataEndpointMapping)
        {
            var element = descriptor.CreateXElement(dataEndpointMapping.Identifier);
            element.SetAttributeValue(descriptor.SequenceNumberAttributeName, dataEndpointMapping.SequenceNumber);
            var sourceElement = new XElement(descriptor.SourceElementTag);
            sourceElement.SetValue(dataEndpointMapping.Source);
            var conditionElement = new XElement(descriptor.ConditionElementTag);
            conditionElement.SetValue(dataEndpointMapping.Condition);
            element.Add(sourceElement, conditionElement);

            return element;
        }
    }
}
