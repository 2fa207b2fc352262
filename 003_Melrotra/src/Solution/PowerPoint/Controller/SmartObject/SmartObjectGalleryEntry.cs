 /*
  * One gallery item: the smart object file it came from, the image's 1-based position within that
  * file, a display label and a thumbnail.
  */
 using System.Drawing;

namespace Melrotra.Solution.PowerPoint.Controller.SmartObject
{
	public class SmartObjectGalleryEntry : ISmartObjectGalleryEntry
	{
		public string Path { get; set; }
		public int Index { get; set; }
		public string Label { get; set; }
		public Bitmap Thumbnail { get; set; }
	}
}
