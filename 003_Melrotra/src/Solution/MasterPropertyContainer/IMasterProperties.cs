using System.Collections.Generic;

namespace Melrotra.Solution.MasterPropertyContainer
{
    /// <summary>
    /// A collection of IMasterProperty objects.
    /// </summary>
    public interface IMasterProperties : IEnumerable<IMasterProperty>
    {
        /// <summary>
        /// Adds a master property to the collection..
        /// </summary>
        /// <param name="masterProperty">The master property.</param>
        void Add(IMasterProperty masterProperty);

        void Clear();

        /// <summary>
        /// Maps a master property id to its display idName.
        /// </summary>
        string GetMasterPropertyIdName(string masterPropertyId);
    }
}
