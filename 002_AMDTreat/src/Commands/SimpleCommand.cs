/*
 * ICommand whose behaviour is set after construction through two delegates that receive the
 * command parameter; with no CanExecuteDelegate the command can always execute, and with no
 * ExecuteDelegate executing does nothing.
 */
using System;
using System.Windows.Input;

namespace AMDTreat.Commands
{
    public class SimpleCommand : ICommand
    {
        public Predicate<object> CanExecuteDelegate { get; set; }

        public Action<object> ExecuteDelegate { get; set; }

        public bool CanExecute(object parameter)
        {
            if (CanExecuteDelegate != null)
                return CanExecuteDelegate(parameter);
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            if (ExecuteDelegate != null)
                ExecuteDelegate(parameter);
        }
    }
}
