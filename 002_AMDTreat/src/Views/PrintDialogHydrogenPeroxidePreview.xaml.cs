using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    public partial class PrintDialogHydrogenPeroxidePreview : MetroWindow
    {
        public PrintDialogHydrogenPeroxidePreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// viewModel must not be null because RecapMaterialGrid2 is read right away.
        /// </summary>
        public PrintDialogHydrogenPeroxidePreview(ViewModels.HydrogenPeroxideViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            // Hide page break label for print 2 when Equipment Cost Estimate Recap Grid Material not available. 
            if (!viewModel.RecapMaterialGrid2)
            {
                // Hidden, unlike Collapsed, keeps the label's layout space, so nothing below it
                // moves up.
                lblPageBreak2.Visibility = Visibility.Hidden;
            }
        }
    }
}
