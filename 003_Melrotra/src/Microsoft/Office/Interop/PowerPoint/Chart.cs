using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// Embedded COM type holding only the members this program uses; the DispIds must match the
	/// type library.
	/// </summary>
	[Guid("92D41A55-F07E-4CA4-AF6F-BEF486AA4E6F")]
	[ComImport]
	public interface Chart
	{
		XlChartType ChartType
		{
			[DispId(1400)]
			get;
			[DispId(1400)]
			[param: In]
			set;
		}

		/// <summary>
		/// LCIDConversion(1) makes the runtime pass the locale ID as the second argument; Index may
		/// be left out. Its series are enumerated late bound.
		/// </summary>
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(2043)]
		dynamic SeriesCollection([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index);
	}
}
