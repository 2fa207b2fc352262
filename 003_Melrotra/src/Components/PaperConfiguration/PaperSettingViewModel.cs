namespace Melrotra.Components.PaperConfiguration
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    using Melrotra.Components.Tree;
    using Melrotra.Solution.Word;
    using Melrotra.Validation;

    /// <summary>
    /// One paper setting in the tree. The selection lists' texts and the output profiles are
    /// filled by the presenters; the profiles' collection is observable.
    /// </summary>
    public class PaperSettingViewModel : TreeNodeViewModel, IPaperSettingViewModel
    {
        private static readonly PropertyChangedEventArgs IdNameChanged = CreatePropertyChangedEventArgs<PaperSettingViewModel>(x => x.IdName);

        private string idName;

        public PaperSettingViewModel()
        {
            this.idName = string.Empty;
            this.OutputProfiles = new ObservableCollection<IOutputProfileViewModel>();
            this.Orientations = new Dictionary<Orientation, string>();
            this.PaperSizes = new Dictionary<PaperSize, string>();
        }

        /// <summary>
        /// Raises PropertyChanged, so the tree shows the name being edited.
        /// </summary>
        public string IdName
        {
            get
            {
                return this.idName;
            }

            set
            {
                this.idName = value;
                this.OnPropertyChanged(IdNameChanged);
            }
        }

        public PaperSize PaperSize { get; set; }

        public Orientation Orientation { get; set; }

        public IEnumerable<IOutputProfileViewModel> OutputProfiles { get; private set; }

        public IDictionary<Orientation, string> Orientations { get; private set; }

        public IDictionary<PaperSize, string> PaperSizes { get; private set; }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Default; }
        }

        public override bool CanHaveChildren
        {
            get { return false; }
        }

        /// <summary>
        /// Nothing is copied in this tree, so nothing needs to be made unique.
        /// </summary>
        public override void EnsureUniqueness()
        {
        }
    }
}
