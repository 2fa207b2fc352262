namespace Melrotra.ApplicationCommon.Localization
{
    /// <summary>
    ///   Loads the interface and solution translations into the localization dictionary.
    /// </summary>
    public interface ILocalizationLoader
    {
        void Load();
    }
}
