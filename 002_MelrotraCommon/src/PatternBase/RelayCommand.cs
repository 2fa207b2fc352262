/*
 * Adapts an action and an optional predicate to the WPF ICommand. Both Execute and CanExecute
 * ignore the command parameter.
 */
namespace Melrotra.PatternBase
{
    using System;
    using System.Windows.Input;

    /// <summary>
    ///   A WPF command that relays to the given delegates.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>
        /// Subscribers are attached to CommandManager.RequerySuggested, so WPF asks CanExecute
        /// again on its own requery triggers; the command itself never raises this event.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // A null predicate means the command can always execute.
            return this.canExecute == null || this.canExecute();
        }

        public void Execute(object parameter)
        {
            this.execute();
        }
    }
}
