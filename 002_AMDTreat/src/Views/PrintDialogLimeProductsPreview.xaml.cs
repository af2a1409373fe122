/*
 * Shows a print preview of a lime products report. The view-model constructor binds the given view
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
    /// Interaction logic for PrintDialogDryLimePreview.xaml
    /// </summary>
    public partial class PrintDialogLimeProductsPreview : MetroWindow
    {
        public PrintDialogLimeProductsPreview()
        {
            InitializeComponent();
        }
        public PrintDialogLimeProductsPreview(LimeProductsViewModel viewModel)
        {

            InitializeComponent();
            this.DataContext = viewModel;
            // When RecapMaterialGrid2 is false, lblPageBreak2 is hidden. Hidden keeps the label's
            // layout space, unlike Collapsed.
            if (viewModel.RecapMaterialGrid2 == false)
            {
                lblPageBreak2.Visibility = Visibility.Hidden;
            }
        }
    }
}
