/*
 * Code-behind for a window whose grid edits RecapMaterial rows held by a LaborViewModel. Closing
 * only hides the window, Enter pushes text box edits to their bindings, and the grid keeps a blank
 * row at its end for new entries.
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
    /// Interaction logic for LaborWindow.xaml
    /// </summary>
    public partial class LaborWindow : MahApps.Metro.Controls.MetroWindow
    {
        public LaborWindow()
        {
            InitializeComponent();

            this.Closing += Window_Closing;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the instance and its bound state alive; the window is collapsed and
            // can be shown again.
            e.Cancel = true;
            this.Visibility = Visibility.Collapsed;
        }

        private void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                TextBox textBox = (TextBox)sender;
                // On Enter the text goes to the bound source at once; the null-conditional call
                // skips text boxes with no Text binding.
                BindingExpression bindingExpression = BindingOperations.GetBindingExpression(textBox, TextBox.TextProperty);
                bindingExpression?.UpdateSource();
            }
        }
        private void myGrid_Loaded(object sender, RoutedEventArgs e)
        {
            myGrid.CommitEdit();
        }

        /// <summary>
        /// Commits the current row and ends editing, so a half-edited row reaches its item when the
        /// grid unloads.
        /// </summary>
        private void myGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            (sender as DataGrid).CommitEdit(DataGridEditingUnit.Row, true);
        }

        private void myGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid dataGrid = sender as DataGrid;
            if (dataGrid == null) return;

            var rowIndex = e.Row.GetIndex();
            var recapMaterial = (RecapMaterial)e.Row.DataContext;

            // A blank item is added only when the edited cell is in the last row and its Name is
            // set: with 3 items, row 2 gives 2 <= 2 and appends a fourth, row 1 adds nothing.
            // DataContext must be a LaborViewModel.
            if ((dataGrid.Items.Count - 1) <= rowIndex && recapMaterial.Name != null)
            {
                ((LaborViewModel)DataContext).RecapMaterials.Add(new RecapMaterial());
            }
        }
    }
}
