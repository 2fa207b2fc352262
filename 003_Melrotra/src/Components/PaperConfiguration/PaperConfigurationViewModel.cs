namespace Melrotra.Components.PaperConfiguration
{
    using System.ComponentModel;

    using Melrotra.Components.Tree;
    using Melrotra.Validation;

    /// <summary>
    /// Root of the paper configuration tree: its children are the paper settings, the selected one
    /// is shown beside the tree.
    /// </summary>
    public class PaperConfigurationViewModel : TreeNodeViewModel, IPaperConfigurationViewModel
    {
        private static readonly PropertyChangedEventArgs SelectedChanged = CreatePropertyChangedEventArgs<PaperConfigurationViewModel>(x => x.Selected);

        private IPaperItem selected;

        public string IdName { get; set; }

        /// <summary>
        /// Raises PropertyChanged, so the detail view follows the selection.
        /// </summary>
        public IPaperItem Selected
        {
            get
            {
                return this.selected;
            }

            set
            {
                this.selected = value;
                this.OnPropertyChanged(SelectedChanged);
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Default; }
        }

        public override bool CanHaveChildren
        {
            get { return true; }
        }

        /// <summary>
        /// Nothing is copied in this tree, so nothing needs to be made unique.
        /// </summary>
        public override void EnsureUniqueness()
        {
        }
    }
}
