/*
 * Renders a caption image and saves it to path. The bitmap has the given size and a silver
 * background. The text is drawn from the top-left corner in 20-pixel bold black Arial, inside a
 * one-pixel black border.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Graphics = System.Drawing.Graphics;

namespace Melrotra.MasterTemplate
{
    public class ImageCreator : IImageCreator
    {
        public void CreateTextImage(string path, string text, int pictureWidth, int pictureHeight)
        {
            var bitmap = new Bitmap(pictureWidth, pictureHeight);
            var font = new Font("Arial", 20, FontStyle.Bold, GraphicsUnit.Pixel);
            var graphics = Graphics.FromImage(bitmap);
            graphics.Clear(Color.Silver);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            graphics.DrawString(text, font, new SolidBrush(Color.Black), 0, 0);
            // Subtracting one from width and height keeps the border's right and bottom edges
            // inside the bitmap.
            graphics.DrawRectangle(new Pen(Color.Black, 1), 0, 0, pictureWidth - 1, pictureHeight -1);
            graphics.Flush();
            bitmap.Save(path);
        }
    }
}
