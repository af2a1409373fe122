/*
 * Preview window for the trust calculation. The second constructor sets the PATrustViewModel as
 * DataContext so the bound content shows its values. Nothing is printed here, and the
 * parameterless constructor leaves the window unbound.
 */
using MahApps.Metro.Controls;
using AMDTreat.Models;
using AMDTreat.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintDialogPATrustCalculationPreview.xaml
    /// </summary>
    public partial class PrintDialogPATrustCalculationPreview : MetroWindow
    {
        public PrintDialogPATrustCalculationPreview()
        {
            InitializeComponent();
        }

        public PrintDialogPATrustCalculationPreview(PATrustViewModel viewModel)
        {
            InitializeComponent();

            this.DataContext = viewModel;
        }
    }
}
