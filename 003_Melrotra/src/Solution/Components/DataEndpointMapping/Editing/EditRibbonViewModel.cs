/*
 * Hands the edit ribbon the insert-function command, plus a bindable InsertionEnabled flag that
 * mirrors whether the command can run.
 */
using System.Linq.Expressions;
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    public class EditRibbonViewModel : NotifyPropertyChangedImplementation, IEditRibbonViewModel
    {
        private readonly IInsertFunctionInTextBoxCommand insertFunctionInTextBoxCommand;

        public EditRibbonViewModel(IInsertFunctionInTextBoxCommand insertFunctionInTextBoxCommand)
        {
            this.insertFunctionInTextBoxCommand = insertFunctionInTextBoxCommand;
            // Each CanExecuteChanged is relayed as a change of InsertionEnabled so bound views
            // re-read the flag. The handler keeps this view model reachable from the command for
            // as long as the command lives.
            this.insertFunctionInTextBoxCommand.CanExecuteChanged += (sender, args) => OnPropertyChanged(() => InsertionEnabled);
        }

        public bool InsertionEnabled
        {
            get { return insertFunctionInTextBoxCommand.CanExecute(string.Empty); }
        }

        public IInsertFunctionInTextBoxCommand InsertFunctionInTextBoxCommand
        {
            get { return insertFunctionInTextBoxCommand; }
        }
    }
}
