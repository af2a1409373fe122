/*
 * Code-behind for a window holding three editable RecapMaterial DataGrids, each feeding a separate
 * collection on the PATrustViewModel DataContext. Starting an edit on the final row, once that row
 * has a Name, appends an empty RecapMaterial, so there is always a spare row to type into. Grids
 * commit outstanding edits on load and unload, Enter in a bound TextBox updates its source
 * immediately, and a close request hides the window instead of destroying it.
 */
using AMDTreat.Models;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PATrustWindow.xaml
    /// </summary>
    public partial class PATrustWindow : MetroWindow
    {
        public PATrustWindow()
        {
            InitializeComponent();
            this.Closing += new CancelEventHandler(Window_Closing);
        }

        /// <summary>
        /// Cancelling here and hiding keeps the window object and its view model, so reopening
        /// shows the same state rather than a fresh window.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // For PATrustWindow
            e.Cancel = true; // Cancel the closing of the window

            // Hide the window instead
            this.Visibility = Visibility.Hidden;
        }



        /// <summary>
        /// When Return is pressed, the Text binding is told to write its value to the source
        /// immediately rather than on its normal trigger. If the TextBox has no such binding,
        /// nothing happens.
        /// </summary>
        private void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                TextBox tBox = (TextBox)sender;
                DependencyProperty prop = TextBox.TextProperty;

                BindingExpression binding = BindingOperations.GetBindingExpression(tBox, prop);
                if (binding != null) { binding.UpdateSource(); }
            }
        }

        /// <summary>
        /// Flushes any edit left open when the grid is first loaded.
        /// </summary>
        private void myGrid_Loaded(object sender, RoutedEventArgs e)
        {
            myGrid.CommitEdit();
        }

        private void myGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            // Commits the row being edited as the grid unloads, so uncommitted cell values are
            // written to their RecapMaterial before the grid is torn down.
            DataGrid dg_sender = (DataGrid)sender;
            dg_sender.CommitEdit(DataGridEditingUnit.Row, true);
        }
        private void myGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid == null) return;
            int rowIndex = e.Row.GetIndex();
            RecapMaterial recapMaterial = (RecapMaterial)e.Row.DataContext;
            // This matches only the last item. With 5 items, row 4 passes because 4 <= 4 and a
            // blank row is appended, giving 6 items. The new row 5 has a null Name, so editing it
            // adds nothing further until a name is entered.
            if (grid.Items.Count - 1 <= rowIndex && recapMaterial.Name != null)
            {
                // last row that has data has been selected to edit
                // add new blank row
                ((PATrustViewModel)DataContext).RecapMaterials.Add(new RecapMaterial());
            }
        }
        private void myGrid2_Loaded(object sender, RoutedEventArgs e)
        {
            myGrid2.CommitEdit();
        }

        private void myGrid2_Unloaded(object sender, RoutedEventArgs e)
        {
            DataGrid dg_sender = (DataGrid)sender;
            dg_sender.CommitEdit(DataGridEditingUnit.Row, true);
        }
        private void myGrid2_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid == null) return;
            int rowIndex = e.Row.GetIndex();
            RecapMaterial recapMaterial = (RecapMaterial)e.Row.DataContext;
            // Identical last-row check, but the blank row is added to RecapMaterialsGrid2.
            if (grid.Items.Count - 1 <= rowIndex && recapMaterial.Name != null)
            {
                // last row that has data has been selected to edit
                // add new blank row
                ((PATrustViewModel)DataContext).RecapMaterialsGrid2.Add(new RecapMaterial());
            }
        }
        private void myGrid3_Loaded(object sender, RoutedEventArgs e)
        {
            myGrid3.CommitEdit();
        }

        private void myGrid3_Unloaded(object sender, RoutedEventArgs e)
        {
            DataGrid dg_sender = (DataGrid)sender;
            dg_sender.CommitEdit(DataGridEditingUnit.Row, true);
        }
        private void myGrid3_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid == null) return;
            int rowIndex = e.Row.GetIndex();
            RecapMaterial recapMaterial = (RecapMaterial)e.Row.DataContext;
            // Identical check for the third grid, adding to RecapMaterialsGrid3.
            if (grid.Items.Count - 1 <= rowIndex && recapMaterial.Name != null)
            {
                // last row that has data has been selected to edit
                // add new blank row
                ((PATrustViewModel)DataContext).RecapMaterialsGrid3.Add(new RecapMaterial());
            }
        }
        /// <summary>
        /// Setting Handled ends routing at the CheckBox, so the click does not reach DataGrid
        /// handlers that ignore handled events.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Prevent the DataGrid from starting edit on click/focus
            e.Handled = true;
        }
    }
}
