/*
 * Creates a new edit view for mappings that have a target field.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IEditWithTargetFieldViewFactory
	{
		IEditWithTargetFieldView Create();
	}
}
