/*
 * Sends the window's flow document, bound to a lime slurry view model, to a printer during
 * construction. The print dialog is either taken from the caller or shown to the user. The
 * document is sized to the printable area, printed under a job name, and the window then closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    public partial class PrintDialogLimeSlurry : MetroWindow
    {
        public PrintDialogLimeSlurry()
        {
            InitializeComponent();
        }

        public PrintDialogLimeSlurry(ViewModels.LimeSlurryViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;

            string printFileName = fileName;
            // A null or blank file name becomes "Lime Slurry" for the print job description.
            if (string.IsNullOrWhiteSpace(printFileName))
            {
                printFileName = "Lime Slurry";
            }

            PrintDialog printDlg = printDialog;
            if (printDlg == null)
            {
                printDlg = new PrintDialog();
                // A null or false dialog result counts as a cancel, and the constructor returns
                // without printing.
                if (!printDlg.ShowDialog().GetValueOrDefault())
                {
                    return;
                }
            }

            // Page size is taken from the printable area, so the document is paginated for the
            // selected printer.
            flowDocument.PageHeight = printDlg.PrintableAreaHeight;
            flowDocument.PageWidth = printDlg.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");
            IDocumentPaginatorSource idpSource = flowDocument;
            printDlg.PrintDocument(idpSource.DocumentPaginator, printFileName);
            // The window closes right after printing starts, so it only holds the document while
            // the job is sent.
            Close();
        }
    }
}
