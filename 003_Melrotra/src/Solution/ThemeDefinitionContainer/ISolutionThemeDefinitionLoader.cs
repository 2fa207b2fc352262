namespace Melrotra.Solution.ThemeDefinitionContainer
{
    /// <summary>
    /// Loads the solution's theme definition.
    /// </summary>
    public interface ISolutionThemeDefinitionLoader : ISolutionContentLoader
    {
    }
}
