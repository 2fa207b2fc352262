namespace Melrotra.CustomDialog
{
    /// <summary>
    /// OK/Cancel dialog view shown modally with a child view.
    /// </summary>
    public interface IOkCancelDialogView
    {
        void ShowAsDialog();
        void InitializeChildView(IDialogChildView dialogChildView);
    }
}
