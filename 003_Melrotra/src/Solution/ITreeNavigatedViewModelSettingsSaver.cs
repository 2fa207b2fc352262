namespace Melrotra.Solution
{
    /// <summary>
    /// Writes the selected and expanded items of one tree.
    /// </summary>
    public interface ITreeNavigatedViewModelSettingsSaver : ISolutionContentSaver
    {
    }
}
