/*
 * Soda ash window whose close button only hides it, so the same instance and its view model can be
 * shown again. Its handlers commit grid edits and push a text box's value to its binding when
 * Enter is pressed. They also append an empty recap material row when editing starts on a named
 * last row.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for SodaAshWindow.xaml
    /// </summary>
    public partial class SodaAshWindow : MetroWindow
    {
        public SodaAshWindow()
        {
            InitializeComponent();

            this.Closing += Window_Closing;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close keeps the window object alive; hiding it is what makes it
            // disappear.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                TextBox tBox = (TextBox)sender;
                DependencyProperty prop = TextBox.TextProperty;

                BindingExpression binding = BindingOperations.GetBindingExpression(tBox, prop);
                if (binding != null) { binding.UpdateSource(); }
            }
        }

        private void myGrid_Loaded(object sender, RoutedEventArgs e)
        {
            this.myGrid.CommitEdit();
        }

        private void myGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            ((DataGrid)sender).CommitEdit(DataGridEditingUnit.Row, true);
        }

        private void myGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            if (!(sender is DataGrid grid)) return;

            // For example, with three items, editing row 2 passes the check (3 - 1 <= 2), so a
            // named last row gets a blank row added after it.
            var rowIndex = e.Row.GetIndex();
            var rowDataCtx = (AMDTreat.Models.RecapMaterial)e.Row.DataContext;

            // validate if last row and if data has been entered
            if (grid.Items.Count - 1 <= rowIndex && rowDataCtx.Name != null)
            {
                ((SodaAshViewModel)this.DataContext).RecapMaterials.Add(new AMDTreat.Models.RecapMaterial());
            }
        }
    }
}
