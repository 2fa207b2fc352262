/*
 * Converts a System.Drawing image to an OLE IPictureDisp by subclassing AxHost to reach its
 * protected static conversion helper.
 */
using System.Drawing;
using System.Windows.Forms;
using stdole;

namespace Melrotra.Solution.PowerPoint.Facade
{
    internal class AxHostConverter : AxHost
    {
        private AxHostConverter()
            : base(string.Empty)
        {
        }

        public static IPictureDisp ImageToPictureDisp(Image image)
        {
            return (IPictureDisp)GetIPictureDispFromPicture(image);
        }
    }
}
