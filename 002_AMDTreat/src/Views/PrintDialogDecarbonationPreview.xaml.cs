/*
 * Shows a print preview of a decarbonation report. The view-model constructor binds the given view
 * model as DataContext for the XAML bindings. It then hides a page-break label when
 * RecapMaterialGrid2 is false; the parameterless constructor only builds the window.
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
    /// Interaction logic for PrintDialogDecarbonationPreview.xaml
    /// </summary>
    public partial class PrintDialogDecarbonationPreview : MetroWindow
    {
        public PrintDialogDecarbonationPreview()
        {
            InitializeComponent();
        }
        public PrintDialogDecarbonationPreview(DecarbonationViewModel viewModel)
        {

            InitializeComponent();
            this.DataContext = viewModel;
            // When RecapMaterialGrid2 is false, lblPageBreak3 is hidden. Hidden keeps the label's
            // layout space instead of removing it.
            if (viewModel.RecapMaterialGrid2 == false)
            {
                lblPageBreak3.Visibility = Visibility.Hidden;
            }
        }
    }
}
