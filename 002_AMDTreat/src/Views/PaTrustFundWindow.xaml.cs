/*
 * Code-behind for a grid of RecapMaterial rows on a PATrustFundViewModel. Closing the window only
 * hides it, and pressing Enter in a text box commits that box's binding. Starting to edit the last
 * row that has a Name appends a blank row to RecapMaterials.
 */
using AMDTreat.Models;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PATrustFundWindow.xaml
    /// </summary>
    public partial class PATrustFundWindow : MetroWindow
    {
        public PATrustFundWindow()
        {
            InitializeComponent();

            Closing += Window_Closing;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close and hiding the window keeps this instance and its bound values
            // for reuse.
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        private void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                TextBox textBox = (TextBox)sender;
                var bindingExpression = textBox.GetBindingExpression(TextBox.TextProperty);
                // Pushes the text to the source on Return, without waiting for focus to leave the
                // box; nothing happens if Text has no binding.
                bindingExpression?.UpdateSource();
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
            var dataGrid = sender as DataGrid;
            if (dataGrid == null) return;

            int currentRow = e.Row.GetIndex();
            RecapMaterial row = (RecapMaterial)e.Row.DataContext;

            // With 3 items, editing row index 2 gives 2 <= 2, so a blank row is appended, but only
            // if that row already has a Name.
            if (dataGrid.Items.Count - 1 <= currentRow && row.Name != null)
            {
                ((PATrustFundViewModel)DataContext).RecapMaterials.Add(new RecapMaterial());
            }

        }
    }
}
