/*
 * ICommand that forwards Execute and CanExecute to delegates given at construction. With no
 * predicate, CanExecute always returns true.
 */
using System;
using System.Windows.Input;

namespace LanneVio.Core
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public event EventHandler CanExecuteChanged
        {
            // Hooks CommandManager.RequerySuggested, so WPF asks CanExecute again after input and
            // focus changes without the command raising anything.
            // CommandManager.InvalidateRequerySuggested forces a recheck.
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);

        public void Execute(object parameter) => _execute(parameter);

    }
}
