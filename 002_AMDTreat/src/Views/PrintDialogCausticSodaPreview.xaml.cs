/*
 * Preview window for caustic soda results, bound to the given view model; the second page-break
 * label is hidden when the view model's RecapMaterialGrid2 flag is false.
 */
namespace AMDTreat.Views;

using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

/// <summary>
/// Interaction logic for PrintDialogCausticSodaPreview.xaml
/// </summary>
public partial class PrintDialogCausticSodaPreview : MetroWindow
{
    public PrintDialogCausticSodaPreview()
    {
        this.InitializeComponent();
    }

    public PrintDialogCausticSodaPreview(CausticSodaViewModel viewModel)
    {
        this.InitializeComponent();

        this.DataContext = viewModel;

        if (!viewModel.RecapMaterialGrid2)
        {
            this.lblPageBreak2.Visibility = System.Windows.Visibility.Hidden;
        }
    }
}
