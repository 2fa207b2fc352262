/*
 * Inserts a rich-text content control into the master template's Office document, tagged with the
 * string form of the command parameter. CanExecute accepts only a non-blank parameter. Execute
 * inserts, then raises ExecutionFinished. CanExecuteChanged fires only when a caller invokes
 * OnCanExecuteChanged.
 */
using System;
using System.Windows.Input;
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word.Api;

namespace Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl
{
  public class InsertRichTextContentControlCommand : IInsertRichTextContentControlCommand
  {
    #region Public Events
    /// <summary>
    /// Empty delegates let both events be raised without null checks.
    /// </summary>
    public event EventHandler CanExecuteChanged = delegate { };
    public event EventHandler ExecutionFinished = delegate { };
    #endregion

    #region Fields & Properties
    private readonly IMasterTemplateFile<IApiDocument> masterTemplateFile;
    #endregion

    #region Constructor
    public InsertRichTextContentControlCommand(IMasterTemplateFile<IApiDocument> masterTemplateFile)
    {
      this.masterTemplateFile = masterTemplateFile;
    }
    #endregion

    #region ICommand Members
    public void Execute(object parameter)
    {
      // Unlike CanExecute, this throws NullReferenceException when parameter is null.
      var tag = parameter.ToString();
      masterTemplateFile.OfficeDocument.InsertRichTextContentControlWithTag(tag);
      OnExecutionFinished();
    }

    public bool CanExecute(object parameter)
    {
      // Null becomes empty, so null, "" or "  " all yield false.
      var tag = (parameter ?? string.Empty).ToString();
      return string.IsNullOrWhiteSpace(tag) == false;
    }
    #endregion

    #region Public Methods
    public void OnCanExecuteChanged()
    {
      CanExecuteChanged(this, new EventArgs());
    }
    #endregion

    #region Private Methods
    void OnExecutionFinished()
    {
      ExecutionFinished(this, new EventArgs());
    }
    #endregion
  }
}
