/*
 * Creates a new mapping view model each time it is called.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IMappingViewModelFactory
	{
		IMappingViewModel Create();
	}
}
