namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// A slide, handout or notes master.
	/// </summary>
	public interface Master
	{
		Shapes Shapes { get; }

		CustomLayouts CustomLayouts { get; }

		CustomerData CustomerData { get; }
	}
}
