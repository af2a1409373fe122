using AMDTreat.Models;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for pHAveragingWindow.xaml
    /// </summary>
    public partial class pHAveragingWindow : MetroWindow
    {
        public pHAveragingWindow()
        {
            InitializeComponent();

            this.Closing += Window_Closing;
        }

        /// <summary>
        /// Closing is cancelled and the window hidden, so the main window shows the same instance
        /// and its entered values again.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Enter writes the typed value to the bound source at once rather than waiting for the
        /// binding's normal update trigger.
        /// </summary>
        private void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                TextBox textBox = (TextBox)sender;
                var bindingExpression = textBox.GetBindingExpression(TextBox.TextProperty);
                bindingExpression?.UpdateSource();
            }
        }
    }
}
