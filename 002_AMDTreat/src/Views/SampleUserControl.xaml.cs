using System.Windows;
using System.Windows.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for SampleUserControl.xaml
    /// </summary>
    public partial class SampleUserControl : UserControl
    {

        /// <summary>
        /// Only loads the XAML; the control adds no behaviour of its own.
        /// </summary>
        public SampleUserControl()
        {
            InitializeComponent();
        }
    }
}
