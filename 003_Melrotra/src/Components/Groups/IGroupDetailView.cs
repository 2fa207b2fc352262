namespace Melrotra.Components.Groups
{
  using Melrotra.PatternBase;

  /// <summary>
  /// Detail view of the selected group.
  /// </summary>
  public interface IGroupDetailView : IView
  {
  }
}
