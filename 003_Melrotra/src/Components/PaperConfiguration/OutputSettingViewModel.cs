namespace Melrotra.Components.PaperConfiguration
{
    /// <summary>
    /// One output setting of an output profile.
    /// </summary>
    public class OutputSettingViewModel : IOutputSettingViewModel
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string Source { get; set; }

        public string Label { get; set; }
    }
}
