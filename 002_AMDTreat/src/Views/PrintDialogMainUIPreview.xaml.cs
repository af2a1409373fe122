using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;

namespace AMDTreat.Views
{
    /// <summary> Interaction logic for PrintDialogMainUIPreview.xaml </summary>
    public partial class PrintDialogMainUIPreview : MetroWindow
    {
        /// <summary> Initialization </summary>
        public PrintDialogMainUIPreview()
        {
            this.InitializeComponent();
        }

        /// <summary> Constructor </summary>
        /// <param name="viewModel"> Main View Model </param>
        public PrintDialogMainUIPreview(ViewModels.MainViewModel viewModel)
        {
            InitializeComponent();
            // Set after InitializeComponent so XAML bindings resolve against the main view model.
            // The parameterless constructor does not set it.
            DataContext = viewModel;
        }
    }
}
