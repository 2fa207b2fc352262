/*
 * COM collection of custom layouts that can be counted, indexed and enumerated.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
	[Guid("914934F2-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	public interface CustomLayouts : Collection, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the COM enumerator; the custom marshaler turns it into a .NET IEnumerator
		/// so foreach works.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		int Count
		{
			[DispId(11)]
			get;
		}

		/// <summary>
		/// Index travels as a VARIANT, so it is typed as object.
		/// </summary>
		CustomLayout this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			get;
		}
	}
}
