using MahApps.Metro.Controls;
using AMDTreat.Models;
using AMDTreat.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPaBondTrustFundPreview.xaml
    /// </summary>
    public partial class PrintDialogPaBondTrustFundPreview : MetroWindow
    {
        public PrintDialogPaBondTrustFundPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preview window only; it binds the bond or the bond/trust fund view model and prints
        /// nothing itself.
        /// </summary>
        public PrintDialogPaBondTrustFundPreview(object viewModel)
        {
            InitializeComponent();

            // The XAML bindings read their values from this view model.
            this.DataContext = viewModel;
        }
    }
}
