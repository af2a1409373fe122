/*
 * Code-behind for a window that is hidden rather than closed, lets Return push a text box's bound
 * value to its source, and extends its materials grid: starting a cell edit in the final row, when
 * that row's RecapMaterial has a Name, appends a new blank RecapMaterial to the view model's
 * RecapMaterials.
 */
using AMDTreat.Models;
using AMDTreat.ViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for ConveyanceDitchWindow.xaml
    /// </summary>
    public partial class ConveyanceDitchWindow : MahApps.Metro.Controls.MetroWindow
    {
        public ConveyanceDitchWindow()
        {
            InitializeComponent();
            this.Closing += Window_Closing;
        }

        // don't close the window but just hide it
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Setting Cancel stops the close, so the object and its data context remain available
            // for the next time it is shown.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var tBox = (TextBox)sender;
                DependencyProperty prop = TextBox.TextProperty;

                BindingExpression binding = BindingOperations.GetBindingExpression(tBox, prop);
                // A text box without a binding on Text is skipped.
                if (binding != null) { binding.UpdateSource(); }
            }
        }

        private void myGrid_Loaded(object sender, RoutedEventArgs e)
        {
            myGrid.CommitEdit();
        }

        private void myGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            ((DataGrid)sender).CommitEdit(DataGridEditingUnit.Row, true);
        }

        private void myGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            if (sender is System.Windows.Controls.DataGrid dg == false) { return; }

            var curIndex = e.Row.GetIndex();
            var theModel = (AMDTreat.Models.RecapMaterial)e.Row.DataContext;

            // Example: 2 items means indices 0 and 1; editing row 1 gives 1 <= 1 and adds a row,
            // editing row 0 does not, and a final row with a null Name adds nothing.
            if (dg.Items.Count - 1 <= curIndex && theModel.Name != null)
            {
                ConveyanceDitchViewModel conveyanceDitchViewModel = (ConveyanceDitchViewModel)this.DataContext;
                conveyanceDitchViewModel.RecapMaterials.Add(new AMDTreat.Models.RecapMaterial());
            }
        }
    }
}
