/*
 * View model for the rich-text content-control dialog. It holds the tag id entered by the user and
 * exposes the injected command for binding. It forwards the command's ExecutionFinished event as
 * CloseRequest so the view can close.
 */
using System;
using System.Windows.Input;
using Melrotra.PatternBase;
namespace Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl
{
    public class InsertRichTextContentControlViewModel : NotifyPropertyChangedImplementation, IInsertRichTextContentControlViewModel
    {
        private readonly IInsertRichTextContentControlCommand insertRichTextContentControlCommand;
        private string targetName;

        public InsertRichTextContentControlViewModel(IInsertRichTextContentControlCommand insertRichTextContentControlCommand)
        {
            this.insertRichTextContentControlCommand = insertRichTextContentControlCommand;
            // When the command reports that it has finished, the dialog is asked to close.
            insertRichTextContentControlCommand.ExecutionFinished += delegate { CloseRequest(this, new EventArgs()); };
        }

        /// <summary>
        /// The no-op default delegate keeps the raise in the constructor's handler from failing
        /// when nothing has subscribed.
        /// </summary>
        public event EventHandler CloseRequest = delegate {  };

        public string TagId
        {
            get { return targetName; }
            set
            {
                // Setting an unchanged value is ignored, so no property notification and no
                // CanExecute re-query happen.
                if (targetName != value)
                {
                    targetName = value;
                    OnPropertyChanged(() => TagId);
                    // The tag id feeds the command's availability check, so the command must
                    // re-query it after each change.
                    insertRichTextContentControlCommand.OnCanExecuteChanged();
                }
            }
        }

        public ICommand InsertRichTextContentControlCommand
        {
            get { return insertRichTextContentControlCommand; }
        }
    }
}
