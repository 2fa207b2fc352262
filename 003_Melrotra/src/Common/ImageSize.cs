namespace Melrotra.Common
{
    /// <summary>
    ///   The sizes of the icons in pixels; the value is written into icon file names, e.g.
    ///   "nav_error_16.png".
    /// </summary>
    public enum ImageSize
    {
        Small = 16,
        Large = 32
    }
}
