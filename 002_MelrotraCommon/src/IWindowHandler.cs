namespace Melrotra.Common
{
    /// <summary>
    ///   Finds top level windows.
    /// </summary>
    public interface IWindowHandler
    {
        nint FindWindowPartial(string captionPart, string otherCaptionPart);
    }
}
