/*
 * Prints a flow document bound to a PrintDialogWeirViewModel. The parameterless constructor only
 * builds the window; the other sets the view model and shows the system print dialog, then prints
 * and closes if the user confirms, or leaves the window open otherwise.
 */
using System.Windows;
using AMDTreat.ViewModels;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogInfo.xaml
    /// </summary>
    public partial class PrintDialogInfo : MahApps.Metro.Controls.MetroWindow
    {
        public PrintDialogInfo()
        {
            InitializeComponent();
        }

        public PrintDialogInfo(PrintDialogWeirViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            System.Windows.Controls.PrintDialog dialog = new System.Windows.Controls.PrintDialog();
            // ShowDialog returns a nullable bool, so only an explicit true prints; SaveFileName
            // becomes the print job's description.
            if (dialog.ShowDialog() == true)
            {
                flowDocument.PageHeight = dialog.PrintableAreaHeight;
                flowDocument.PageWidth = dialog.PrintableAreaWidth + 110;
                flowDocument.FontFamily = new System.Windows.Media.FontFamily("Arial");
                dialog.PrintDocument(((System.Windows.Documents.IDocumentPaginatorSource)flowDocument).DocumentPaginator, viewModel.SaveFileName);
                Close();
            }
        }
    }
}
