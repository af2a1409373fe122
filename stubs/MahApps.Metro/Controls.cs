// Stands in for the window and flyout types of the MahApps.Metro package (not served): a plain
// WPF window that holds its flyouts, and the XAML namespace that maps to them.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// The flyouts are only held: nothing opens one, so none is shown.
    /// </summary>
    public class MetroWindow : Window
    {
        public FlyoutsControl Flyouts { get; set; }
    }

    public class FlyoutsControl : ItemsControl
    {
    }

    public class Flyout : HeaderedContentControl
    {
        public Position Position { get; set; }
    }

    public enum Position
    {
        Right
    }
}
