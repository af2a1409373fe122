/*
 * Preview window for the bond payout schedule. The second constructor only sets the
 * PABondViewModel as DataContext so the bound content shows its data. It prints nothing, and the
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
    /// Interaction logic for PrintDialogBondPayoutSchedulePreview.xaml
    /// </summary>
    public partial class PrintDialogBondPayoutSchedulePreview : MetroWindow
    {
        public PrintDialogBondPayoutSchedulePreview()
        {
            InitializeComponent();
        }

        public PrintDialogBondPayoutSchedulePreview(PABondViewModel viewModel)
        {
            InitializeComponent();

            this.DataContext = viewModel;
        }
    }
}
