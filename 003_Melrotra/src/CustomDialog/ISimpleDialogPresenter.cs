using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Simple dialog presenter hosting one child control presenter.
    /// </summary>
    public interface ISimpleDialogPresenter : IPresenter
    {
        void Initialize(IDialogControlPresenter childControlPresenter);
    }
}
