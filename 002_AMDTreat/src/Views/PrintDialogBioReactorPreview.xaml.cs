/*
 * Shows a bioreactor report preview bound to the given view model, and hides the second page-break
 * label when the view model's RecapMaterialGrid2 is false.
 */
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls.Dialogs;
using AMDTreat.Models;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogBioReactorPreview.xaml
    /// </summary>
    public partial class PrintDialogBioReactorPreview : MahApps.Metro.Controls.MetroWindow
    {
        public PrintDialogBioReactorPreview()
        {
            InitializeComponent();
        }
        public PrintDialogBioReactorPreview (BioReactorViewModel viewModel)
        {

            InitializeComponent();
            DataContext = viewModel;
            // Hidden rather than Collapsed, so the label still reserves its space in the preview
            // layout.
            if (!viewModel.RecapMaterialGrid2)
            {
                lblPageBreak2.Visibility = Visibility.Hidden;
            }
        }
    }
}
