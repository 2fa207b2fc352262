using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// OK/Cancel dialog presenter wrapping a sub-presenter under a title.
    /// </summary>
    public interface IOkCancelDialogPresenter : IPresenter
    {
        bool DialogResult { get; }
        void Initialize(IPresenter subPresenter, string title);
    }
}
