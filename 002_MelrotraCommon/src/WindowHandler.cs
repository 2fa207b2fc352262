/*
 * Walks the top level windows through the Win32 EnumWindows callback to find a caption that holds
 * two given substrings, and returns the handle of the first match.
 */
namespace Melrotra.Common
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public class WindowHandler : IWindowHandler
    {
        /// <summary>
        /// EnumWindows calls this back once for each window; returning false stops the enumeration.
        /// </summary>
        private delegate bool EnumWindowsProc(IntPtr windowHandle, IntPtr parameter);

        /// <summary>
        /// Returns the first top level window whose caption contains both parts, or zero.
        /// </summary>
        public nint FindWindowPartial(string captionPart, string otherCaptionPart)
        {
            IntPtr found = IntPtr.Zero;

            EnumWindows(
                (windowHandle, parameter) =>
                {
                    // The capacity is the caption length plus one because GetWindowText counts the
                    // terminating null within its maximum.
                    var caption = new StringBuilder(GetWindowTextLength(windowHandle) + 1);
                    GetWindowText(windowHandle, caption, caption.Capacity);

                    // The comparison is ordinal and case sensitive, and an empty part matches
                    // every caption.
                    if (caption.ToString().Contains(captionPart) && caption.ToString().Contains(otherCaptionPart))
                    {
                        found = windowHandle;
                        return false;
                    }

                    return true;
                },
                IntPtr.Zero);

            return found;
        }

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc enumProc, IntPtr parameter);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowText(IntPtr windowHandle, StringBuilder text, int maxCount);

        [DllImport("user32.dll")]
        private static extern int GetWindowTextLength(IntPtr windowHandle);
    }
}
