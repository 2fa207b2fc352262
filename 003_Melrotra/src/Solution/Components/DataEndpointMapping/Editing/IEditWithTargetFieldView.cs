/*
 * Edit view for mappings that have a target field, initialized with its view model.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditWithTargetFieldView
	{
		bool? ShowDialog();
		void Initialize(IEditWithTargetFieldViewModel editWithTargetFieldViewModel);
	}
}
