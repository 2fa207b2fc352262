/*
 * Holds the print, save and send profile collections. They start empty and cannot be replaced,
 * because their setters are private.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.OutputManagementContainer
{
    public class OutputManagement : IOutputManagement
    {
        /// <summary>
        /// The loader clears and refills these same collection objects, so any code holding a
        /// reference to them sees each load.
        /// </summary>
        public OutputManagement()
        {
            PrintProfiles = new List<IPrintProfile>();
            SaveProfiles = new List<ISaveSendProfile>();
            SendProfiles = new List<ISaveSendProfile>();
        }

        public enum ProfileType
        {
            Print,
            Save,
            Send
        }

        public ICollection<IPrintProfile> PrintProfiles { get; private set; }

        public ICollection<ISaveSendProfile> SaveProfiles { get; private set; }

        public ICollection<ISaveSendProfile> SendProfiles { get; private set; }
    }
}
