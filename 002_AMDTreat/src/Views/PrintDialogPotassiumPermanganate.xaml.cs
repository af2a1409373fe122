/*
 * Prints the potassium permanganate report from inside the constructor. The view model becomes the
 * data context of the XAML flow document, and a print dialog is either supplied by the caller or
 * shown to the user. The document is sized to that dialog's printable area and sent as one job,
 * then the window closes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using AMDTreat.ViewModels;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPotassiumPermanganate.xaml
    /// </summary>
    public partial class PrintDialogPotassiumPermanganate
    {
        /// <summary>
        /// Builds only the XAML content; nothing is bound or printed.
        /// </summary>
        public PrintDialogPotassiumPermanganate()
        {
            InitializeComponent();
        }
        public PrintDialogPotassiumPermanganate(PotassiumPermanganateViewModel viewModel, System.Windows.Controls.PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = "Permanganate";
            }
            var myPrintDialog = printDialog;
            if (myPrintDialog == null)
            {
                myPrintDialog = new System.Windows.Controls.PrintDialog();
                // Cancelling the dialog yields false or null, and GetValueOrDefault turns both
                // into false, so the method returns without printing.
                if (!myPrintDialog.ShowDialog().GetValueOrDefault())
                {
                    return;
                }
            }

            flowDocument.PageHeight = myPrintDialog.PrintableAreaHeight;
            flowDocument.PageWidth = myPrintDialog.PrintableAreaWidth;

            flowDocument.FontFamily = new FontFamily("Arial");
            IDocumentPaginatorSource idpSource = flowDocument;
            myPrintDialog.PrintDocument(idpSource.DocumentPaginator, fileName);
            Close();
        }
    }
}
