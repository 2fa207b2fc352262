using Appccelerate.Events;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Branded dialog presenter wrapping a sub-presenter with title and button captions;
    /// HandleDialogCanAcceptChanged receives a bool telling whether accepting is allowed.
    /// </summary>
    public interface IBrandedDialogPresenter:IPresenter
    {
        bool DialogResult { get; }
        void Initialize(IPresenter subPresenter, string title, string acceptButtonCaption, string abortButtonCaption);
        void HandleDialogCanAcceptChanged(object sender, EventArgs<bool> e);
    }
}
