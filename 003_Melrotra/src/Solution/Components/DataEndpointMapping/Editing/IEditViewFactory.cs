/*
 * Creates a new mapping edit view each time it is called.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditViewFactory
	{
		IEditView Create();
	}
}
