using System.Collections;

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// The slides of a presentation, one-based.
	/// </summary>
	public interface Slides : Collection
	{
		int Count { get; }

		Slide this[int Index] { get; }

		Slide Add(int Index, PpSlideLayout Layout);

		Slide AddSlide(int Index, CustomLayout pCustomLayout);

		/// <summary>
		/// Inserts the slides of the file after the slide at Index (0: before the first).
		/// </summary>
		int InsertFromFile(string FileName, int Index);
	}
}
