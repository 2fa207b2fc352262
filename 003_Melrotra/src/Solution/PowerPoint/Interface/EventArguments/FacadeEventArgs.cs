/*
 * Event data that carries the tag of the control that raised a facade event and the presentation
 * it concerns. Both values are fixed at construction and are read-only; the gallery and
 * return-value argument classes build on this one.
 */
using System;

namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
  public class FacadeEventArgs : EventArgs
  {
    private readonly string controlTag;
    private readonly IPresentation presentation;

    public FacadeEventArgs(string controlTag, IPresentation presentation)
    {
      this.controlTag = controlTag;
      this.presentation = presentation;
    }

    public string ControlTag
    {
      get
      {
        return controlTag;
      }
    }

    public IPresentation Presentation
    {
      get
      {
        return presentation;
      }
    }
  }
}
