namespace Microsoft.Office.Core
{
	/// <summary>
	/// The kinds of shape that the code tells apart.
	/// </summary>
	public enum MsoShapeType
	{
		msoAutoShape,
		msoChart,
		msoGroup,
		msoPicture,
		msoPlaceholder
	}
}
