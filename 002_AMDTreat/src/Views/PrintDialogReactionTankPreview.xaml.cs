/*
 * Previews the reaction tank report bound to the view model, and hides the second page-break label
 * when RecapMaterialGrid2 is false.
 */
using System.Windows;
using System.Windows.Controls;
using AMDTreat.ViewModels;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogReactionTankPreview.xaml
    /// </summary>
    public partial class PrintDialogReactionTankPreview
    {
        public PrintDialogReactionTankPreview()
        {
            // Builds the XAML only, with no data context.
            InitializeComponent();
        }
        public PrintDialogReactionTankPreview(ReactionTankViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            if (!viewModel.RecapMaterialGrid2)
            {
                lblPageBreak2.Visibility = Visibility.Hidden;
            }
        }
    }
}
