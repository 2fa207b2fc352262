namespace Melrotra.Components.ClipboardContainer
{
  using Melrotra.PatternBase;

  /// <summary>
  /// The paste command of a component, reached through the clipboard interactor.
  /// </summary>
  public interface IPasteCommand : IRibbonCommand
  {
  }
}
