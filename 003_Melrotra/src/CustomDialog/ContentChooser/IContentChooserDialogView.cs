using System;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// Content chooser dialog view exposing search-box Enter and Cancel events, bound through
    /// Initialize to its view model.
    /// </summary>
    public interface IContentChooserDialogView : IDialogChildView, IView
    {
        event EventHandler SearchBoxEnterPressed;
        event EventHandler SearchBoxCancelPressed;
        void Initialize(IContentChooserDialogViewModel contentChooserDialogViewModel);
    }
}
