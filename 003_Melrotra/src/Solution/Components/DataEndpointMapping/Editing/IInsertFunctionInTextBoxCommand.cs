/*
 * Command that inserts a function into a target text box, which can be set and reset.
 */
using System.Windows.Input;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IInsertFunctionInTextBoxCommand : ICommand
	{
		void SetTargetTextBox(ITextBoxWrapper targetTextBox);
		void ResetTargetTextBox();
	}
}
