/*
 * Ribbon command that asks the view model to move the selected mapping one place down; it is
 * enabled only when the list is not empty and an item is selected.
 */
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    public class MoveMappingDownCommand : IRibbonCommand
    {
        private readonly IDataEndpointMappingViewModel dataEndpointMappingViewModel;

        public MoveMappingDownCommand(IDataEndpointMappingViewModel dataEndpointMappingViewModel)
        {
            this.dataEndpointMappingViewModel = dataEndpointMappingViewModel;
        }

        private bool HasMappings
        {
            get { return dataEndpointMappingViewModel.Mappings.Count > 0; }
        }

        private bool IsMappingSelected
        {
            get { return dataEndpointMappingViewModel.SelectedItem != null; }
        }

        public void Execute()
        {
            dataEndpointMappingViewModel.MoveSelectedDown();
        }

        public bool CanExecute()
        {
            // Neither check looks at position, so the command stays enabled on the last item, and
            // that case is left to MoveSelectedDown.
            return HasMappings && IsMappingSelected;
        }
    }
}
