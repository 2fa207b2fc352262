using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Title and result of a dialog; both raise PropertyChanged so the bound window follows.
    /// </summary>
    public class DialogViewModel<TResult> : NotifyPropertyChangedImplementation, IDialogViewModel<TResult>
    {
        private string title;
        private TResult returnValue;

        public string Title
        {
            get { return this.title; }

            set
            {
                this.title = value;
                this.OnPropertyChanged(() => this.Title);
            }
        }

        public TResult ReturnValue
        {
            get { return this.returnValue; }

            set
            {
                this.returnValue = value;
                this.OnPropertyChanged(() => this.ReturnValue);
            }
        }
    }
}
