/*
 * Cut is a copy followed by a delete. Both wrapped commands are injected, and the cut is enabled
 * only when both are.
 */
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.Base
{
	public abstract class ComponentCutCommand : ICutCommand
	{
		private readonly ICopyCommand copyCommand;
		private readonly IRibbonCommand deleteElementCommand;

		protected ComponentCutCommand(ICopyCommand copyCommand,
			IRibbonCommand deleteElementCommand)
		{
			this.copyCommand = copyCommand;
			this.deleteElementCommand = deleteElementCommand;
		}

		public void Execute()
		{
			// The copy runs first so the item is still in place when it is read. If the copy
			// throws, the delete is never reached.
			copyCommand.Execute();
			deleteElementCommand.Execute();
		}

		public bool CanExecute()
		{
			return copyCommand.CanExecute() && deleteElementCommand.CanExecute();
		}
	}
}
