/*
 * Shows the sampling report on screen, bound to the given view model, and hides the page-break
 * label unless the view model's RecapMaterialGrid2 flag is set.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;

namespace AMDTreat.Views
{
    public partial class PrintDialogSamplingPreview : MetroWindow
    {
        public PrintDialogSamplingPreview()
        {
            InitializeComponent();
        }

        public PrintDialogSamplingPreview(SamplingViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            if (!viewModel.RecapMaterialGrid2)
            {
                // Hidden rather than Collapsed, so the label still keeps its layout space.
                lblPageBreak.Visibility = Visibility.Hidden;
            }
        }
    }
}
