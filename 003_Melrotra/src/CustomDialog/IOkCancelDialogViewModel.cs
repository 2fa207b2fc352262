namespace Melrotra.CustomDialog
{
    /// <summary>
    /// OK/Cancel dialog state: its result flag and title.
    /// </summary>
    public interface IOkCancelDialogViewModel
    {
        bool DialogResult { get; set; }
        string Title { get; set; }
    }
}
