/*
 * Holds one settable clipboard format name and adds no behaviour.
 */
namespace Melrotra.Common.Clipboard
{
    public class ClipboardMind : IClipboardMind
    {
        public string ClipboardFormat
        {
            get;
            set;
        }
    }
}
