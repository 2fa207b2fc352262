using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// View hosted inside a dialog window; the window saves and restores its settings with its own.
    /// </summary>
    public interface IDialogChildView : IView, IUiElementSavableSettings
    {
    }
}
