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
    /// Interaction logic for PotassiumPermanganateWindow.xaml
    /// </summary>
    public partial class PotassiumPermanganateWindow : MetroWindow
    {
        public PotassiumPermanganateWindow()
        {
            InitializeComponent();
            // Close requests are cancelled in Window_Closing and the window is hidden, so this
            // instance and its view model can be reopened.
            this.Closing += new CancelEventHandler(Window_Closing);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // For PotassiumPermanganateWindow
            e.Cancel = true; // Cancel the closing of the window

            // Hide the window instead
            this.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Return writes the text to its source, committing a lost-focus binding without leaving
        /// the box.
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

        private void myGrid_Loaded(object sender, RoutedEventArgs e)
        {
            myGrid.CommitEdit();
        }

        private void myGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            DataGrid dg_sender = (DataGrid)sender;
            // Commits the row and ends edit mode, so a pending cell edit is kept when the grid
            // unloads.
            dg_sender.CommitEdit(DataGridEditingUnit.Row, true);
        }
        private void myGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid == null) return;
            int rowIndex = e.Row.GetIndex();
            RecapMaterial recapMaterial = (RecapMaterial)e.Row.DataContext;
            // Only the last item passes: with 2 rows, index 1 gives 2 - 1 <= 1. A null Name adds
            // nothing, so the blank row does not spawn another.
            if (grid.Items.Count - 1 <= rowIndex && recapMaterial.Name != null)
            {
                // last row that has data has been selected to edit
                // add new blank row
                ((PotassiumPermanganateViewModel)DataContext).RecapMaterials.Add(new RecapMaterial());
            }
        }

        /// <summary>
        /// Passes the chosen item to the Set…Name command in the combo box's Tag. A product change
        /// replaces the container list, which clears that combo box's selection: nothing to pass.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedItem != null)
                ((ICommand)comboBox.Tag).Execute(comboBox.SelectedItem);
        }
    }
}
