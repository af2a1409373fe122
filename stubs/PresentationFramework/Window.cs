// A test-only stand-in for WPF's PresentationFramework, which Mono lacks: the Window type that the
// view models' print-dialog fields and the main view model's window list name, so those classes
// load in the tests. No window is shown through it. On Windows the real assembly, from the GAC,
// is loaded instead.
namespace System.Windows
{
    public class Window
    {
    }
}
