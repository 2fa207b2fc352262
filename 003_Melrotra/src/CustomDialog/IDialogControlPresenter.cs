using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Presenter that exposes its view as a WPF user control.
    /// </summary>
    public interface IDialogControlPresenter : IPresenter
    {
        UserControl ViewAsUserControl { get; }
    }
}
