namespace Melrotra.Solution
{
    /// <summary>
    /// Loads the selected and expanded items of one tree.
    /// </summary>
    public interface ITreeNavigatedViewModelSettingsLoader : ISolutionContentLoader
    {
    }
}
