namespace Melrotra.Components.PaperConfiguration
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// One output profile of a paper setting, with its output settings in an observable collection.
    /// </summary>
    public class OutputProfileViewModel : IOutputProfileViewModel
    {
        public OutputProfileViewModel()
        {
            this.OutputSettings = new ObservableCollection<IOutputSettingViewModel>();
        }

        public string ProfileId { get; set; }

        public string Type { get; set; }

        public IEnumerable<IOutputSettingViewModel> OutputSettings { get; private set; }

        public string Label { get; set; }

        /// <summary>
        /// Gives the profile and each of its settings their label from the values filled in: the
        /// type with the profile's id, the name with the setting's type, e.g. "Printer (Print)".
        /// </summary>
        public void Initialize()
        {
            this.Label = string.Format("{0} ({1})", this.Type, this.ProfileId);
            foreach (var outputSetting in this.OutputSettings)
            {
                outputSetting.Label = string.Format("{0} ({1})", outputSetting.Name, outputSetting.Type);
            }
        }
    }
}
