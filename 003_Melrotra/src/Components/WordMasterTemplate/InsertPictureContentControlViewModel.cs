/*
 * View model for the picture content-control dialog. It holds the tag id entered by the user and
 * exposes the injected command for binding. It turns the command's ExecutionFinished event into
 * CloseRequest, which the view answers by closing its window.
 */
using System;
using System.Windows.Input;
using Melrotra.PatternBase;
namespace Melrotra.Components.WordMasterTemplate
{
    public class InsertPictureContentControlViewModel : NotifyPropertyChangedImplementation, IInsertPictureContentControlViewModel
    {
        private readonly IInsertPictureContentControlCommand insertPictureContentControlCommand;
        private string targetName;

        public InsertPictureContentControlViewModel(IInsertPictureContentControlCommand insertPictureContentControlCommand)
        {
            this.insertPictureContentControlCommand = insertPictureContentControlCommand;
            // A finished execution of the command is what asks the dialog to close.
            insertPictureContentControlCommand.ExecutionFinished += delegate { CloseRequest(this, new EventArgs()); };
        }

        /// <summary>
        /// Starting with an empty delegate lets the constructor's handler raise the event without a
        /// null check, even when no view has subscribed.
        /// </summary>
        public event EventHandler CloseRequest = delegate {  };

        public string TagId
        {
            get { return targetName; }
            set
            {
                // The equality guard skips the notification and the CanExecute re-query when the
                // same value is assigned again.
                if (targetName != value)
                {
                    targetName = value;
                    OnPropertyChanged(() => TagId);
                    // The command is told to re-query CanExecute because the tag id has changed.
                    insertPictureContentControlCommand.OnCanExecuteChanged();
                }
            }
        }

        public ICommand InsertPictureContentControlCommand
        {
            get { return insertPictureContentControlCommand; }
        }
    }
}
