/*
 * Preview window for a manganese removal bed view model; its data constructor sets DataContext and
 * hides lblPageBreak2 whenever RecapMaterialGrid2 is false.
 */
using System.Windows;
using System.Windows.Controls;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogManganeseRemovalBedPreview.xaml
    /// </summary>
    public partial class PrintDialogManganeseRemovalBedPreview : MetroWindow
    {

        public PrintDialogManganeseRemovalBedPreview()
        {
            InitializeComponent();
        }
        /// <summary>
        /// viewModel must be non-null, because RecapMaterialGrid2 is read from it right after it
        /// becomes the DataContext.
        /// </summary>
        public PrintDialogManganeseRemovalBedPreview(AMDTreat.ViewModels.ManganeseRemovalBedViewModel viewModel)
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
