/*
 * Ribbon command that removes the selected mapping from the view model's list; it is enabled only
 * while the list has entries and one of them is selected.
 */
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    public class DeleteMappingCommand : IRibbonCommand
    {
        private readonly IDataEndpointMappingViewModel viewModel;

        public DeleteMappingCommand(IDataEndpointMappingViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        private bool HasMappings { get { return viewModel.Mappings.Count > 0; } }
        private bool IsMappingSelected { get { return viewModel.SelectedItem != null; } }

        public void Execute()
        {
            DeleteMapping();
        }

        public bool CanExecute()
        {
            return (HasMappings && IsMappingSelected);
        }

        private void DeleteMapping()
        {
            // The index is looked up before SelectedItem is cleared, because the lookup needs it;
            // removal then goes by position.
            int index = viewModel.Mappings.IndexOf(viewModel.SelectedItem);
            viewModel.SelectedItem = null;
            viewModel.Mappings.RemoveAt(index);
        }
    }
}
