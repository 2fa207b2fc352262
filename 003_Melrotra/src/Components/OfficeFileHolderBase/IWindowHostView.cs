namespace Melrotra.Components.OfficeFileHolderBase
{
  using Melrotra.PatternBase;

  /// <summary>
  /// View that shows the window host of the office file holder it is bound to.
  /// </summary>
  public interface IWindowHostView : IView
  {
  }
}
