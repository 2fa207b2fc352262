/*
 * Declares one clipboard format string that implementers expose for both reading and writing.
 */
namespace Melrotra.Common.Clipboard
{
    public interface IClipboardMind
    {
        string ClipboardFormat { get; set; }
    }
}
