using System.Collections.Generic;

namespace Melrotra.Solution.OutputManagementContainer
{
    /// <summary>
    /// Describes a class which contains profiles for printing, saving and sending
    /// </summary>
    public interface IOutputManagement
    {
        /// <summary>
        /// Gets the print profiles.
        /// </summary>
        /// <value>The print profiles.</value>
        ICollection<IPrintProfile> PrintProfiles { get; }

        /// <summary>
        /// Save and send profiles share one type but live in separate collections.
        /// </summary>
        ICollection<ISaveSendProfile> SaveProfiles { get; }

        /// <summary>
        /// Same type as SaveProfiles, kept apart.
        /// </summary>
        ICollection<ISaveSendProfile> SendProfiles { get; }
    }
}
