/*
 * Forwards clipboard checks, reads, writes and clearing straight to the WPF
 * System.Windows.Clipboard class, which expects to be called on an STA thread.
 */
namespace Melrotra.Common.Clipboard
{
    public class ClipboardProvider : IClipboardProvider
    {
        public bool ContainsData(string clipboardFormat)
        {
            return System.Windows.Clipboard.ContainsData(clipboardFormat);
        }

        public object GetData(string clipboardFormat)
        {
            // Checks the format first, so an absent format yields null instead of a call to
            // GetData.
            if (!System.Windows.Clipboard.ContainsData(clipboardFormat))
            {
                return null;
            }

            return System.Windows.Clipboard.GetData(clipboardFormat);
        }

        public void SetData(string clipboardFormat, object data)
        {
            System.Windows.Clipboard.SetData(clipboardFormat, data);
        }

        public void ClearClipboard()
        {
            System.Windows.Clipboard.Clear();
        }
    }
}
