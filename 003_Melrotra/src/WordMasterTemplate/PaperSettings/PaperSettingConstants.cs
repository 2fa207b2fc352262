/*
 * Holds string names for paper setting data. The first group gives singular and plural names for
 * paper settings, output profiles and output settings. The second gives field names that match the
 * members of those types. Each value equals the name of its constant, for example IdName is
 * "IdName", so renaming a constant does not change the stored text.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
    public static class PaperSettingConstants
    {
        public const string PaperSetting = "PaperSetting";
        public const string PaperSettings = "PaperSettings";
        public const string OutputProfile = "OutputProfile";
        public const string OutputProfiles = "OutputProfiles";
        public const string OutputSetting = "OutputSetting";
        public const string OutputSettings = "OutputSettings";

        public const string IdName = "IdName";
        public const string PaperSize = "PaperSize";
        public const string Orientation = "Orientation";
        public const string IsSelected = "IsSelected";
        public const string Id = "Id";
        public const string Type = "Type";
            public const string Source = "Source";
            public const string Name = "Name";
    }
}
