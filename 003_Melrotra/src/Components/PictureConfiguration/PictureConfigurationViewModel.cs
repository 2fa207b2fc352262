using System.ComponentModel;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// The root of the picture configuration tree: its children are the pictures, theirs the page
    /// setups; one node of the tree may be selected.
    /// </summary>
    public class PictureConfigurationViewModel : PictureItemViewModel, IPictureConfigurationViewModel
    {
        private static readonly PropertyChangedEventArgs SelectedItemChanged = CreatePropertyChangedEventArgs<PictureConfigurationViewModel>(x => x.SelectedItem);
        private IPictureItemViewModel selectedItem;

        /// <summary>
        /// Raises PropertyChanged, so the detail view follows the selection.
        /// </summary>
        public IPictureItemViewModel SelectedItem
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
            get { return true; }
        }
    }
}
