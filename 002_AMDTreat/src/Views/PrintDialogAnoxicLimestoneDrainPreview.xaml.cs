/*
 * Shows an anoxic limestone drain report preview in a MetroWindow bound to the given view model.
 * The page-break label before the second material grid is hidden when the view model's
 * RecapMaterialGrid2 is false.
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
    /// Interaction logic for PrintDialogAnoxicLimestoneDrainPreview.xaml
    /// </summary>
    public partial class PrintDialogAnoxicLimestoneDrainPreview : MahApps.Metro.Controls.MetroWindow
    {
        public PrintDialogAnoxicLimestoneDrainPreview()
        {
            InitializeComponent();
        }
        public PrintDialogAnoxicLimestoneDrainPreview (AnoxicLimestoneDrainViewModel viewModel)
        {

            InitializeComponent();
            DataContext = viewModel;
            // Hidden rather than Collapsed, so the label keeps its space in the layout.
            if (!viewModel.RecapMaterialGrid2)
            {
                lblPageBreak2.Visibility = Visibility.Hidden;
            }
        }
    }
}
