/*
 * Prints the site development report from this window's flow document, bound to the given view
 * model. It uses a dialog passed in by the caller, or shows a new one and stops if the user does
 * not confirm. It then fits the document to the printable area, sets Arial, prints one job and
 * closes the window.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Views
{
    public partial class PrintDialogSiteDevelopment : MetroWindow
    {
        public PrintDialogSiteDevelopment()
        {
            InitializeComponent();
        }

        public PrintDialogSiteDevelopment(SiteDevelopmentViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;

            // A null, empty or whitespace-only name falls back to "Site Development", the
            // description of the print job.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = "Site Development";
            }

            // A dialog passed in by the caller is used as is, with no prompt, so its printer and
            // settings apply directly.
            PrintDialog pDialog = printDialog;
            if (pDialog == null)
            {
                pDialog = new PrintDialog();
                if (pDialog.ShowDialog() != true)
                {
                    return;
                }
            }

            flowDocument.PageHeight = pDialog.PrintableAreaHeight;
            flowDocument.PageWidth = pDialog.PrintableAreaWidth;
            // Setting the font before the paginator is taken lets the pages be laid out in Arial.
            flowDocument.FontFamily = new FontFamily("Arial");
            IDocumentPaginatorSource idpSource = flowDocument;

            pDialog.PrintDocument(idpSource.DocumentPaginator, fileName);
            Close();
        }
    }
}
