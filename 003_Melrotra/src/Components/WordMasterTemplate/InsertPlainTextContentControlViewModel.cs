/*
 * View model for the plain-text content-control dialog. It keeps the target name entered by the
 * user and publishes the injected command for binding. It relays the command's ExecutionFinished
 * as CloseRequest, which the view handles by closing.
 */
using System;
using System.Windows.Input;
using Melrotra.PatternBase;
namespace Melrotra.Components.WordMasterTemplate
{
    public class InsertPlainTextContentControlViewModel : NotifyPropertyChangedImplementation, IInsertPlainTextContentControlViewModel
    {
        private readonly IInsertPlainTextContentControlCommand insertContentControlCommand;
        private string targetName;

        public InsertPlainTextContentControlViewModel(IInsertPlainTextContentControlCommand insertContentControlCommand)
        {
            this.insertContentControlCommand = insertContentControlCommand;
            // Completion of the command triggers the close request.
            insertContentControlCommand.ExecutionFinished += delegate { CloseRequest(this, new EventArgs()); };
        }

        /// <summary>
        /// The empty default handler means raising CloseRequest is safe even with no subscriber.
        /// </summary>
        public event EventHandler CloseRequest = delegate {  };

        public string TargetName
        {
            get { return targetName; }
            set
            {
                // Assigning the current value again raises nothing, so no notification and no
                // CanExecute re-query happen.
                if (targetName != value)
                {
                    targetName = value;
                    OnPropertyChanged(() => TargetName);
                    // The command re-evaluates its availability after every real change of the
                    // name.
                    insertContentControlCommand.OnCanExecuteChanged();
                }
            }
        }

        public ICommand InsertContentControlCommand
        {
            get { return insertContentControlCommand; }
        }
    }
}
