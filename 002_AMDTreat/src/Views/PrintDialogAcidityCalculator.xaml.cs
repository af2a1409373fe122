/*
 * The constructor that takes a view model prints the XAML flow document straight away. It asks the
 * user for a printer, sizes the page to the printable area, prints under the view model's
 * SaveFileName and then closes.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogAcidityCalculator.xaml
    /// </summary>
    public partial class PrintDialogAcidityCalculator : MetroWindow
    {
        public PrintDialogAcidityCalculator()
        {
            InitializeComponent();
        }

        public PrintDialogAcidityCalculator(AcidityCalculatorViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            PrintDialog printDialog = new PrintDialog();

            // If the user cancels the dialog, nothing is printed and the window is not closed.
            if (printDialog.ShowDialog() == true)
            {
                flowDocument.PageHeight = printDialog.PrintableAreaHeight;
                // For example, a printable width of 700 gives a page width of 790.
                flowDocument.PageWidth = printDialog.PrintableAreaWidth + 90;
                flowDocument.FontFamily = new FontFamily("Arial");

                IDocumentPaginatorSource idpSource = flowDocument;
                printDialog.PrintDocument(idpSource.DocumentPaginator, viewModel.SaveFileName);

                Close();
            }
        }
    }
}
