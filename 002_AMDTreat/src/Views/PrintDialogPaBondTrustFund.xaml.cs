/*
 * Prints the bond and trust fund tool from this window's flowDocument and then closes the window.
 * The view model is typed as object, so any model the bindings expect can be passed. A print
 * dialog can come from the caller or from the user, and a blank fileName falls back to the default
 * job name.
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
    /// Interaction logic for PrintDialogPaBondTrustFund.xaml
    /// </summary>
    public partial class PrintDialogPaBondTrustFund : MetroWindow
    {
        public PrintDialogPaBondTrustFund()
        {
            InitializeComponent();
        }

        /// <summary>
        /// viewModel becomes the DataContext before printing. A null printDialog makes the
        /// constructor show its own dialog.
        /// </summary>
        public PrintDialogPaBondTrustFund(object viewModel, System.Windows.Controls.PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();

            this.DataContext = viewModel;

            //Print (Supports custom file name for multiple sheets and files)
            if (string.IsNullOrWhiteSpace(fileName))
                fileName = "Pa Bond Fund Tool";
            if (printDialog == null)
            {
                printDialog = new System.Windows.Controls.PrintDialog();
                if (printDialog.ShowDialog() != true)
                    return;
            }

            // Sets page height and width to the printer's printable area, so each page fits the
            // chosen paper instead of the FlowDocument default size. Arial is set for every run of
            // text that does not give its own font.
            flowDocument.PageHeight = printDialog.PrintableAreaHeight;
            flowDocument.PageWidth = printDialog.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");
            printDialog.PrintDocument(((IDocumentPaginatorSource)flowDocument).DocumentPaginator, fileName);
            this.Close();
        }

    }
}
