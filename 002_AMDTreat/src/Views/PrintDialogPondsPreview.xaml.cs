/*
 * Code-behind for a MetroWindow that previews a ponds report. Its view-model constructor binds a
 * PondsViewModel and adjusts one page-break label.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPondsPreview.xaml
    /// </summary>
    public partial class PrintDialogPondsPreview : MetroWindow
    {
        public PrintDialogPondsPreview()
        {
            InitializeComponent();
        }

        public PrintDialogPondsPreview(PondsViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            // When RecapMaterialGrid2 is false, lblPageBreak3 is hidden, but Hidden still reserves
            // its layout space.
            if (!viewModel.RecapMaterialGrid2)
            {
                lblPageBreak3.Visibility = System.Windows.Visibility.Hidden;
            }
        }
    }
}
