namespace Microsoft.Office.Core
{
	/// <summary>
	/// Base of the Office objects that the custom XML part collections derive from; no member of it
	/// is called.
	/// </summary>
	public interface _IMsoDispObj
	{
	}
}
