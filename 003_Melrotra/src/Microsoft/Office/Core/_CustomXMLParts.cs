/*
 * COM interface over a document's custom XML parts: count them, add a part from an XML string, or
 * select the parts in a given namespace.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	[ComImport]
	[DefaultMember("Item")]
	[Guid("000CDB09-0000-0000-C000-000000000046")]
	public interface _CustomXMLParts : _IMsoDispObj, IEnumerable
	{
		int Count
		{
			[DispId(1610809345)]
			get;
		}

		/// <summary>
		/// XML defaults to an empty string and SchemaCollection is optional, so Add can be called
		/// with no arguments.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610809347)]
		CustomXMLPart Add([In, Optional, DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string XML, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SchemaCollection);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610809349)]
		CustomXMLParts SelectByNamespace([In, MarshalAs(UnmanagedType.BStr)] string NamespaceURI);
	}
}
