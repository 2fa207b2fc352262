using System;
using System.ComponentModel;
using Melrotra.Components.Tree;
using Melrotra.PatternBase;
using Melrotra.Validation;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// A node of the margins tree. Serializable, since layout sets and page setups are copied
    /// through the clipboard.
    /// </summary>
    [Serializable]
    public abstract class MarginItemViewModel : TreeNodeViewModel, IMarginItemViewModel
    {
        private static readonly PropertyChangedEventArgs IdNameChanged = NotifyPropertyChangedImplementation.CreatePropertyChangedEventArgs<MarginItemViewModel>(x => x.IdName);
        private string idName;

        /// <summary>
        /// Raises PropertyChanged, so the tree shows the name edited in the detail view.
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

        public string Label { get; set; }

        /// <summary>
        /// The margins are not validated.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Default;
            }
        }

        /// <summary>
        /// A pasted copy gets an Id of its own.
        /// </summary>
        public override void EnsureUniqueness()
        {
            this.Id = Guid.NewGuid().ToString();
        }
    }
}
