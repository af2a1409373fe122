using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for TreatmentMixTrainWindow.xaml
    /// </summary>
    public partial class TreatmentMixTrainWindow : MetroWindow
    {
        public TreatmentMixTrainWindow()
        {
            InitializeComponent();

            this.Closing += Window_Closing;
        }

        /// <summary>
        /// Closing is cancelled and the window hidden, so the same instance and its entered values
        /// can be shown again.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Enter pushes the text to the source at once, without waiting for the binding's own
        /// update trigger. Unbound boxes are ignored.
        /// </summary>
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

        /// <summary>
        /// Each choice list carries in Tag the command that takes the chosen item (a step's module,
        /// a layer, a mineral saturation index), and runs it as soon as an item is picked.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            ((ICommand)comboBox.Tag).Execute(comboBox.SelectedItem);
        }
    }
}
