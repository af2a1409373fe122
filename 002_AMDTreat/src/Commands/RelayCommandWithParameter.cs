using System;
using System.Windows.Input;

namespace AMDTreat.Commands
{
    /// <summary>
    /// Always-enabled command that hands the command parameter to its action.
    /// CanExecuteChanged is never raised.
    /// </summary>
    public class RelayCommandWithParameter : ICommand
    {
        private Action<object> _execute;

        public event EventHandler CanExecuteChanged;

        public RelayCommandWithParameter(Action<object> execute)
        {
            _execute = execute;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute?.Invoke(parameter);
        }
    }
}
