using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// View model of the OK and Cancel dialog; the window sets DialogResult when a button closes it.
    /// </summary>
    public class OkCancelDialogViewModel : NotifyPropertyChangedImplementation, IOkCancelDialogViewModel
    {
        private string title;

        public bool DialogResult { get; set; }

        public string Title
        {
            get { return this.title; }

            set
            {
                this.title = value;
                this.OnPropertyChanged(() => this.Title);
            }
        }
    }
}
