/*
 * Supplies delegate-backed ICommand types for binding view-model actions in WPF, plus helpers for
 * raising events. Both commands hand CanExecuteChanged subscribers to
 * CommandManager.RequerySuggested, so WPF re-queries CanExecute on its own triggers. The
 * non-generic one also keeps a private event that RaiseCanExecuteChanged fires on demand.
 * EventRaiser's extension methods do nothing when an event has no subscribers.
 */
using System;
using System.Windows.Input;

namespace EvviTia.Objects
{
    /// <summary>
    /// Casts each parameter to T, so a parameter of another type, or a null parameter with a
    /// non-nullable value type T, throws.
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        private readonly Predicate<T> _canExecute;
        private readonly Action<T> _execute;

        public RelayCommand(Action<T> execute)
          : this(execute, null)
        {
        }

        public RelayCommand(Action<T> execute, Predicate<T> canExecute)
        {
            // execute is required; a null canExecute means the command can always run.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate this returns true; otherwise it returns the predicate's answer,
            // e.g. x => x != null gives false for a null parameter.
            return _canExecute == null || _canExecute((T)parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }

    public class RelayCommand : ICommand
    {
        private readonly Predicate<object> _canExecute;
        private readonly Action<object> _execute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
                // Each handler joins both events, so it runs on WPF's requery and on
                // RaiseCanExecuteChanged.
                CanExecuteChangedInternal += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
                CanExecuteChangedInternal -= value;
            }
        }

        private event EventHandler CanExecuteChangedInternal;

        public void RaiseCanExecuteChanged()
        {
            // Raise returns at once when no one has subscribed.
            CanExecuteChangedInternal.Raise(this);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }

    /// <summary>
    /// Carries a single value that only the constructor sets.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }

    public static class EventRaiser
    {
        public static void Raise(this EventHandler handler, object sender)
        {
            if (handler == null) return;
            handler(sender, EventArgs.Empty);
        }

        public static void Raise<T>(this EventHandler<EventArgs<T>> handler, object sender, T value)
        {
            if (handler == null) return;
            handler(sender, new EventArgs<T>(value));
        }

        public static void Raise<T>(this EventHandler<T> handler, object sender, T value) where T : EventArgs
        {
            if (handler == null) return;
            handler(sender, value);
        }

        /// <summary>
        /// Passes an existing EventArgs&lt;T&gt; on unchanged, where the overload above builds a
        /// new one.
        /// </summary>
        public static void Raise<T>(this EventHandler<EventArgs<T>> handler, object sender, EventArgs<T> value)
        {
            if (handler == null) return;
            handler(sender, value);
        }
    }
}
