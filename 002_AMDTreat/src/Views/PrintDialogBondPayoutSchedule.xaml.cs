/*
 * Prints a payout schedule for a PABondViewModel from this window's flowDocument. The
 * parameterless constructor only loads the window. The second constructor binds the view model,
 * takes a print dialog from the caller or asks the user for one, fits the pages to the printable
 * area, prints, and then closes the window.
 */
using MahApps.Metro.Controls;
using AMDTreat.Models;
using AMDTreat.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Xps;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogBondPayoutSchedule.xaml
    /// </summary>
    public partial class PrintDialogBondPayoutSchedule : MetroWindow
    {
        public PrintDialogBondPayoutSchedule()
        {
            InitializeComponent();
        }

        public PrintDialogBondPayoutSchedule(PABondViewModel viewModel, System.Windows.Controls.PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();

            this.DataContext = viewModel;

            //Print (Supports custom file name for multiple sheets and files)
            if (string.IsNullOrWhiteSpace(fileName))
                fileName = "Payout Schedule";
            // When the caller passes a dialog, ShowDialog is skipped, so several sheets can be
            // printed with one printer choice. If the user cancels a new dialog, the constructor
            // returns before printing and before Close.
            if (printDialog == null)
            {
                printDialog = new System.Windows.Controls.PrintDialog();
                if (printDialog.ShowDialog() != true)
                    return;
            }

            flowDocument.PageHeight = printDialog.PrintableAreaHeight;
            flowDocument.PageWidth = printDialog.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");
            printDialog.PrintDocument(((IDocumentPaginatorSource)flowDocument).DocumentPaginator, fileName);
            this.Close();
        }
    }
}
