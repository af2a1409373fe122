/*
 * Preview window for clarifier results, bound to the given view model; the fourth page-break label
 * is hidden when the view model's RecapMaterialGrid2 flag is false.
 */
namespace AMDTreat.Views;

using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

/// <summary>
/// Interaction logic for PrintDialogClarifierPreview.xaml
/// </summary>
public partial class PrintDialogClarifierPreview : MetroWindow
{
    public PrintDialogClarifierPreview()
    {
        this.InitializeComponent();
    }

    public PrintDialogClarifierPreview(ClarifierViewModel viewModel)
    {
        this.InitializeComponent();

        this.DataContext = viewModel;

        if (!viewModel.RecapMaterialGrid2)
        {
            this.lblPageBreak4.Visibility = System.Windows.Visibility.Hidden;
        }
    }
}
