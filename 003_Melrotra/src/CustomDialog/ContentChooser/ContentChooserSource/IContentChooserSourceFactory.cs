/*
 * Creates the folder view model used on the chooser's source side.
 */
namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
	public interface IContentChooserSourceFactory
	{
		IContentChooserSourceFolderViewModel CreateContentChooserSourceFolderViewModel();
	}
}
