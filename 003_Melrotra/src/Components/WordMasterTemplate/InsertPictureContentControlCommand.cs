/*
 * Inserts a picture content control into the master template's Word document, tagged with the
 * parameter's string form, then raises ExecutionFinished. CanExecute only approves a non-blank
 * tag. CanExecuteChanged is raised only when a caller invokes OnCanExecuteChanged.
 */
using System;
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word.Api;

namespace Melrotra.Components.WordMasterTemplate
{
    public class InsertPictureContentControlCommand : IInsertPictureContentControlCommand
    {
        private readonly IMasterTemplateFile<IApiDocument> masterTemplateFile;

        public InsertPictureContentControlCommand(IMasterTemplateFile<IApiDocument> masterTemplateFile)
        {
            this.masterTemplateFile = masterTemplateFile;
        }

        /// <summary>
        /// Starts with an empty delegate, so raising the event needs no null check even with no
        /// subscribers.
        /// </summary>
        public event EventHandler CanExecuteChanged = delegate { };

        public event EventHandler ExecutionFinished = delegate { };

        public void Execute(object parameter)
        {
            // There is no null guard here, so a null parameter throws NullReferenceException
            // before anything is inserted.
            var tag = parameter.ToString();
            masterTemplateFile.OfficeDocument.InsertPictureContentControlWithTag(tag);
            OnExecutionFinished();
        }

        public bool CanExecute(object parameter)
        {
            // Null is mapped to an empty string, so null, "" and "   " all return false.
            var tag = (parameter ?? string.Empty).ToString();
            return !string.IsNullOrWhiteSpace(tag);
        }

        public void OnCanExecuteChanged()
        {
            CanExecuteChanged(this, new EventArgs());
        }

        private void OnExecutionFinished()
        {
            ExecutionFinished(this, new EventArgs());
        }
    }
}
