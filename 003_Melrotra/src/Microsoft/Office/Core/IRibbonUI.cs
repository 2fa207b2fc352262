/*
 * COM interface for refreshing the whole ribbon, or one control by its ID.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	[Guid("000C03A7-0000-0000-C000-000000000046")]
	[ComImport]
	public interface IRibbonUI
	{
		[DispId(1)]
		void Invalidate();

		[DispId(2)]
		void InvalidateControl([In, MarshalAs(UnmanagedType.BStr)] string ControlID);
	}
}
