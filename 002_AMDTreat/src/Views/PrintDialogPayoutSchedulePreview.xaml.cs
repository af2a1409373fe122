/*
 * Builds a print preview of the payout schedule from a PATrustFundViewModel and decides whether
 * the fifth page-break label is shown.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPayoutSchedulePreview.xaml
    /// </summary>
    public partial class PrintDialogPayoutSchedulePreview : MetroWindow
    {
        public PrintDialogPayoutSchedulePreview()
        {
            InitializeComponent();
        }

        public PrintDialogPayoutSchedulePreview(PATrustFundViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            // The chain hides lblPageBreak5 if any of RecapMaterialGrid2 to RecapMaterialGrid5 is
            // false, checked in that order. For example, Grid2 true and Grid3 false hides it in
            // the second branch. Only when none of them is false does the label keep its XAML
            // visibility.
            if(viewModel.RecapMaterialGrid2 == false)
            {
                lblPageBreak5.Visibility = Visibility.Hidden;
            }
            else if(viewModel.RecapMaterialGrid3 == false)
            {
                lblPageBreak5.Visibility = Visibility.Hidden;
            }
            else if (viewModel.RecapMaterialGrid4 == false)
            {
                lblPageBreak5.Visibility = Visibility.Hidden;
            }
            else if (viewModel.RecapMaterialGrid5 == false)
            {
                lblPageBreak5.Visibility = Visibility.Hidden;
            }
        }
    }
}
