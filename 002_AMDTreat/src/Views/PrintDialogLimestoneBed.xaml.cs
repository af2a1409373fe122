using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogLimestoneBed.xaml
    /// </summary>
    public partial class PrintDialogLimestoneBed : MetroWindow
    {

        public PrintDialogLimestoneBed()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Prints during construction. With no printDialog the user is asked for a printer; a
        /// supplied dialog is used as it stands, without being shown.
        /// </summary>
        public PrintDialogLimestoneBed(AMDTreat.ViewModels.LimestoneBedViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();

            DataContext = viewModel;

            string docName = fileName;
            if (string.IsNullOrWhiteSpace(docName))
            {
                docName = "Limestone Bed";
            }

            var dialogue = printDialog;


            if (dialogue == null)
            {
                dialogue = new PrintDialog();
                bool? result = dialogue.ShowDialog();
                // Cancelling or dismissing the dialog returns before printing and before Close is
                // called.
                if (result != true)
                {
                    return;
                }
            }


            // The document must be created with the exact page dimensions of the
            // PrintDialog so that the first page of the document is displayed onscreen. 
            // Otherwise, the onscreen preview will show a page other than the first page.
            flowDocument.PageHeight = dialogue.PrintableAreaHeight;
            flowDocument.PageWidth = dialogue.PrintableAreaWidth;
            // Set on the document so every element without its own font inherits Arial.
            flowDocument.FontFamily = new FontFamily("Arial");

            // Call PrintDialog.PrintDocument to print the document.
            dialogue.PrintDocument(((IDocumentPaginatorSource)flowDocument).DocumentPaginator, docName);

            this.Close();
        }


    }
}
