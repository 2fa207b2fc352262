/*
 * Describes a paper setting by its id name, paper size and orientation, with its output profiles
 * and a selection flag.
 */
using System.Collections.Generic;
using Melrotra.Solution.Word;

namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public interface IPaperSetting
    {
        string IdName { get; set; }
        PaperSize PaperSize { get; set; }
        Orientation Orientation { get; set; }
        ICollection<IOutputProfile> OutputProfiles { get; }    
        bool IsSelected { get; set; }
    }
}
