/*
 * Shows a print preview of a conveyance ditch report. The parameterless constructor only builds
 * the window from its XAML. The view-model constructor also sets that view model as the
 * DataContext, which the XAML bindings read. It then hides a page-break label when
 * RecapMaterialGrid2 is false.
 */
using Microsoft.Win32;
using AMDTreat.ViewModels;
using System.Windows;
using System.Windows.Controls;
using AMDTreat;
using AMDTreat.Views;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogConveyanceDitchPreview.xaml
    /// </summary>
    public partial class PrintDialogConveyanceDitchPreview : MetroWindow
    {
        public PrintDialogConveyanceDitchPreview()
        {
            InitializeComponent();
        }
        public PrintDialogConveyanceDitchPreview(ConveyanceDitchViewModel viewModel)
        {

            InitializeComponent();
            this.DataContext = viewModel;
            // When RecapMaterialGrid2 is false, lblPageBreak1 is hidden. Hidden still keeps the
            // label's layout space, unlike Collapsed.
            if (viewModel.RecapMaterialGrid2 == false)
            {
                lblPageBreak1.Visibility = Visibility.Hidden;
            }
        }
    }
}
