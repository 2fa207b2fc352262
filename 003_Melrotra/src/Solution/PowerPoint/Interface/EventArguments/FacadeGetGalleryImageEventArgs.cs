/*
 * Gallery event data with a bitmap result for a handler to supply. The constructor does not set
 * it, so it starts as null.
 */
using System.Drawing;

namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
  public class FacadeGetGalleryImageEventArgs : FacadeGalleryEventArgs
  {
    public FacadeGetGalleryImageEventArgs(string actionTag, int galleryItemIndex, IPresentation presentation)
      : base(actionTag, galleryItemIndex, presentation)
    {
    }
    
    public Bitmap ReturnValue
    {
      get;
      set;
    }
  }
}
