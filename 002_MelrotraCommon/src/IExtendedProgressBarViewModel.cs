/*
 * Declares three read-only values: text, an image source string and a float progress.
 */
namespace Melrotra.Common
{
    public interface IExtendedProgressBarViewModel
    {
        string Text { get; }
        string ImageSource { get; }
        float ProgressStatus { get; }
    }
}
