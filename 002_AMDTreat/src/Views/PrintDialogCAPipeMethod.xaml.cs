/*
 * Prints the CAPipeMethodViewModel report. The constructor that takes a view model binds the flow
 * document to it and shows a print dialog. On confirmation it fits the document to the chosen
 * printer, prints it under SaveFileName and closes.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogCAPipeMethod.xaml
    /// </summary>
    public partial class PrintDialogCAPipeMethod : MetroWindow
    {
        public PrintDialogCAPipeMethod()
        {
            InitializeComponent();
        }

        public PrintDialogCAPipeMethod(CAPipeMethodViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            PrintDialog printDialog = new PrintDialog();

            // On cancel the constructor ends without printing or closing.
            if (printDialog.ShowDialog() == true)
            {
                flowDocument.PageHeight = printDialog.PrintableAreaHeight;
                // 90 is added to the printable width, so 650 becomes 740.
                flowDocument.PageWidth = printDialog.PrintableAreaWidth + 90;
                flowDocument.FontFamily = new FontFamily("Arial");

                IDocumentPaginatorSource idpSource = flowDocument;
                printDialog.PrintDocument(idpSource.DocumentPaginator, viewModel.SaveFileName);

                Close();
            }
        }
    }
}
