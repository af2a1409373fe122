/*
 * Code-behind for a print window that binds to whatever object it is given and, when its button is
 * clicked, prints the element named print through a WPF PrintDialog, using the dialog and file
 * name passed in or else a new dialog and a default description.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogTrust.xaml
    /// </summary>
    public partial class PrintDialogTrust
    {
        private PrintDialog printDialog = null;
        private string fileName = null;

        public PrintDialogTrust(object obj, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();

            DataContext = obj;

            if (printDialog != null)
            {
                this.printDialog = printDialog;
            }

            if (fileName != null)
            {
                this.fileName = fileName;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.printDialog == null)
            {
                this.printDialog = new PrintDialog();
            }

            // If the user cancels, nothing prints and the window stays open for another try.
            if (this.printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(print as Visual, fileName ?? "AMDTreatTool");

                Close();
            }
        }
    }
}
