/*
 * Prints the conveyance ditch report as soon as the window is constructed, in the same way as the
 * clarifier print window. It binds the view model, fits the flow document to the printable area,
 * prints it under a job name and then closes.
 */
namespace AMDTreat.Views;

using System.Windows.Documents;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

/// <summary>
/// Interaction logic for PrintDialogConveyanceDitch.xaml
/// </summary>
public partial class PrintDialogConveyanceDitch : MetroWindow
{
    public PrintDialogConveyanceDitch()
    {
        this.InitializeComponent();
    }

    public PrintDialogConveyanceDitch(
        ConveyanceDitchViewModel viewModel,
        System.Windows.Controls.PrintDialog printDialog = null,
        string fileName = null)
    {
        this.InitializeComponent();

        this.DataContext = viewModel;

        // A missing or whitespace name defaults to "Conveyance Ditch".
        var printDialogFileName = fileName;
        if (string.IsNullOrWhiteSpace(printDialogFileName))
        {
            printDialogFileName = "Conveyance Ditch";
        }

        var printDialog2 = printDialog ?? new System.Windows.Controls.PrintDialog();
        // The dialog is shown only when the caller supplied none; if the user cancels it, the
        // constructor returns before printing and without closing the window.
        if (printDialog == null && printDialog2.ShowDialog() != true)
        {
            return;
        }

        this.flowDocument.PageHeight = printDialog2.PrintableAreaHeight;
        this.flowDocument.PageWidth = printDialog2.PrintableAreaWidth;
        this.flowDocument.FontFamily = new System.Windows.Media.FontFamily("Arial");
        IDocumentPaginatorSource idpSource = this.flowDocument;
        printDialog2.PrintDocument(idpSource.DocumentPaginator, printDialogFileName);

        this.Close();
    }
}
