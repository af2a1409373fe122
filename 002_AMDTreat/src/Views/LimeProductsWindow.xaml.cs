using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for LimeProductsWindow.xaml
    /// </summary>
    public partial class LimeProductsWindow : MetroWindow
    {
        public LimeProductsWindow()
        {
            InitializeComponent();

            this.Closing += Window_Closing;
        }

        /// <summary>
        /// Closing is cancelled and the window hidden, so the main window shows the same instance
        /// and its entered values again.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        private void myGrid_Loaded(object sender, RoutedEventArgs e)
        {
            this.myGrid.CommitEdit();
        }

        /// <summary>
        /// Commits and leaves any pending row edit so typed values reach the model.
        /// </summary>
        private void myGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            ((DataGrid)sender).CommitEdit(DataGridEditingUnit.Row, true);
        }

        /// <summary>
        /// Editing the last row once its Name is set appends an empty RecapMaterial, so the table
        /// always has a spare row. The DataContext must be a LimeProductsViewModel.
        /// </summary>
        private void myGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            if (!(sender is DataGrid grid)) return;

            var rowIndex = e.Row.GetIndex();
            var rowDataCtx = (AMDTreat.Models.RecapMaterial)e.Row.DataContext;

            if (grid.Items.Count - 1 <= rowIndex && rowDataCtx.Name != null)
            {
                ((AMDTreat.ViewModels.LimeProductsViewModel)this.DataContext).RecapMaterials.Add(new AMDTreat.Models.RecapMaterial());
            }
        }

        /// <summary>
        /// The silo size and soil class lists carry in Tag the command that takes the chosen entry
        /// (SetSiloSystemCommand, SetFoundationSiteSoilCommand), and run it as soon as one is picked.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            ((ICommand)comboBox.Tag).Execute(comboBox.SelectedItem);
        }
    }
}
