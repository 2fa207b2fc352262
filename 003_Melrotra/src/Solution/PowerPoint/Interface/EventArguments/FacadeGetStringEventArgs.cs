/*
 * Facade event data with a string result for handlers to set. It starts as an empty string rather
 * than null.
 */
namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
  public class FacadeGetStringEventArgs : FacadeEventArgs
  {
    public FacadeGetStringEventArgs(string controlTag, IPresentation presentation)
      : base(controlTag, presentation)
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
