/*
 * Holds an output profile's id and type, together with its collection of output settings.
 */
using System.Collections.Generic;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IOutputProfile
    {
        string Id { get; set; }
        string Type { get; set; }
        ICollection<IOutputSetting> OutputSettings { get; }
    }
}
