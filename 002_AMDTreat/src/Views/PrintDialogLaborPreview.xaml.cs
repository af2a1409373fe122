using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    public partial class PrintDialogLaborPreview : MetroWindow
    {
        public PrintDialogLaborPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// viewModel must not be null because its RecapMaterialGrid2 flag is read below.
        /// </summary>
        public PrintDialogLaborPreview(ViewModels.LaborViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            // Hide page break label for print 2 when Equipment Cost Estimate Recap Grid Material not available. 
            if (!viewModel.RecapMaterialGrid2)
            {
                // Hidden keeps the label's space in the layout, where Collapsed would remove it.
                lblPageBreak.Visibility = Visibility.Hidden;
            }
        }
    }
}
