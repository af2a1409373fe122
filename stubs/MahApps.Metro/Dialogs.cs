// Stands in for the dialogs of the MahApps.Metro package (not served): a message is shown in a
// WPF message box, a custom dialog in a window owned by the window of the given context (the
// window that is the context or has it as DataContext) until it is hidden.
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls.Dialogs
{
    public enum MessageDialogStyle
    {
        Affirmative
    }

    public enum MessageDialogResult
    {
        Affirmative
    }

    public interface IDialogCoordinator
    {
        Task<MessageDialogResult> ShowMessageAsync(object context, string title, string message, MessageDialogStyle style = MessageDialogStyle.Affirmative);

        Task ShowMetroDialogAsync(object context, BaseMetroDialog dialog);

        Task HideMetroDialogAsync(object context, BaseMetroDialog dialog);
    }

    public class BaseMetroDialog : ContentControl
    {
        public string Title { get; set; }

        internal Window Host { get; set; }
    }

    public class CustomDialog : BaseMetroDialog
    {
    }

    public class DialogCoordinator : IDialogCoordinator
    {
        public static readonly IDialogCoordinator Instance = new DialogCoordinator();

        /// <summary>
        /// Blocks until the user closes the message box; the only button is OK.
        /// </summary>
        public Task<MessageDialogResult> ShowMessageAsync(object context, string title, string message, MessageDialogStyle style = MessageDialogStyle.Affirmative)
        {
            var owner = OwnerOf(context);
            if (owner == null)
                MessageBox.Show(message, title);
            else
                MessageBox.Show(owner, message, title);
            return Task.FromResult(MessageDialogResult.Affirmative);
        }

        public Task ShowMetroDialogAsync(object context, BaseMetroDialog dialog)
        {
            dialog.Host = new Window
            {
                Title = dialog.Title,
                Content = dialog,
                Owner = OwnerOf(context),
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            dialog.Host.Closed += (sender, e) => dialog.Host = null;
            dialog.Host.Show();
            return Task.CompletedTask;
        }

        public Task HideMetroDialogAsync(object context, BaseMetroDialog dialog)
        {
            dialog.Host?.Close();
            return Task.CompletedTask;
        }

        // A visible window is needed as owner; the active one is preferred when several show the
        // same view model.
        private static Window OwnerOf(object context)
        {
            return context as Window ?? Application.Current?.Windows.OfType<Window>()
                .OrderByDescending(w => w.IsActive)
                .FirstOrDefault(w => w.IsVisible && w.DataContext == context);
        }
    }
}
