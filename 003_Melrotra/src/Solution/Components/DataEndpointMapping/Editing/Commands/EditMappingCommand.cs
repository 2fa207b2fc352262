/*
 * Ribbon command that hands the selected mapping to the presenter for editing. It is enabled under
 * the same rule as delete: the list is non-empty and an item is selected.
 */
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    public class EditMappingCommand : IRibbonCommand
    {
        private readonly IDataEndpointMappingViewModel viewModel;
        private readonly IDataEndpointMappingPresenter presenter;

        public EditMappingCommand(IDataEndpointMappingViewModel viewModel, IDataEndpointMappingPresenter presenter)
        {
            this.viewModel = viewModel;
            this.presenter = presenter;
        }

        private bool HasMappings { get { return viewModel.Mappings.Count > 0; } }
        private bool IsMappingSelected { get { return viewModel.SelectedItem != null; } }

        public void Execute()
        {
            EditMapping();
        }

        public bool CanExecute()
        {
            return (HasMappings && IsMappingSelected);
        }

        private void EditMapping()
        {
            // Passes SelectedItem as it stands at call time; the presenter does the actual
            // editing.
            presenter.EditMapping(viewModel.SelectedItem);
        }
    }
}
