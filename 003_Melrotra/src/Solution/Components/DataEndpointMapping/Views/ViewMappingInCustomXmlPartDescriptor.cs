using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;

namespace Melrotra.Solution.Components.DataEndpointMapping.Views
{
    /// <summary>
    /// Descriptor representing a Custom XML Part in view mapping.
    /// </summary>
    public class ViewMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<EmptyDataEndpointMappingIdentifier>,
                                                        IMappingInCustomXmlPartReaderDescriptor<EmptyDataEndpointMappingIdentifier>
    {
        #region IMappingInCustomXmlPart<EmptyDataEndpointMappingIdentifier> Members

        /// <summary>
        /// Gets the name of the source element tag.
        /// </summary>
        /// <value>The name of the source element tag.</value>
        public string SourceElementTag
        {
            get 
            { 
                // Read and written as the element name for each source entry, so stored parts
                // depend on this exact spelling; changing it leaves existing parts unreadable.
                return "Formula"; 
            }
        }

        /// <summary>
        /// Gets the name of the mapping element tag.
        /// </summary>
        /// <value>The name of the mapping element tag.</value>
        public string MappingElementTag
        {
            get 
            { 
                // Same text as TargetType and as the element built in CreateXElement; keep all
                // three in step.
                return "View"; 
            }
        }

        /// <summary>
        /// Gets the name of the target type.
        /// </summary>
        /// <value>The name of the target type.</value>
        public string TargetType
        {
            get 
            { 
                return "View"; 
            }
        }

        /// <summary>
        /// Gets the name of the condition element tag.
        /// </summary>
        /// <value>The name of the condition element tag.</value>
        public string ConditionElementTag
        {
            get 
            { 
                return "Condition"; 
            }
        }

        /// <summary>
        /// Gets the name of the sequence number attribute.
        /// </summary>
        /// <value>The name of the sequence number attribute.</value>
        public string SequenceNumberAttributeName
        {
            get 
            { 
                // Attribute that orders entries within a mapping; renaming it breaks reading of
                // parts already saved.
                return "SequenceNumber"; 
            }
        }
        
        /// <summary>
        /// Creates the identifier.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>The mapping identifier.</returns>
        public EmptyDataEndpointMappingIdentifier CreateIdentifier(XElement element)
        {
            // View mappings carry no identifying data, so the element is ignored and every call
            // yields a fresh empty identifier.
            return new EmptyDataEndpointMappingIdentifier();
        }

        /// <summary>
        /// Creates the XML element.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>The XElement.</returns>
        public XElement CreateXElement(EmptyDataEndpointMappingIdentifier identifier)
        {
            // The identifier adds no attributes or content, so only the bare "View" element is
            // written.
            return new XElement("View");
        }

        #endregion
    }
}
