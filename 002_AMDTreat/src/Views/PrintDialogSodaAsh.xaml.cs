/*
 * Builds the Soda Ash report window from a view model and prints its flow document from inside the
 * constructor. A caller can pass an already configured PrintDialog, and then no dialog appears.
 * Otherwise a new dialog is shown, and cancelling it returns before printing or closing. A blank
 * file name falls back to "Soda Ash".
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogSodaAsh.xaml
    /// </summary>
    public partial class PrintDialogSodaAsh : MetroWindow
    {
        public PrintDialogSodaAsh() => InitializeComponent();
        /// <summary>
        /// Print the Soda Ash report
        /// </summary>
        /// <param name="viewModel">The view model of the Soda Ash system.</param>
        public PrintDialogSodaAsh(SodaAshViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;
            if (string.IsNullOrWhiteSpace(fileName))
                fileName = "Soda Ash";
            if (printDialog == null)
            {
                printDialog = new PrintDialog();
                // ShowDialog returns a nullable bool, so anything other than true skips both
                // printing and Close.
                if (printDialog.ShowDialog() != true) { return; }
            }
            // Matching the page size to the printer's printable area lets the flow document
            // paginate to the chosen paper.
            flowDocument.PageHeight = printDialog.PrintableAreaHeight;
            flowDocument.PageWidth = printDialog.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");
            // PrintDocument needs a DocumentPaginator, which the FlowDocument exposes through this
            // interface; fileName becomes the print job description.
            IDocumentPaginatorSource idpSource = flowDocument;
            printDialog.PrintDocument(idpSource.DocumentPaginator, fileName);
            // Close runs only after a print job was sent.
            Close();
        }
    }
}
