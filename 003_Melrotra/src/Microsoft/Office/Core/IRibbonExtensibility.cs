/*
 * COM interface through which the ribbon asks an add-in for its custom UI XML, given the ribbon
 * ID.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	[Guid("000C0396-0000-0000-C000-000000000046")]
	[ComImport]
	public interface IRibbonExtensibility
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1)]
		string GetCustomUI([In, MarshalAs(UnmanagedType.BStr)] string RibbonID);
	}
}
