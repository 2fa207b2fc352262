using System;
using System.Collections.Generic;
using static Melrotra.Solution.WordMasterTemplate.Pictures.OutputProfileSpecific;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// One output profile's picture for a page setup; copied with its page setup, so it is
    /// serializable. The texts of the data usages are filled by the factory.
    /// </summary>
    [Serializable]
    public class OutputProfileSpecificViewModel : IOutputProfileSpecificViewModel
    {
        public OutputProfileSpecificViewModel()
        {
            this.UseDataEntries = new Dictionary<UseData, string>();
        }

        public string Source { get; set; }

        public string ProfileId { get; set; }

        public string ProfileLabel { get; set; }

        public string ProfileType { get; set; }

        public IDictionary<UseData, string> UseDataEntries { get; private set; }

        public UseData DataUsage { get; set; }
    }
}
