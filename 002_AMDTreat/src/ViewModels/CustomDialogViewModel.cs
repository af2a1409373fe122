using AMDTreat.Commands;
using AMDTreat.Models;
using System;
using System.Windows.Input;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Holds the text and picture of an information dialog. The properties raise no change notice,
    /// so they are set before the view binds; CloseCommand hands this view model to the close
    /// action.
    /// </summary>
    public class CustomDialogViewModel : PropertyChangedBase
    {
        private readonly ICommand _closeCommand;

        public CustomDialogViewModel(Action<CustomDialogViewModel> closeHandler)
        {
            _closeCommand = new SimpleCommand
            {
                ExecuteDelegate = o => closeHandler(this)
            };
        }

        public string Message { get; set; }

        public Uri Image { get; set; }

        public ICommand CloseCommand
        {
            get
            {
                return _closeCommand;
            }
        }
    }
}
