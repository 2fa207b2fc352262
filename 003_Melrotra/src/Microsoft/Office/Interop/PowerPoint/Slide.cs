/*
 * Declares the members of a PowerPoint slide that the program uses: its shapes, tags, layout,
 * design and index, and selecting, exporting and deleting.
 */
namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// One slide.
	/// </summary>
	public interface Slide
	{
		Application Application { get; }

		Shapes Shapes { get; }

		Tags Tags { get; }

		int SlideIndex { get; }

		Master Master { get; }

		CustomLayout CustomLayout { get; set; }

		Design Design { get; set; }

		void ApplyTheme(string themeName);

		void Select();

		void Export(string FileName, string FilterName);

		void Delete();
	}
}
