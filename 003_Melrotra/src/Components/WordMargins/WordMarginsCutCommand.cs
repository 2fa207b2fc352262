/*
 * Cut command for word-margin items, built entirely from ComponentCutCommand using the injected
 * copy and delete commands.
 */
using Ninject;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.WordMargins
{
  public class WordMarginsCutCommand : ComponentCutCommand
  {
    /// <summary>
    /// Ninject supplies the delete binding named DeleteWordMarginItemCommand.
    /// </summary>
    public WordMarginsCutCommand(ICopyCommand copyCommand, [Named("DeleteWordMarginItemCommand")] IRibbonCommand deleteElementCommand)
      : base(copyCommand, deleteElementCommand)
    {
    }
  }
}
