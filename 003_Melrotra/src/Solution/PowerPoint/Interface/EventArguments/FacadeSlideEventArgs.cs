/*
 * Event data that pairs a presentation with a slide, both fixed at construction and read-only. It
 * derives directly from EventArgs, not from the facade base, so it has no control tag.
 */
using System;

namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
  public class FacadeSlideEventArgs : EventArgs
  {
    private readonly IPresentation presentation;
    private readonly ISlide slide;

    public FacadeSlideEventArgs(IPresentation presentation, ISlide slide)
    {
      this.presentation = presentation;
      this.slide = slide;
    }

    public IPresentation Presentation
    {
      get
      {
        return presentation;
      }
    }

    public ISlide Slide
    {
      get
      {
        return slide;
      }
    }
  }
}
