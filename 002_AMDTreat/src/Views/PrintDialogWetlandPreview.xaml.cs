/*
 * Builds a preview window bound to a wetland view model. When RecapMaterialGrid2 is false, the
 * second page-break label is hidden, which still keeps its layout space because Hidden is not
 * Collapsed.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using System.Windows;
using System.Windows.Controls;

namespace AMDTreat.Views
{
    public partial class PrintDialogWetlandPreview : MetroWindow
    {
        public PrintDialogWetlandPreview()
        {
            InitializeComponent();
        }

        public PrintDialogWetlandPreview(WetlandViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;

            if (!viewModel.RecapMaterialGrid2)
            {
                lblPageBreak2.Visibility = Visibility.Hidden;
            }
        }
    }
}
