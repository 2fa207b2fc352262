namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// Colour indexes of chart series and points; automatic hands the colour back to the chart.
	/// </summary>
	public enum XlColorIndex
	{
		xlColorIndexAutomatic
	}
}
