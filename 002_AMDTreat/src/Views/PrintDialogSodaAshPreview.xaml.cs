/*
 * Code-behind for the Soda Ash print preview window, which binds its XAML to the view model and
 * hides one page break depending on a recap setting.
 */
using System.Windows;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogSodaAshPreview.xaml
    /// </summary>
    public partial class PrintDialogSodaAshPreview : MetroWindow
    {
        public PrintDialogSodaAshPreview() => InitializeComponent();
        public PrintDialogSodaAshPreview(SodaAshViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // If RecapMaterialGrid2 is false, lblPageBreak2 is collapsed.
            if (viewModel.RecapMaterialGrid2 == false)
            {
                lblPageBreak2.Visibility = Visibility.Collapsed;
            }
        }

    }
}
