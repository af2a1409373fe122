/*
 * Prints a lime products report from a view model. The view-model constructor does all of the
 * printing, so creating the window with it starts a print job; the parameterless constructor only
 * builds the window. It binds the view model and picks a job name. It then gets a print dialog,
 * fits the flow document to the printable area, prints it and closes the window.
 */
using AMDTreat.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using MahApps.Metro.Controls;
using System;


namespace AMDTreat.Views
{
    public partial class PrintDialogLimeProducts : MetroWindow
    {
        public PrintDialogLimeProducts()
        {
            InitializeComponent();
        }

        public PrintDialogLimeProducts(LimeProductsViewModel viewModel,  PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            this.DataContext = viewModel;
            var name = fileName;
            // A null, empty or whitespace-only fileName falls back to "Lime Products" as the print
            // job name.
            if (String.IsNullOrWhiteSpace(name)) { name = "Lime Products"; }
            // Without a supplied dialog, the user is asked to choose a printer. If ShowDialog
            // returns false or null, the constructor returns before printing and before Close is
            // reached.
            if (printDialog == null)
            {
                printDialog = new PrintDialog();

                if (printDialog.ShowDialog() != true)
                {
                    return;
                }
            }
            
            // The page size is set before the paginator is taken, so pages are laid out to the
            // selected printer's printable area.
            flowDocument.PageHeight = printDialog.PrintableAreaHeight;
            flowDocument.PageWidth = printDialog.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");
            // The cast exposes the FlowDocument's paginator, which PrintDocument reads page by
            // page; name is used as the job's description.
            printDialog.PrintDocument(((IDocumentPaginatorSource)flowDocument).DocumentPaginator, name);
            this.Close();
        }
    }
}
