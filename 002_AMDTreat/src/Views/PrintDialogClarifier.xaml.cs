/*
 * Prints the clarifier report as soon as the window is constructed. The constructor binds the view
 * model, picks a job name and a print dialog, sizes the flow document to the printable area in
 * Arial, sends it to the printer and closes the window.
 */
namespace AMDTreat.Views;

using System.Windows.Documents;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

/// <summary>
/// Interaction logic for PrintDialogClarifier.xaml
/// </summary>
public partial class PrintDialogClarifier : MetroWindow
{
    public PrintDialogClarifier()
    {
        this.InitializeComponent();
    }

    public PrintDialogClarifier(
        ClarifierViewModel viewModel,
        System.Windows.Controls.PrintDialog printDialog = null,
        string fileName = null)
    {
        this.InitializeComponent();

        this.DataContext = viewModel;

        // A null, empty or whitespace name falls back to "Clarifier" as the print job name.
        var printDialogFileName = fileName;
        if (string.IsNullOrWhiteSpace(printDialogFileName))
        {
            printDialogFileName = "Clarifier";
        }

        // A dialog passed in by the caller is used without being shown; otherwise a new one is
        // shown, and cancelling it returns without printing or closing the window.
        var printDialogInstance = printDialog;
        if (printDialogInstance is null)
        {
            printDialogInstance = new System.Windows.Controls.PrintDialog();
            if (printDialogInstance.ShowDialog() != true)
            {
                return;
            }
        }

        this.flowDocument.PageHeight = printDialogInstance.PrintableAreaHeight;
        this.flowDocument.PageWidth = printDialogInstance.PrintableAreaWidth;
        this.flowDocument.FontFamily = new System.Windows.Media.FontFamily("Arial");
        IDocumentPaginatorSource idpSource = this.flowDocument;
        printDialogInstance.PrintDocument(idpSource.DocumentPaginator, printDialogFileName);

        this.Close();
    }
}
