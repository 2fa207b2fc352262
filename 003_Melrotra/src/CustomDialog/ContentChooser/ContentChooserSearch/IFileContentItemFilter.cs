namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
	/// <summary>
	/// A filter whose criteria apply to the file name only.
	/// </summary>
	public interface IFileContentItemFilter : IContentItemFilter
	{
	}
}
