namespace Melrotra.Solution.SolutionSettingsContainer
{
    /// <summary>
    /// Loads the solution settings (id and version).
    /// </summary>
    public interface ISolutionSettingsLoader : ISolutionContentLoader
    {
    }
}
