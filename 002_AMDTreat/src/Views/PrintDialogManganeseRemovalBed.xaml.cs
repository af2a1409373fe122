using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogManganeseRemovalBed.xaml
    /// </summary>
    public partial class PrintDialogManganeseRemovalBed : MetroWindow
    {

        public PrintDialogManganeseRemovalBed()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Prints during construction. With no printDialog the user picks a printer first; a
        /// supplied dialog is used unshown, with its current printer settings.
        /// </summary>
        public PrintDialogManganeseRemovalBed(AMDTreat.ViewModels.ManganeseRemovalBedViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();

            DataContext = viewModel;

            string docName = fileName;
            // A null, empty or whitespace-only fileName falls back to this fixed print job name.
            if (string.IsNullOrWhiteSpace(docName))
            {
                docName = "Manganese Removal Bed";
            }
            

            var dialogue = printDialog;
            

            if (dialogue == null)
            {
                dialogue = new PrintDialog();
                bool? result = dialogue.ShowDialog();
                // A cancelled or dismissed dialog returns before printing and before Close is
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
            flowDocument.FontFamily = new FontFamily("Arial");

            // Call PrintDialog.PrintDocument to print the document.
          dialogue.PrintDocument(((IDocumentPaginatorSource)flowDocument).DocumentPaginator, docName);

            this.Close();
        }
    }
}
