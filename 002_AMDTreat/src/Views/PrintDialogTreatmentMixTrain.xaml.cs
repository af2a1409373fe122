/*
 * Binds a window to a Treatment Mix Train view model and prints its flow document from the
 * constructor, following the same steps as the other print dialogs. The PrintDialog is reused when
 * one is passed, and is shown for a choice of printer when it is not. Any result other than true
 * returns early, leaving the window unprinted and unclosed. A null or blank fileName is replaced
 * with "PHREEQ-N-AMDTreat".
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
    /// Interaction logic for PrintDialogTreatmentMixTrain.xaml
    /// </summary>
    public partial class PrintDialogTreatmentMixTrain : MetroWindow
    {
        public PrintDialogTreatmentMixTrain() => InitializeComponent();
        /// <summary>
        /// Print the Treatment Mix Train report
        /// </summary>
        /// <param name="viewModel">The view model of the Treatment Mix Train system.</param>
        public PrintDialogTreatmentMixTrain(TreatmentMixTrainViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;

            if (string.IsNullOrWhiteSpace(fileName))
                fileName = "PHREEQ-N-AMDTreat";
            if (printDialog == null)
            {
                printDialog = new PrintDialog();
                // Cancelling returns here, so the page sizing, printing and Close below are
                // skipped.
                if (printDialog.ShowDialog() != true) { return; }
            }
            // The width and height come from the selected printer's printable area, so pagination
            // follows that printer's paper and margins.
            flowDocument.PageHeight = printDialog.PrintableAreaHeight;
            flowDocument.PageWidth = printDialog.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");
            // The FlowDocument's paginator is what PrintDocument consumes, and fileName becomes
            // the job's description.
            IDocumentPaginatorSource idpSource = flowDocument;
            printDialog.PrintDocument(idpSource.DocumentPaginator, fileName);
            Close();
        }
    }
}
