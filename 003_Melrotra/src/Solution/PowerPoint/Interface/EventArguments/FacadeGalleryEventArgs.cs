/*
 * Adds the index of the gallery item involved to the facade event data. The action tag is passed
 * to the base class and is read back as ControlTag.
 */
namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
  public class FacadeGalleryEventArgs : FacadeEventArgs
  {
    private readonly int galleryItemIndex;

    public FacadeGalleryEventArgs(string actionTag, int galleryItemIndex, IPresentation presentation)
      : base(actionTag, presentation)
    {
      this.galleryItemIndex = galleryItemIndex;
    }

    public int GalleryItemIndex
    {
      get
      {
        return galleryItemIndex;
      }
    }
  }
}
