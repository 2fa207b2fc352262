/*
 * Event data that asks for an image by path. The path is fixed at construction, and a handler sets
 * ReturnValue, which starts as null. Unlike the facade arguments, it carries no control tag and no
 * presentation.
 */
using System;
using System.Drawing;

namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
  public class FacadeGetImageEventArgs : EventArgs
  {
    private readonly string imagePath;

    public FacadeGetImageEventArgs(string imagePath)
    {
      this.imagePath = imagePath;
      ReturnValue = null;
    }

    public string ImagePath
    {
      get
      {
        return imagePath;
      }
    }

    public Image ReturnValue
    {
      get;
      set;
    }
  }
}
