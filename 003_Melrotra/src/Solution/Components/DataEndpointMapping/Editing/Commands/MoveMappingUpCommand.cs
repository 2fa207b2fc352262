/*
 * Ribbon command that asks the view model to move the selected mapping one place up; it is enabled
 * only when the list is not empty and an item is selected.
 */
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    public class MoveMappingUpCommand : IRibbonCommand
    {
        private readonly IDataEndpointMappingViewModel dataEndpointMappingViewModel;

        public MoveMappingUpCommand(IDataEndpointMappingViewModel dataEndpointMappingViewModel)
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
            dataEndpointMappingViewModel.MoveSelectedUp();
        }

        public bool CanExecute()
        {
            // Neither check looks at position, so the command stays enabled on the first item, and
            // that case is left to MoveSelectedUp.
            return HasMappings && IsMappingSelected;
        }
    }
}
