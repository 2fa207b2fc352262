/*
 * Forwards the ribbon cut action to WPF's routed Cut command, with no parameter and no target.
 */
using System.Windows.Input;
using Melrotra.PatternBase;

namespace Melrotra.Components.Base
{
	public class CutCommand : IRibbonCommand
	{
		public void Execute()
		{
			ApplicationCommands.Cut.Execute(null, null);
		}

		public bool CanExecute()
		{
			return ApplicationCommands.Cut.CanExecute(null, null);
		}
	}
}
