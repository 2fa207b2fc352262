/*
 * Creates a new view model for the mapping edit dialog.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditViewModelFactory
	{
		IEditViewModel Create();
	}
}
