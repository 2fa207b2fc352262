/*
 * Forwards the ribbon copy action to WPF's routed Copy command, with no parameter and no target.
 */
using System.Windows.Input;
using Melrotra.PatternBase;

namespace Melrotra.Components.Base
{
	public class CopyCommand : IRibbonCommand
	{
		public void Execute()
		{
			ApplicationCommands.Copy.Execute(null, null);
		}

		public bool CanExecute()
		{
			return ApplicationCommands.Copy.CanExecute(null, null);
		}
	}
}
