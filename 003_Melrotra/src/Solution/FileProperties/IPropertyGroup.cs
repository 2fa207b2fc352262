using System.Collections.Generic;

namespace Melrotra.Solution.FileProperties
{
    /// <summary>
    /// Describes a group of properties that is usually used to store
    /// a set of properties that is defined per content item
    /// </summary>
    public interface IPropertyGroup
    {
        /// <summary>
        /// Gets or sets the property group id. Should correspond to the corresponding 'id' 
        /// or the 'idName' attribute in the MasterProperty.xml.
        /// </summary>
        /// <value>The id.</value>
        string Id { get; set;}

        /// <summary>
        /// Gets the content property list.
        /// </summary>
        /// <value>The content property list.</value>
        IList<IProperty> Properties { get; }
    }
}
