/*
 * Command that raises ExecutionFinished, and whose OnCanExecuteChanged lets callers trigger a
 * can-execute refresh.
 */
using System;
using System.Windows.Input;

namespace Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl
{
	public interface IInsertRichTextContentControlCommand : ICommand
    {
        event EventHandler ExecutionFinished;

	    void OnCanExecuteChanged();
    }
}
