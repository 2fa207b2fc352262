namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
	/// <summary>
	/// View model of the source tree; its children are the root folders.
	/// </summary>
	public interface IContentChooserSourceViewModel : IContentChooserSourceItemContainer
	{
	}
}
