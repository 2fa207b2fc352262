using System.ComponentModel;
using Melrotra.PatternBase;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// The root of the margins tree: its children are the layout sets.
    /// </summary>
    public class MarginsRootViewModel : MarginItemViewModel, IMarginsRootViewModel
    {
        private static readonly PropertyChangedEventArgs SelectedItemChanged = NotifyPropertyChangedImplementation.CreatePropertyChangedEventArgs<MarginsRootViewModel>(x => x.SelectedItem);
        private IMarginItemViewModel selectedItem;

        /// <summary>
        /// Raises PropertyChanged, so the detail view follows the selection.
        /// </summary>
        public IMarginItemViewModel SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                this.selectedItem = value;
                this.OnPropertyChanged(SelectedItemChanged);
            }
        }

        public override bool CanHaveChildren
        {
            get
            {
                return true;
            }
        }
    }
}
