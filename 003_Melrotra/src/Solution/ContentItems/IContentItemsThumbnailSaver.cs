namespace Melrotra.Solution.ContentItems
{
    public interface IContentItemsThumbnailSaver
    {
        /// <summary>
        /// Saves the thumbnails of the content items in the subfolder "thumbnails".
        /// </summary>
        void Save();
        /// <summary>
        /// Resizes the thumbnails to fit a frame of the given width and height in pixels.
        /// </summary>
        void FitThumbnailsIntoFrames(int targetWidth, int targetHeight);
    }
}
