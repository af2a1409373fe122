using MahApps.Metro.Controls;
using System.Windows;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for CAPipeMethodWindow.xaml
    /// </summary>
    public partial class CAPipeMethodWindow : MetroWindow
    {
        public CAPipeMethodWindow()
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
    }
}
