// A test-only stand-in for WPF's PresentationFramework, which Mono lacks: the types that the view
// models' print-dialog fields, the main view model's window list and the dialog coordinator's
// custom dialog derive from or name, so those classes load in the tests. No window is shown
// through it. On Windows the real assembly, from the GAC, is loaded instead.
namespace System.Windows
{
    public class Window
    {
    }
}

namespace System.Windows.Controls
{
    public class ContentControl
    {
    }
}
