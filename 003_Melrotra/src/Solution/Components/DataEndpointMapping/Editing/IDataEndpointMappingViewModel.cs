/*
 * View model for the list of data endpoint mappings. It exposes the mapping list and a sorted view
 * of it, the selection, the edit and clipboard commands, and operations that refresh the list,
 * insert and select a new mapping, remove a mapping and move the selection. GetTargetNames returns
 * the names of the existing targets as a collection.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IDataEndpointMappingViewModel
	{
		IList<IMappingViewModel> Mappings { get; }

		IMappingViewModel SelectedItem { get; set; }

		/// <summary>
		/// Typed as a ribbon command from PatternBase, unlike the clipboard commands, which are
		/// plain ICommand.
		/// </summary>
		PatternBase.IRibbonCommand EditCommand { get; } 

		IEnumerable<IMappingViewModel> MappingsSorted { get; }
		ICommand CopyDataEndpointMappingCommand { get; }
		ICommand PasteDataEndpointMappingCommand { get; }
		ICommand CutDataEndpointMappingCommand { get; }
		void RefreshMappingList();
		void InsertAndSelectNewlyInsertedMapping(IMappingViewModel newMapping);
		ICollection<string> GetTargetNames();
		void RemoveDataEndpointMapping(IMappingViewModel dataEndpointMappingToRemove);
		void MoveSelectedDown();
		void MoveSelectedUp();
	}
}
