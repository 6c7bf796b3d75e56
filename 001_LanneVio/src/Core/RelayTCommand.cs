/*
 * Typed form of RelayCommand. The object parameter from WPF is cast to T before it reaches either
 * delegate, and requery works the same way through CommandManager.
 */
using System;
using System.Windows.Input;

namespace LanneVio.Core
{
    public class RelayTCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

         public RelayTCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// The cast throws InvalidCastException for a parameter of another type. It throws
        /// NullReferenceException for null when T is a value type, while null passes through when T
        /// is a reference type.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute == null || _canExecute((T)parameter);

        public void Execute(object parameter) => _execute((T)parameter);

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
    }


}
