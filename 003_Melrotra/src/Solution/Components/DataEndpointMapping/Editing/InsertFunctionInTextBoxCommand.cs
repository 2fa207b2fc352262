/*
 * Inserts a string parameter at the caret of the current target text box. The target is set and
 * cleared from outside, and each change raises CanExecuteChanged so bound controls re-query
 * CanExecute.
 */
using System;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public class InsertFunctionInTextBoxCommand : IInsertFunctionInTextBoxCommand
	{
		ITextBoxWrapper textBox;
		public event EventHandler CanExecuteChanged = delegate { };

		public void SetTargetTextBox(ITextBoxWrapper targetTextBox)
		{
			textBox = targetTextBox;
			OnCanExecuteChanged();
		}

		public void ResetTargetTextBox()
		{
			textBox = null;
			OnCanExecuteChanged();
		}

		public void Execute(object parameter)
		{
			if (!CanExecute(parameter)) return;
			string parameterString = (string)parameter;
			int oldCaretIndex = textBox.CaretIndex;
			// Example: text "ab", caret 1 and parameter "X" give "aXb", and the caret moves to 2,
			// just after the inserted text.
			textBox.Text = textBox.Text.Substring(0, oldCaretIndex) + parameterString + textBox.Text.Substring(oldCaretIndex);
			textBox.Focus();
			textBox.CaretIndex = oldCaretIndex + parameterString.Length;
		}

		public bool CanExecute(object parameter)
		{
			return textBox != null && parameter != null && parameter is string;
		}

		protected virtual void OnCanExecuteChanged()
		{
			CanExecuteChanged(this, EventArgs.Empty);
		}
	}
}
