namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// Creates one content chooser per call.
    /// </summary>
    public interface IContentChooserProvider
    {
        IContentChooser CreateContentChooser();
    }
}
