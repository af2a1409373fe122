/*
 * Prints the payout schedule flow document bound to a PATrustFundViewModel. A caller may pass a
 * PrintDialog that has already been set up and a job name; otherwise the constructor asks the user
 * for a printer itself. Once printed, the window closes.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPayoutSchedule.xaml
    /// </summary>
    public partial class PrintDialogPayoutSchedule : MetroWindow
    {
        public PrintDialogPayoutSchedule()
        {
            InitializeComponent();
        }

        public PrintDialogPayoutSchedule(PATrustFundViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            
            DataContext = viewModel;

            string sFileName = fileName;

            // A null, empty or blank fileName falls back to the job name "Payout Schedule".
            if (string.IsNullOrWhiteSpace(sFileName))
            {
                sFileName = "Payout Schedule";
            }

            PrintDialog pDialog = printDialog;

            // A supplied dialog is used as is, without being shown. Only a dialog created here is
            // shown, and cancelling it returns before printing or closing.
            if (pDialog == null)
            {
                pDialog = new PrintDialog();
                if (pDialog.ShowDialog() != true)
                {
                    return;
                }
            }

                flowDocument.PageHeight = pDialog.PrintableAreaHeight;
                // Unlike the other print windows, the page width is the printable width with
                // nothing added.
                flowDocument.PageWidth = pDialog.PrintableAreaWidth;
                flowDocument.FontFamily = new FontFamily("Arial");

                IDocumentPaginatorSource idpSource = flowDocument;
                pDialog.PrintDocument(idpSource.DocumentPaginator, sFileName);

                Close();            
        }
    }
}
