/*
 * Prints a bioreactor report. The constructor binds the view model to the XAML flow document and
 * asks the user for a printer through a newly created PrintDialog. It then sizes the document's
 * pages to that printer's printable area, sends the document to the print queue under a job name
 * and closes the window. If the user cancels, nothing prints and the window stays open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using MahApps.Metro.Controls;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls.Dialogs;
using AMDTreat.Models;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogBioReactor.xaml
    /// </summary>
    public partial class PrintDialogBioReactor : MahApps.Metro.Controls.MetroWindow
    {
        public PrintDialogBioReactor()
        {
            InitializeComponent();
        }
        public PrintDialogBioReactor (BioReactorViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {

            InitializeComponent();
            DataContext = viewModel;
            // The job name falls back to "Bioreactor" when the given name is null, empty or only
            // whitespace.
            if (String.IsNullOrWhiteSpace(fileName))
            {
                fileName = "Bioreactor";
            }
            PrintDialog _printDialog = new PrintDialog();
            if (_printDialog.ShowDialog() == true)
            {
                flowDocument.PageHeight = _printDialog.PrintableAreaHeight;
                flowDocument.PageWidth = _printDialog.PrintableAreaWidth;
                flowDocument.FontFamily = new FontFamily("Arial");

                IDocumentPaginatorSource idpSource = flowDocument;
                _printDialog.PrintDocument(idpSource.DocumentPaginator, fileName);
                this.Close();
            }
        }
    }
}
