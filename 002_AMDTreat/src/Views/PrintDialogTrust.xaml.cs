/*
 * Prints a payout schedule from the XAML flow document bound to a PATrustViewModel, following the
 * same steps as the caustic soda window. A passed PrintDialog prints without prompting. Otherwise
 * the user picks a printer, and cancelling leaves the window open with nothing printed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using MahApps.Metro.Controls;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls.Dialogs;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogTrust.xaml
    /// </summary>
    public partial class PrintDialogTrust : MahApps.Metro.Controls.MetroWindow
    {
        public PrintDialogTrust()
        {
            InitializeComponent();
        }
        public PrintDialogTrust (PATrustViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {

            InitializeComponent();
            DataContext = viewModel;
            if (String.IsNullOrWhiteSpace(fileName))
            {
                fileName = "Payout Schedule";
            }
            PrintDialog _printDialog = printDialog;
            if (_printDialog == null)
            {
                _printDialog = new PrintDialog();
                if (_printDialog.ShowDialog() != true)
                {
                    return;
                }
            }
            // Matching the page size to the printable area lets the paginator break pages to fit
            // the chosen printer instead of the flow document's default page size.
            flowDocument.PageHeight = _printDialog.PrintableAreaHeight;
            flowDocument.PageWidth = _printDialog.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");

            IDocumentPaginatorSource idpSource = flowDocument;
            _printDialog.PrintDocument(idpSource.DocumentPaginator, fileName);
            this.Close();
        }
    }
}
