/*
 * Wraps a parameterless Action as a WPF ICommand: Execute ignores its parameter and runs the
 * action if one was given, and CanExecute is true unless a predicate was supplied, whose result
 * then decides.
 */
using System;
using System.Windows.Input;

namespace AMDTreat.Commands
{
    public class RelayCommand : ICommand
    {
        private Action _execute;
        private Func<bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        public RelayCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            if (_canExecute == null)
            {
                return true;
            }

            return _canExecute();
        }

        public void Execute(object parameter)
        {
            _execute?.Invoke();
        }
    }
}
