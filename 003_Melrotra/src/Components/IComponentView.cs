namespace Melrotra.Components
{
  using Melrotra.PatternBase;

  /// <summary>
  /// The view a component shows in the workspace.
  /// </summary>
  public interface IComponentView : IView
  {
  }
}
