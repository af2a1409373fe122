/*
 * Shows an on-screen preview of the potassium permanganate report bound to the given view model,
 * and hides the second page-break label when RecapMaterialGrid2 is false.
 */
using System.Windows;
using System.Windows.Controls;
using AMDTreat.ViewModels;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPotassiumPermanganatePreview.xaml
    /// </summary>
    public partial class PrintDialogPotassiumPermanganatePreview
    {
        public PrintDialogPotassiumPermanganatePreview()
        {
            InitializeComponent();
        }
        public PrintDialogPotassiumPermanganatePreview(PotassiumPermanganateViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            if (!viewModel.RecapMaterialGrid2)
            {
                // Hidden, unlike Collapsed, keeps the label's layout space.
                lblPageBreak2.Visibility = Visibility.Hidden;
            }
        }
    }
}
