/*
 * Holds the collection of paper settings that makes up the paper configuration.
 */
using System.Collections.Generic;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IPaperConfiguration
    {
        ICollection<IPaperSetting> PaperSettings { get; }
    }
}
