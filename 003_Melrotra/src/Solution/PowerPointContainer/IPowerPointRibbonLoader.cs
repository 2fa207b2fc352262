namespace Melrotra.Solution.PowerPointContainer
{
    /// <summary>
    /// Loads the add-in's PowerPoint ribbon file for the user's language.
    /// </summary>
    public interface IPowerPointRibbonLoader : ISolutionContentLoader
    {
    }
}
