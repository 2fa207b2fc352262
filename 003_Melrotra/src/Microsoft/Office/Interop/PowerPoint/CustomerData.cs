/*
 * COM collection of customer data, enumerable like the other collections, whose Add creates and
 * returns a new custom XML part.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
	[DefaultMember("Item")]
	[Guid("914934F6-5A91-11CF-8700-00AA0060263B")]
	[ComImport]
	public interface CustomerData : Collection, IEnumerable
	{
		/// <summary>
		/// The custom marshaler adapts the COM enumerator at DispId -4 so foreach works.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(2003)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CustomXMLPart Add();
	}
}
