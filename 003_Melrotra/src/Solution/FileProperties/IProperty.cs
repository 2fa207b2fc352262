namespace Melrotra.Solution.FileProperties
{
    /// <summary>
    /// Describes a property that is usually used to store a set of properties that is defined per content item
    /// </summary>
    public interface IProperty
    {
        /// <summary>
        /// Gets or sets the id of the property. Should correspond to the id defined in the MasterProperty.xml
        /// </summary>
        /// <value>The id.</value>
        string Id { get; set;}
 
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        string Value { get; set;}
    }
}
