/*
 * Prints the iron oxidation report bound to an IronOxidationViewModel. Constructing it with a view
 * model opens a print dialog. If the user accepts, the flow document is fitted to the printer's
 * printable area, sent to print as SaveFileName, and the window closes.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogIronOxidation.xaml
    /// </summary>
    public partial class PrintDialogIronOxidation : MetroWindow
    {
        public PrintDialogIronOxidation()
        {
            InitializeComponent();
        }

        public PrintDialogIronOxidation(IronOxidationViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            PrintDialog printDialog = new PrintDialog();

            // Cancelling skips printing and closing.
            if (printDialog.ShowDialog() == true)
            {
                flowDocument.PageHeight = printDialog.PrintableAreaHeight;
                // Only 30 is added to the printable width here, so 700 becomes 730.
                flowDocument.PageWidth = printDialog.PrintableAreaWidth + 30;
                flowDocument.FontFamily = new FontFamily("Arial");

                IDocumentPaginatorSource idpSource = flowDocument;
                printDialog.PrintDocument(idpSource.DocumentPaginator, viewModel.SaveFileName);

                Close();
            }
        }
    }
}
