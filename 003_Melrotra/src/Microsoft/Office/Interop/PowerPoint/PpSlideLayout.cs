namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// Slide layouts; new slides take the custom one.
	/// </summary>
	public enum PpSlideLayout
	{
		ppLayoutCustom
	}
}
