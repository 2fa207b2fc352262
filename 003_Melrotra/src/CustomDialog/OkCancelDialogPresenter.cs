using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Wraps a sub-presenter in a dialog with a title and OK and Cancel buttons. The caller puts
    /// the sub-view into the window and shows it between Show and Save; the result is false until
    /// Save copies it from the view model.
    /// </summary>
    public class OkCancelDialogPresenter : IOkCancelDialogPresenter
    {
        private readonly IOkCancelDialogViewModel okCancelDialogViewModel;
        private IPresenter subPresenter;
        private string title;

        public OkCancelDialogPresenter(IOkCancelDialogViewModel okCancelDialogViewModel)
        {
            this.okCancelDialogViewModel = okCancelDialogViewModel;
        }

        public bool DialogResult { get; private set; }

        public void Initialize(IPresenter subPresenter, string title)
        {
            this.subPresenter = subPresenter;
            this.title = title;
        }

        public void Show()
        {
            this.DialogResult = false;
            this.okCancelDialogViewModel.DialogResult = false;
            this.okCancelDialogViewModel.Title = this.title;
            this.subPresenter.Show();
        }

        public void Save()
        {
            this.subPresenter.Save();
            this.DialogResult = this.okCancelDialogViewModel.DialogResult;
        }
    }
}
