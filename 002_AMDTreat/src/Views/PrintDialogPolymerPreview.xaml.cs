/*
 * Code-behind for a MetroWindow that previews a polymer report. The parameterless constructor only
 * loads the XAML, while the other binds the window to a PolymerViewModel and adjusts one label.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPolymerPreview.xaml
    /// </summary>
    public partial class PrintDialogPolymerPreview : MetroWindow
    {
        public PrintDialogPolymerPreview()
        {
            InitializeComponent();
        }

        public PrintDialogPolymerPreview(PolymerViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            // When RecapMaterialGrid2 is false, the second page-break label is hidden; Hidden
            // keeps its layout space, unlike Collapsed.
            if (!viewModel.RecapMaterialGrid2)
            {
                lblPageBreak2.Visibility = System.Windows.Visibility.Hidden;
            }
        }
    }
}
