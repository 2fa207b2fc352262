namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// The views of a document window and its panes that the code tells apart.
	/// </summary>
	public enum PpViewType
	{
		ppViewNormal,
		ppViewSlide,
		ppViewSlideSorter
	}
}
