using System;
using System.Windows.Input;

namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Picture content-control insert command that signals when it finishes and can raise
    /// CanExecuteChanged on request.
    /// </summary>
    public interface IInsertPictureContentControlCommand : ICommand
    {
        event EventHandler ExecutionFinished;
        void OnCanExecuteChanged();
    }
}
