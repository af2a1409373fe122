/*
 * Previews the pumping report bound to the view model; when RecapMaterialGrid2 is false, the first
 * page-break label is hidden.
 */
using System.Windows;
using System.Windows.Controls;
using AMDTreat.ViewModels;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPumpingPreview.xaml
    /// </summary>
    public partial class PrintDialogPumpingPreview
    {
        public PrintDialogPumpingPreview()
        {
            InitializeComponent();
        }
        public PrintDialogPumpingPreview(PumpingViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            if (!viewModel.RecapMaterialGrid2)
            {
                // Hidden still reserves the label's space in the layout.
                lblPageBreak1.Visibility = Visibility.Hidden;
            }
        }
    }
}
