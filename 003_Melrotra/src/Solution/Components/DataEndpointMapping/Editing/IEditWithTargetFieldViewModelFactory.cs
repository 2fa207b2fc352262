/*
 * Creates a new view model for the edit dialog with a target field.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditWithTargetFieldViewModelFactory
	{
		IEditWithTargetFieldViewModel Create();
	}
}
