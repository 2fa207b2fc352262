/*
 * Creates a content container view model for the chooser's target side.
 */
namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
	public interface IContentChooserTargetFactory
	{
		IContentContainerViewModel CreateContentContainer();
	}
}
