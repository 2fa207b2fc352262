namespace Melrotra.Components.OfficeIntegration
{
    using System.ComponentModel;
    using System.Linq;

    using Melrotra.PatternBase;
    using Melrotra.Validation;

    /// <summary>
    /// Root of one product's ribbon tree: its children are the tabs. The selected element is the
    /// one the ribbon commands work on.
    /// </summary>
    public class OfficeIntegrationRootViewModel : OfficeIntegrationContainerViewModel, IOfficeIntegrationRootViewModel
    {
        private static readonly PropertyChangedEventArgs SelectedItemChanged = NotifyPropertyChangedImplementation.CreatePropertyChangedEventArgs<OfficeIntegrationRootViewModel>(x => x.SelectedItem);
        private IOfficeIntegrationViewModel selectedItem;

        /// <summary>
        /// Selecting an element unselects the one selected before, so at most one node of the tree
        /// is selected.
        /// </summary>
        public IOfficeIntegrationViewModel SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                if (this.selectedItem != null)
                {
                    this.selectedItem.IsSelected = false;
                }

                this.selectedItem = value;
                if (this.selectedItem != null)
                {
                    this.selectedItem.IsSelected = true;
                }

                this.OnPropertyChanged(SelectedItemChanged);
            }
        }

        /// <summary>
        /// The worst level of the tabs.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return this.Children.Select(child => child.ValidationLevel).DefaultIfEmpty(ValidationLevel.Default).Max();
            }
        }
    }
}
