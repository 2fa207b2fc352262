namespace Melrotra.Solution.ThemeDefinitionContainer
{
    /// <summary>
    /// Writes the solution's theme definition into the solution file.
    /// </summary>
    public interface ISolutionThemeDefinitionSaver : ISolutionContentSaver
    {
    }
}
