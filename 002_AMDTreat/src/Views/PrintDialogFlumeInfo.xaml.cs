/*
 * Prints the flume report held in a PrintDialogFlumeViewModel. The view-model constructor shows a
 * print dialog at once. When the user confirms, it sets the page size and Arial font, prints the
 * flow document under SaveFileName and closes the window.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogFlumeInfo.xaml
    /// </summary>
    public partial class PrintDialogFlumeInfo : MetroWindow
    {
        public PrintDialogFlumeInfo()
        {
            InitializeComponent();
        }

        public PrintDialogFlumeInfo(PrintDialogFlumeViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            PrintDialog printDialog = new PrintDialog();

            // A cancelled dialog leaves the window unprinted and open.
            if (printDialog.ShowDialog() == true)
            {
                flowDocument.PageHeight = printDialog.PrintableAreaHeight;
                // This view adds 110 to the printable width, so a width of 700 becomes 810.
                flowDocument.PageWidth = printDialog.PrintableAreaWidth + 110;
                flowDocument.FontFamily = new FontFamily("Arial");

                IDocumentPaginatorSource idpSource = flowDocument;
                printDialog.PrintDocument(idpSource.DocumentPaginator, viewModel.SaveFileName);

                Close();
            }
        }
    }
}
