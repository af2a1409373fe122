/*
 * Prints a flow document bound to a labor view model as soon as the window is constructed. A
 * caller-supplied PrintDialog is used without prompting. Otherwise the user picks a printer, and
 * cancelling stops the print.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    public partial class PrintDialogLabor : MetroWindow
    {
        public PrintDialogLabor()
        {
            InitializeComponent();
        }

        public PrintDialogLabor(ViewModels.LaborViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;

            string printFileName = fileName;
            // When no usable name is passed (null, empty or only whitespace), the job is described
            // as "Labor".
            if (string.IsNullOrWhiteSpace(printFileName))
            {
                printFileName = "Labor";
            }

            // A dialog passed in is trusted to be configured already, so no prompt appears in that
            // case.
            PrintDialog printDlg = printDialog;
            if (printDlg == null)
            {
                printDlg = new PrintDialog();
                if (!printDlg.ShowDialog().GetValueOrDefault())
                {
                    return;
                }
            }

            // The document takes its page height and width from the printer's printable area, so
            // pagination follows the chosen printer.
            flowDocument.PageHeight = printDlg.PrintableAreaHeight;
            flowDocument.PageWidth = printDlg.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");
            IDocumentPaginatorSource idpSource = flowDocument;
            // The paginator is reached through the IDocumentPaginatorSource interface that
            // FlowDocument implements. The job description is the resolved file name.
            printDlg.PrintDocument(idpSource.DocumentPaginator, printFileName);
            Close();
        }
    }
}
