using System.Collections.Generic;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    ///<summary>
    /// Provides methods to translate an IOfficeIntegration object into an xml representation.
    /// Dependend on the type of the processed object, implementations of this interface will
    /// create other Xml properties
    /// <seealso>Melrotra.Solution.OfficeIntegrationContainer.IOfficeIntegration</seealso>
    /// </summary>
    public interface IOfficeIntegrationTranslator
    {
        /// <summary>
        /// Writes all the tabs in one call, in the order given.
        /// </summary>
        void Save(IEnumerable<IOfficeIntegrationTab> tabs);
    }
}
