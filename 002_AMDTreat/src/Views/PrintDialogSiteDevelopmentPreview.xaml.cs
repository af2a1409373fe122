/*
 * Code-behind for the site development print preview window, which binds its XAML to the supplied
 * view model and adjusts one page break.
 */
using System.Windows;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogSiteDevelopmentPreview.xaml
    /// </summary>
    public partial class PrintDialogSiteDevelopmentPreview : MetroWindow
    {
        public PrintDialogSiteDevelopmentPreview() => InitializeComponent();
        public PrintDialogSiteDevelopmentPreview(SiteDevelopmentViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // When RecapMaterialGrid2 is false, lblPageBreak3 is collapsed so the preview adds no
            // page break for that section.
            if (viewModel.RecapMaterialGrid2 == false)
            {
                lblPageBreak3.Visibility = Visibility.Collapsed;
            }
        }
    }
}
