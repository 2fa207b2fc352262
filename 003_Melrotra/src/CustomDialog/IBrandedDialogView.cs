/*
 * Branded dialog view: shown modally, given a child view and a dialog id.
 */
using System.Windows.Controls;

namespace Melrotra.CustomDialog
{
    public interface IBrandedDialogView
    {
        void ShowAsDialog();
        void InitializeChildView(IDialogChildView dialogChildView);
        void SetDialogId(string dialogId);
    }
}
