/*
 * Code-behind for a window with three editable DataGrids of RecapMaterial rows, each backed by its
 * own collection on the PABondViewModel DataContext. When the user starts editing the last row and
 * that row already has a Name, a blank RecapMaterial is appended, so a free row stays below the
 * data. Each grid commits pending edits when it loads or unloads, TextBoxes push their text on
 * Enter, and closing only hides the window.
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
    /// Interaction logic for PABondWindow.xaml
    /// </summary>
    public partial class PABondWindow : MetroWindow
    {
        public PABondWindow()
        {
            InitializeComponent();
            this.Closing += new CancelEventHandler(Window_Closing);
        }

        /// <summary>
        /// Cancelling the close and hiding instead keeps this instance and its view-model state, so
        /// the same window can be shown again.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // For PABondWindow
            e.Cancel = true; // Cancel the closing of the window

            // Hide the window instead
            this.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Return pushes the TextBox's current text into its bound source at once instead of
        /// waiting for the binding's own update trigger. A TextBox without a Text binding is left
        /// alone.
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
        /// Commits any edit already pending when the grid first appears.
        /// </summary>
        private void myGrid_Loaded(object sender, RoutedEventArgs e)
        {
            myGrid.CommitEdit();
        }

        private void myGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            // Commits the current row edit on unload, so values typed but not yet committed reach
            // the bound RecapMaterial before the grid leaves the visual tree.
            DataGrid dg_sender = (DataGrid)sender;
            dg_sender.CommitEdit(DataGridEditingUnit.Row, true);
        }
        private void myGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid == null) return;
            int rowIndex = e.Row.GetIndex();
            RecapMaterial recapMaterial = (RecapMaterial)e.Row.DataContext;
            // This is true only for the last item. With 3 items (indices 0 to 2), editing row 2
            // gives 2 <= 2, so a blank row is added. That makes 4 items, and the new blank row 3
            // adds nothing until its Name is set.
            if (grid.Items.Count - 1 <= rowIndex && recapMaterial.Name != null)
            {
                // last row that has data has been selected to edit
                // add new blank row
                ((PABondViewModel)DataContext).RecapMaterials.Add(new RecapMaterial());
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
        /// <summary>
        /// Same last-row rule as myGrid, but the blank row goes into RecapMaterialsGrid2.
        /// </summary>
        private void myGrid2_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid == null) return;
            int rowIndex = e.Row.GetIndex();
            RecapMaterial recapMaterial = (RecapMaterial)e.Row.DataContext;
            if (grid.Items.Count - 1 <= rowIndex && recapMaterial.Name != null)
            {
                // last row that has data has been selected to edit
                // add new blank row
                ((PABondViewModel)DataContext).RecapMaterialsGrid2.Add(new RecapMaterial());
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
        /// <summary>
        /// Same rule for the third grid, appending to RecapMaterialsGrid3.
        /// </summary>
        private void myGrid3_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid == null) return;
            int rowIndex = e.Row.GetIndex();
            RecapMaterial recapMaterial = (RecapMaterial)e.Row.DataContext;
            if (grid.Items.Count - 1 <= rowIndex && recapMaterial.Name != null)
            {
                // last row that has data has been selected to edit
                // add new blank row
                ((PABondViewModel)DataContext).RecapMaterialsGrid3.Add(new RecapMaterial());
            }
        }
        /// <summary>
        /// Marking the routed event handled stops it at the CheckBox, so ancestor handlers not
        /// registered for handled events never receive it.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Prevent the DataGrid from starting edit on click/focus
            e.Handled = true;
        }
    }
}
