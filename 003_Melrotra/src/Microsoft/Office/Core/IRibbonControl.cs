using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	/// <summary>
	/// COM interface for the ribbon control passed to ribbon callbacks; Id, Context and Tag are
	/// read-only.
	/// </summary>
	[Guid("000C0395-0000-0000-C000-000000000046")]
	[ComImport]
	public interface IRibbonControl
	{
		string Id
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1)]
			get;
		}

		/// <summary>
		/// The window the control belongs to, read late bound (Context.Presentation).
		/// </summary>
		dynamic Context
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(2)]
			get;
		}

		string Tag
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(3)]
			get;
		}
	}
}
