/*
 * Ribbon view for the mapping edit dialog, initialized with its view model.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditRibbonView
	{
		void Initialize(IEditRibbonViewModel editRibbonViewModel);
	}
}
