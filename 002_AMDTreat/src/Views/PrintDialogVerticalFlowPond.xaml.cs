/*
 * Prints a vertical flow pond report without showing it. The view model becomes the flow
 * document's data context, and a print dialog comes from the caller or from the user. The pages
 * are then sized to that printer's printable area, and the document is printed under a job name
 * before the window closes.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogVerticalFlowPond.xaml
    /// </summary>
    public partial class PrintDialogVerticalFlowPond : MetroWindow
    {
        public PrintDialogVerticalFlowPond()
        {
            InitializeComponent();            
        }

        public PrintDialogVerticalFlowPond(VerticalFlowPondViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();
            this.DataContext = viewModel;


            if (String.IsNullOrWhiteSpace(fileName))
            {
                fileName = "Vertical Flow Pond";
            }
            PrintDialog pd = printDialog;

            // A supplied dialog is used without being shown again. Only when none is given is the
            // user asked, and cancelling returns before anything is sized or printed.
            if (pd == null)
            {
                pd = new PrintDialog();

                if (pd.ShowDialog() != true)                
                    return;               
            }

            this.flowDocument.PageHeight = pd.PrintableAreaHeight;
            this.flowDocument.PageWidth = pd.PrintableAreaWidth;
            this.flowDocument.FontFamily = new System.Windows.Media.FontFamily("Arial");


            pd.PrintDocument(((System.Windows.Documents.IDocumentPaginatorSource)flowDocument).DocumentPaginator, fileName);
            this.Close();
        }
    }
}
