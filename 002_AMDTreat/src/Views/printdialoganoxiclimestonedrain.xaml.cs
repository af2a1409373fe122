using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using AMDTreat.Models;
using MahApps.Metro.Controls.Dialogs;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogAnoxicLimestoneDrain.xaml
    /// </summary>
    public partial class PrintDialogAnoxicLimestoneDrain : MetroWindow
    {
        public PrintDialogAnoxicLimestoneDrain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initiates the window with the viewmodel set at this current state.
        /// Also opens a printdialog to prepare to print this window.
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="printDialog"></param>
        public PrintDialogAnoxicLimestoneDrain(AnoxicLimestoneDrainViewModel viewModel, PrintDialog printDialog = null, string fileName = null)
        {
            InitializeComponent();

            //Set the viewmodel here 
            DataContext = viewModel;

            var _fileName = fileName;

            // Null, empty or whitespace names fall back to this print job description.
            if (String.IsNullOrWhiteSpace(fileName)) { _fileName = "Anoxic Limestone Drain"; }

            //Run the printdialog here.
            var pd = new PrintDialog();
            // Cancelling the dialog skips printing and the Close call below.
            if (pd.ShowDialog() != true)
            {
                return;
            }

            //Set the PageHeight and PageWidth here:
            flowDocument.PageHeight = pd.PrintableAreaHeight;
            flowDocument.PageWidth = pd.PrintableAreaWidth;
            flowDocument.FontFamily = new FontFamily("Arial");

            // PrintDocument needs a paginator, which FlowDocument exposes through
            // IDocumentPaginatorSource.
            IDocumentPaginatorSource idpSource = flowDocument;
            pd.PrintDocument(idpSource.DocumentPaginator, _fileName);

            //Once it's done, close this window.
            this.Close();
        }
    }
}
