/*
 * Prints the pumping report from inside the constructor. The view model is bound to the XAML flow
 * document, and a caller-supplied print dialog is used as is, or else a new one is shown to the
 * user. The page size comes from its printable area, and the job is sent before the window closes.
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
    /// Interaction logic for PrintDialogPumping.xaml
    /// </summary>
    public partial class PrintDialogPumping
    {
        public PrintDialogPumping()
        {
            InitializeComponent();
        }
        public PrintDialogPumping(PumpingViewModel viewModel, System.Windows.Controls.PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;
            // A null, empty or whitespace-only name falls back to the fixed job description passed
            // to PrintDocument.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = "Pumping";
            }
            var myPrintDialog = printDialog;
            if (myPrintDialog == null)
            {
                myPrintDialog = new System.Windows.Controls.PrintDialog();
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
