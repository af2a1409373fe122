/*
 * Code-behind for the Treatment Mix Train print preview window, which only sets its data context
 * to the supplied view model and applies no extra layout changes.
 */
using System.Windows;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogTreatmentMixTrainPreview.xaml
    /// </summary>
    public partial class PrintDialogTreatmentMixTrainPreview : MetroWindow
    {
        public PrintDialogTreatmentMixTrainPreview() => InitializeComponent();
        public PrintDialogTreatmentMixTrainPreview(TreatmentMixTrainViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
