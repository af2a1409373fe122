/*
 * Prints the reaction tank report as part of construction: it binds the view model, chooses or
 * prompts for a print dialog, fits the flow document to that printer's printable area, prints it
 * and closes the window.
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
    /// Interaction logic for PrintDialogReactionTank.xaml
    /// </summary>
    public partial class PrintDialogReactionTank
    {
        public PrintDialogReactionTank()
        {
            InitializeComponent();
        }
        public PrintDialogReactionTank(ReactionTankViewModel viewModel, System.Windows.Controls.PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            DataContext = viewModel;
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = "Reaction Tank";
            }
            // A supplied dialog is used without being shown, so its printer and settings must
            // already be chosen by the caller.
            var myPrintDialog = printDialog;
            if (myPrintDialog == null)
            {
                myPrintDialog = new System.Windows.Controls.PrintDialog();
                if (!myPrintDialog.ShowDialog().GetValueOrDefault())
                {
                    return;
                }
            }
            // Page size is set before the paginator is taken, so pages are laid out for this
            // printer's printable area.
            flowDocument.PageHeight = myPrintDialog.PrintableAreaHeight;
            flowDocument.PageWidth = myPrintDialog.PrintableAreaWidth;

            flowDocument.FontFamily = new FontFamily("Arial");
            IDocumentPaginatorSource idpSource = flowDocument;
            myPrintDialog.PrintDocument(idpSource.DocumentPaginator, fileName);
            Close();
        }
    }
}
