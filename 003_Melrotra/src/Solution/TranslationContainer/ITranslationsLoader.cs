namespace Melrotra.Solution.TranslationContainer
{
    /// <summary>
    /// Loads the solution's translations.
    /// </summary>
    public interface ITranslationsLoader : ISolutionContentLoader
    {
    }
}
