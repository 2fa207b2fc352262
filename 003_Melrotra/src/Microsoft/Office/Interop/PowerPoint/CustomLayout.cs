/*
 * COM interface for one PowerPoint custom layout, giving its shapes and a name that can be read
 * and set.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
	[Guid("914934F3-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	public interface CustomLayout
	{
		Shapes Shapes
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2003)]
			get;
		}

		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2006)]
			get;
			[DispId(2006)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
