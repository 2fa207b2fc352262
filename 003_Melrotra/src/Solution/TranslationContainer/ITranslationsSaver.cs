namespace Melrotra.Solution.TranslationContainer
{
    /// <summary>
    /// Saves the solution's translations.
    /// </summary>
    public interface ITranslationsSaver : ISolutionContentSaver
    {
    }
}
