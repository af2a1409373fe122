using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.ComponentModel;
using AMDTreat.Models;
using System.Windows.Data;
using MahApps.Metro.Controls.Dialogs;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for HydrogenPeroxideWindow.xaml
    /// </summary>
    public partial class HydrogenPeroxideWindow : MetroWindow
    {

        public HydrogenPeroxideWindow()
        {
            InitializeComponent();

            // Closing is cancelled in Window_Closing, so the window and its view model survive and
            // can be shown again.
            this.Closing += Window_Closing;

        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            //Only want to hide the window, not close.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void TextBox_KeyEnterUpdate(object sender, KeyEventArgs e)
        {
            //This ensures that if someone changes focus when a textbox is in edit mode, it reverts back
            //to its original text, and does not save. 

            if (e.Key == Key.Return)
            {
                TextBox textBox = (TextBox)sender;
                DependencyProperty prop = TextBox.TextProperty;

                // Pressing Enter pushes the text to the source.
                BindingExpression binding = BindingOperations.GetBindingExpression(textBox, prop);
                if (binding != null) { binding.UpdateSource(); }
            }
        }

        private void myGrid_Loaded(object sender, RoutedEventArgs e)
        {
            //This ensures that when the datagrid objects get loaded, and values are populated, those
            //events don't trigger the validationError then. It should be triggered after the binding
            //is evaluated and you try to finish editing a cell.

            myGrid.CommitEdit();
        }

        private void myGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            // Commits the whole row and ends edit mode, so a pending cell edit reaches the source.
            grid.CommitEdit(DataGridEditingUnit.Row, true);
        }

        private void myGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            DataGrid grid = sender as DataGrid;

            if (grid == null) { return; }

            //The code below runs whenever focus changes on the DataGrid, so we want to check if the user has clicked inside the datagrid in preparation of editing the cell.

            var grdRow = e.Row.GetIndex(); //obtain the current row index which has focus.
            // Each row's DataContext must be a RecapMaterial.
            var obj = (RecapMaterial)e.Row.DataContext;

            // A new blank row is added only when the last row is edited and its Name is set.
            // Example: 4 items, editing index 3 gives 3 <= 3, so a fifth row is added; a last row
            // with a null Name adds nothing.
            if (grid.Items.Count - 1 <= grdRow && obj.Name != null)
            {
                var viewModel = (HydrogenPeroxideViewModel)DataContext;
                viewModel.RecapMaterials.Add(new RecapMaterial());
            }
        }
    }
}
