namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
	/// <summary>
	/// A folder of the source tree with the folders and files below it.
	/// </summary>
	public interface IContentChooserSourceFolderViewModel : IContentChooserItemViewModel, IContentChooserSourceItemContainer
	{
	}
}
