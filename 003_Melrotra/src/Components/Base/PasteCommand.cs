/*
 * Forwards the ribbon paste action to WPF's routed Paste command, with no parameter and no target.
 */
using System.Windows.Input;
using Melrotra.PatternBase;

namespace Melrotra.Components.Base
{
	public class PasteCommand : IRibbonCommand
	{
		public void Execute()
		{
			ApplicationCommands.Paste.Execute(null, null);
		}

		public bool CanExecute()
		{
			return ApplicationCommands.Paste.CanExecute(null, null);
		}
	}
}
