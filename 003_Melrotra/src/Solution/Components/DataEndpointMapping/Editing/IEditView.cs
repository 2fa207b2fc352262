/*
 * Mapping edit view, initialized with its view model; ShowDialog returns a nullable bool.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditView
	{
		bool? ShowDialog();
		void Initialize(IEditViewModel editViewModel);
	}
}
