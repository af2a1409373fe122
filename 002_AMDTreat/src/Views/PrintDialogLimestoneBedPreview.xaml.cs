/*
 * Preview window for a limestone bed view model; passing a view model binds it as DataContext and
 * hides lblPageBreak2 when RecapMaterialGrid2 is false.
 */
using System.Windows;
using System.Windows.Controls;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogLimestoneBedPreview.xaml
    /// </summary>
    public partial class PrintDialogLimestoneBedPreview : MetroWindow
    {

        /// <summary>
        /// Built without a view model, the window has no DataContext, so its bindings resolve no
        /// data.
        /// </summary>
        public PrintDialogLimestoneBedPreview()
        {
            InitializeComponent();
        }
        public PrintDialogLimestoneBedPreview(AMDTreat.ViewModels.LimestoneBedViewModel viewModel)
        {
            InitializeComponent();


            DataContext = viewModel;
            if ((viewModel.RecapMaterialGrid2 == false))
            {
                lblPageBreak2.Visibility = Visibility.Hidden;

            }

        }
    }
}
