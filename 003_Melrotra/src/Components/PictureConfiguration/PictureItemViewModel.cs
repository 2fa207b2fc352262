using System;
using System.ComponentModel;
using Melrotra.Components.Tree;
using Melrotra.Validation;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Base of the picture configuration tree's nodes: a name, raised when it changes so the tree
    /// follows the detail view, and no validation of their own.
    /// </summary>
    [Serializable]
    public abstract class PictureItemViewModel : TreeNodeViewModel, IPictureItemViewModel
    {
        private static readonly PropertyChangedEventArgs IdNameChanged = CreatePropertyChangedEventArgs<PictureItemViewModel>(x => x.IdName);
        private string idName;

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

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Default; }
        }

        /// <summary>
        /// A pasted copy gets an Id of its own, so a pasted picture is saved as another picture.
        /// </summary>
        public override void EnsureUniqueness()
        {
            this.Id = Guid.NewGuid().ToString();
        }
    }
}
