/*
 * View model of one output profile: an id, type and label, its output settings as a get-only
 * sequence, and a parameterless Initialize.
 */
using System.Collections.Generic;

namespace Melrotra.Components.PaperConfiguration
{
    public interface IOutputProfileViewModel
    {
        string ProfileId { get; set; }
        string Type { get; set; }
        IEnumerable<IOutputSettingViewModel> OutputSettings { get; }
        string Label { get; set; }
        void Initialize();
    }
}
