/*
 * Gallery event data with a string result for handlers to set. It starts as an empty string, so it
 * is not null unless a handler assigns null.
 */
namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
  public class FacadeGetGalleryStringEventArgs : FacadeGalleryEventArgs
  {
    public FacadeGetGalleryStringEventArgs(string actionTag, int galleryItemIndex, IPresentation presentation)
      : base(actionTag, galleryItemIndex, presentation)
    {
      ReturnString = string.Empty;
    }

    public string ReturnString
    {
      get;
      set;
    }
  }
}
