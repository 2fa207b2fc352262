/*
 * Facade event data with a boolean result for a handler to set. The result starts as false.
 */
namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
  public class FacadeGetBoolEventArgs : FacadeEventArgs
  {
    public FacadeGetBoolEventArgs(string controlTag, IPresentation presentation)
      : base(controlTag, presentation)
    {
      ReturnValue = false;
    }

    public bool ReturnValue
    {
      get;
      set;
    }
  }
}
