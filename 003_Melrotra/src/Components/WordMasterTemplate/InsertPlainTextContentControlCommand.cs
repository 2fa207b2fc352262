/*
 * Inserts a plain text content control linked with a custom XML part into the master template's
 * Word document, using the parameter's string form as its tag, then raises ExecutionFinished.
 * CanExecute only approves a non-blank tag. CanExecuteChanged is raised only when a caller invokes
 * OnCanExecuteChanged.
 */
using System;
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word.Api;

namespace Melrotra.Components.WordMasterTemplate
{
    public class InsertPlainTextContentControlCommand : IInsertPlainTextContentControlCommand
    {
        private readonly IMasterTemplateFile<IApiDocument> masterTemplateFile;

        public InsertPlainTextContentControlCommand(IMasterTemplateFile<IApiDocument> masterTemplateFile)
        {
            this.masterTemplateFile = masterTemplateFile;
        }

        /// <summary>
        /// Both events start with empty delegates, so raising them needs no null check.
        /// </summary>
        public event EventHandler CanExecuteChanged = delegate { };

        public event EventHandler ExecutionFinished = delegate { };

        public void Execute(object parameter)
        {
            // A null parameter throws NullReferenceException here, before anything is inserted.
            var tag = parameter.ToString();
            masterTemplateFile.OfficeDocument.InsertPlainTextContentControlLinkedWithCustomXmlPart(tag);
            OnExecutionFinished();
        }

        public bool CanExecute(object parameter)
        {
            // Null is mapped to an empty string, so null, "" and whitespace-only strings all
            // return false.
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
