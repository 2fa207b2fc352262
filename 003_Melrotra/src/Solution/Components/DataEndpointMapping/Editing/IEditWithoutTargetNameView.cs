/*
 * Edit view for mappings that have no target name, initialized with its view model.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditWithoutTargetNameView
	{
		bool? ShowDialog();
		void Initialize(IEditWithoutTargetNameViewModel editWithoutTargetNameViewModel);
	}
}
