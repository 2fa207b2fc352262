/*
 * Per-output-profile picture settings: the source, the profile's id, label and type, and how data
 * is used.
 */
using System.Collections.Generic;
using Melrotra.Solution.WordMasterTemplate.Pictures;
using static Melrotra.Solution.WordMasterTemplate.Pictures.OutputProfileSpecific;

namespace Melrotra.Components.PictureConfiguration
{
    public interface IOutputProfileSpecificViewModel
    {
        string Source { get; set; }
        string ProfileId { get; set; }
        string ProfileLabel { get; set; }
        string ProfileType { get; set; }

        /// <summary>
        /// Maps each UseData value to a display string, so a selector can list the choices that
        /// DataUsage accepts.
        /// </summary>
        IDictionary<UseData, string> UseDataEntries { get; }
        UseData DataUsage { get; set; }
    }
}
