/*
 * Creates a new edit view for mappings that have no target name.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditWithoutTargetNameViewFactory
	{
		IEditWithoutTargetNameView Create();
	}
}
