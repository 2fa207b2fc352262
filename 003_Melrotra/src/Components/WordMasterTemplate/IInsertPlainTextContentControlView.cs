namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Plain-text insert dialog that returns a nullable result when shown.
    /// </summary>
    public interface IInsertPlainTextContentControlView
    {
        bool? ShowDialog();
    }
}
