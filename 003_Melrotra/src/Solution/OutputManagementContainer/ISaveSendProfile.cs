using System.Collections.Generic;

namespace Melrotra.Solution.OutputManagementContainer
{
    /// <summary>
    /// Describes a SaveSend profile consisting of all information on how to save a document.
    /// </summary>
    public interface ISaveSendProfile : IProfileBase
    {
        /// <summary>
        /// Output instructions held as plain strings.
        /// </summary>
        ICollection<string> OutputMethodInstructions { get; }
    }
}
