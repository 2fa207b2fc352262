/*
 * Declares clipboard access keyed by a format string: testing for data, reading it, writing it,
 * and clearing.
 */
namespace Melrotra.Common.Clipboard
{
    public interface IClipboardProvider
    {
        bool ContainsData(string clipboardFormat);
        object GetData(string clipboardFormat);
        void SetData(string clipboardFormat, object data);
        void ClearClipboard();
    }
}
