using System.Collections.Generic;

namespace Melrotra.Solution.MasterPropertyContainer
{
    /// <summary>
    /// Describes a property that is either linked to a certion master template
    /// or to a certain Smart Content item. A master property usually consists
    /// of a list of masterPropertyFields.
    /// </summary>
    public interface IMasterProperty
    {
        /// <summary>
        /// Gets the id of the master property.
        /// </summary>
        /// <value>The id.</value>
        string Id { get; }

        /// <summary>
        /// Gets the idName displayed in the UI.
        /// </summary>
        /// <value>The idName.</value>
        string IdName { get; }

        /// <summary>
        /// Gets the master property field list.
        /// </summary>
        /// <value>The master property fields.</value>
        IList<IMasterPropertyField> Fields { get; }
    }
}
