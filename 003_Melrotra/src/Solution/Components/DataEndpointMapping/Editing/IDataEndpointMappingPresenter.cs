/*
 * Opens editing for a selected mapping, or inserts a new mapping of a given target type.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IDataEndpointMappingPresenter
	{
		void EditMapping(IMappingViewModel selectedItem);
		void InsertMapping(string targetType);
	}
}
