/*
 * Prints the bond and trust report bound to a PABondViewModel. The view-model constructor opens a
 * print dialog. On confirmation it sizes the flow document to the printer and prints it under a
 * fixed job name, not one taken from the view model, then closes.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPABondTrust.xaml
    /// </summary>
    public partial class PrintDialogPABondTrust : MetroWindow
    {
        public PrintDialogPABondTrust()
        {
            InitializeComponent();
        }

        public PrintDialogPABondTrust(PABondViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            PrintDialog printDialog = new PrintDialog();

            // A cancelled dialog means no print and no close.
            if (printDialog.ShowDialog() == true)
            {
                flowDocument.PageHeight = printDialog.PrintableAreaHeight;
                // 90 is added to the printable width, so 700 becomes 790.
                flowDocument.PageWidth = printDialog.PrintableAreaWidth + 90;
                flowDocument.FontFamily = new FontFamily("Arial");

                IDocumentPaginatorSource idpSource = flowDocument;
                printDialog.PrintDocument(idpSource.DocumentPaginator, "Payout Schedule");

                Close();
            }
        }
    }
}
