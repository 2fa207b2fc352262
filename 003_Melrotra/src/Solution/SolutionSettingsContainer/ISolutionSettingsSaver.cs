namespace Melrotra.Solution.SolutionSettingsContainer
{
    /// <summary>
    /// Writes the solution settings back into the solution file.
    /// </summary>
    public interface ISolutionSettingsSaver : ISolutionContentSaver
    {
    }
}
