using System.Drawing;

namespace Melrotra.Solution.PowerPoint.Controller.SmartObject
{
    /// <summary>
    /// This class describes SmartObjectGalleryEntry object.
    /// </summary>
    public interface ISmartObjectGalleryEntry
    {
        /// <summary>
        /// Path of the source file.
        /// </summary>
        string Path { get; set; }
        /// <summary>
        /// Index of the item, as used by the handler methods.
        /// </summary>
        int Index { get; set; }
        /// <summary>
        /// Caption text.
        /// </summary>
        string Label { get; set; }
        /// <summary>
        /// Preview image.
        /// </summary>
        Bitmap Thumbnail { get; set; }
    }
}
