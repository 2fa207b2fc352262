namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Picture insert dialog that returns a nullable result when shown.
    /// </summary>
    public interface IInsertPictureContentControlView
    {
        bool? ShowDialog();
    }
}
