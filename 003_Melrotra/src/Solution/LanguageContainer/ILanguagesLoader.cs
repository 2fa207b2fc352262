namespace Melrotra.Solution.LanguageContainer
{
    /// <summary>
    /// Loads the solution's languages.
    /// </summary>
    public interface ILanguagesLoader : ISolutionContentLoader
    {
    }
}
