/*
 * Works on smart object items in a presentation addressed by integer index, exposing an item count
 * plus a thumbnail bitmap, a title and insertion for each index.
 */
using System.Drawing;
using Melrotra.SmartObject.SmartObjectSettings;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Controller.SmartObject
{
    /// <summary>
    /// Describes a class that handles functions of SmartObject.
    /// </summary>
    public interface ISmartObjectHandler
    {
        int GetSmartObjectItemsCount(IPresentation presentation);
        Bitmap GetThumbnailImageFromSmartObject(IPresentation presentation, int index);
        string GetTitleFromSmartObject(IPresentation presentation, int index);
        void InsertObject(IPresentation presentation, int index);
    }
}
