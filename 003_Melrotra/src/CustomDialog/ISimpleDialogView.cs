namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Simple dialog view shown modally, recording whether OK was clicked.
    /// </summary>
    public interface ISimpleDialogView
    {
        bool HasOkBeenClicked { get; set; }
        void ShowAsDialog();
    }
}
