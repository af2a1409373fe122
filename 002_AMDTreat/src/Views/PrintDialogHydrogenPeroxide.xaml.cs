/*
 * Prints the window's flow document, bound to a hydrogen peroxide view model, from inside the
 * constructor. It chooses a job name, then uses the supplied print dialog or prompts for one. It
 * fits the pages to the printable area, prints and closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    public partial class PrintDialogHydrogenPeroxide : MetroWindow
    {
        public PrintDialogHydrogenPeroxide()
        {
            InitializeComponent();
        }

        public PrintDialogHydrogenPeroxide(ViewModels.HydrogenPeroxideViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;

            string printFileName = fileName;
            // A null, empty or whitespace name falls back to a fixed label, which is used as the
            // print job description.
            if (string.IsNullOrWhiteSpace(printFileName))
            {
                printFileName = "Hydrogen Peroxide";
            }

            PrintDialog printDlg = printDialog;
            if (printDlg == null)
            {
                printDlg = new PrintDialog();
                // ShowDialog returns a nullable bool, and GetValueOrDefault maps null to false.
                // Either result counts as a cancel, so the constructor returns before printing or
                // calling Close.
                if (!printDlg.ShowDialog().GetValueOrDefault())
                {
                    return;
                }
            }

            // Setting the page size to the printer's printable area makes the paginator break
            // pages at that size.
            flowDocument.PageHeight = printDlg.PrintableAreaHeight;
            flowDocument.PageWidth = printDlg.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");
            IDocumentPaginatorSource idpSource = flowDocument;
            printDlg.PrintDocument(idpSource.DocumentPaginator, printFileName);
            Close();
        }
    }
}
