/*
 * Prints a ponds report from a window bound to a PondsViewModel. The constructor picks a job name,
 * gets a print dialog, sizes flowDocument to the printable area, prints it and closes the window.
 * If the user cancels a dialog opened here, the constructor returns without printing or closing.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPonds.xaml
    /// </summary>
    public partial class PrintDialogPonds : MetroWindow
    {
        public PrintDialogPonds()
        {
            InitializeComponent();
        }

        public PrintDialogPonds(PondsViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;

            // A null, empty or whitespace name falls back to "Ponds", the job description passed
            // to PrintDocument.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = "Ponds";
            }

            // A caller-supplied dialog is used as is and never shown; only a dialog created here
            // asks the user.
            if (printDialog == null)
            {
                printDialog = new PrintDialog();
                if (printDialog.ShowDialog() != true)
                {
                    return;
                }
            }

            // Page size is set before the paginator is requested, so pages are laid out to fit the
            // chosen printer's printable area.
            this.flowDocument.PageHeight = printDialog.PrintableAreaHeight;
            this.flowDocument.PageWidth = printDialog.PrintableAreaWidth;
            this.flowDocument.FontFamily = new System.Windows.Media.FontFamily("Arial");
            printDialog.PrintDocument(((System.Windows.Documents.IDocumentPaginatorSource)flowDocument).DocumentPaginator, fileName);
            this.Close();
        }
    }
}
