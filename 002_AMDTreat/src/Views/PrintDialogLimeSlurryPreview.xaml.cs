/*
 * Preview window for a lime slurry view model: the constructor that takes a view model binds it as
 * DataContext and hides lblPageBreak2 when RecapMaterialGrid2 is false.
 */
using System.Windows;
using System.Windows.Controls;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogLimeSlurryPreview.xaml
    /// </summary>
    public partial class PrintDialogLimeSlurryPreview : MetroWindow
    {

        public PrintDialogLimeSlurryPreview()
        {
            InitializeComponent();
        }
        public PrintDialogLimeSlurryPreview(AMDTreat.ViewModels.LimeSlurryViewModel viewModel)
        {
            InitializeComponent();


            DataContext = viewModel;
            if ((viewModel.RecapMaterialGrid2 == false))
            {
                // Hidden still reserves the label's layout space, so the surrounding preview
                // content keeps its position.
                lblPageBreak2.Visibility = Visibility.Hidden;

            }

        }
    }
}
