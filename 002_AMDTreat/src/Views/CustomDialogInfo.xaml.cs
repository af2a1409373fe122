using System.Windows.Controls;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for CustomDialogInfo.xaml
    /// </summary>
    public partial class CustomDialogInfo : UserControl
    {
        /// <summary>
        /// Shows the message and image of its CustomDialogViewModel; the button runs its
        /// CloseCommand.
        /// </summary>
        public CustomDialogInfo()
        {
            InitializeComponent();
        }
    }
}
