namespace Melrotra.Components.ClipboardContainer
{
  using Melrotra.PatternBase;

  /// <summary>
  /// The cut command of a component, reached through the clipboard interactor.
  /// </summary>
  public interface ICutCommand : IRibbonCommand
  {
  }
}
