/*
 * Prints the pH averaging report bound to a pHAveragingViewModel. The view-model constructor shows
 * a print dialog. If the user confirms, it sizes the flow document, prints it under SaveFileName
 * and closes the window.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogpHAveraging.xaml
    /// </summary>
    public partial class PrintDialogpHAveraging : MetroWindow
    {
        public PrintDialogpHAveraging()
        {
            InitializeComponent();
        }

        public PrintDialogpHAveraging(pHAveragingViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            PrintDialog printDialog = new PrintDialog();

            // Cancelling leaves the window open with nothing printed.
            if (printDialog.ShowDialog() == true)
            {
                flowDocument.PageHeight = printDialog.PrintableAreaHeight;
                // The width gets 110 added, so a printable width of 650 becomes 760.
                flowDocument.PageWidth = printDialog.PrintableAreaWidth + 110;
                flowDocument.FontFamily = new FontFamily("Arial");

                IDocumentPaginatorSource idpSource = flowDocument;
                printDialog.PrintDocument(idpSource.DocumentPaginator, viewModel.SaveFileName);

                Close();
            }
        }
    }
}
