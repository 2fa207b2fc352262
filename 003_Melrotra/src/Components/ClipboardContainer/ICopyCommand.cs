namespace Melrotra.Components.ClipboardContainer
{
  using Melrotra.PatternBase;

  /// <summary>
  /// The copy command of a component, reached through the clipboard interactor.
  /// </summary>
  public interface ICopyCommand : IRibbonCommand
  {
  }
}
