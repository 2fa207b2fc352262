namespace Melrotra.Localization.TranslationsBase
{
    /// <summary>
    ///   A translation with the text to show in a language it has no text for.
    /// </summary>
    public interface ITranslationWithDefault : ITranslation
    {
        string DefaultValue { get; set; }
    }
}
