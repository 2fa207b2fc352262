/*
 * Creates a new view model for the edit dialog without a target name.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditWithoutTargetNameViewModelFactory
	{
		IEditWithoutTargetNameViewModel Create();
	}
}
