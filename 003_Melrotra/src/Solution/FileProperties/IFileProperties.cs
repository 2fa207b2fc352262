using System.Collections.Generic;

namespace Melrotra.Solution.FileProperties
{
    /// <summary>
    /// Describes a collection of lists of properties that is usually used to store
    /// the set of properties that is defined per content item
    /// </summary>
    public interface IFileProperties
    {
        /// <summary>
        /// Gets the property groups.
        /// </summary>
        /// <value>The property groups.</value>
        IList<IPropertyGroup> PropertyGroups { get; }
    }
}
