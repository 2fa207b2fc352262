namespace Microsoft.Office.Core
{
	/// <summary>
	/// The chart types whose colours go by point (pies and doughnuts); any other type goes by
	/// series.
	/// </summary>
	public enum XlChartType
	{
		xlPie,
		xl3DPie,
		xlPieExploded,
		xl3DPieExploded,
		xlPieOfPie,
		xlBarOfPie,
		xlDoughnut,
		xlDoughnutExploded
	}
}
