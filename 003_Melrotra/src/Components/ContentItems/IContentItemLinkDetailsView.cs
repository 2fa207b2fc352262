namespace Melrotra.Components.ContentItems
{
  using Melrotra.PatternBase;

  /// <summary>
  /// Detail view of a content item that links to the content of another language.
  /// </summary>
  public interface IContentItemLinkDetailsView : IView
  {
  }
}
