/*
 * Lets the editor's view model close this window: each DefaultValuesEditorViewModel that becomes
 * its DataContext gets a CloseWindow delegate that calls Close.
 */
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for DefaultValuesEditorWindow.xaml
    /// </summary>
    public partial class DefaultValuesEditorWindow : MetroWindow
    {
        public DefaultValuesEditorWindow()
        {
            InitializeComponent();

            if (DataContext is DefaultValuesEditorViewModel vm)
            {
                vm.CloseWindow = () => this.Close();
            }

            // The check above covers a DataContext set during InitializeComponent, and this
            // handler covers any later one; a new context of another type is ignored.
            this.DataContextChanged += DefaultValuesEditorWindow_DataContextChanged;
        }

        private void DefaultValuesEditorWindow_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is DefaultValuesEditorViewModel vm)
            {
                vm.CloseWindow = () => this.Close();
            }
        }
    }
}
