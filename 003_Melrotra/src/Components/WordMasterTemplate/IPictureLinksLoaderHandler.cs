namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Fills the picture link menu when the event broker asks for it.
    /// </summary>
    public interface IPictureLinksLoaderHandler
    {
    }
}
