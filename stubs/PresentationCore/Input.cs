// A test-only stand-in for WPF's PresentationCore, which Mono lacks: the wait cursor that the
// financial-assurance view models set while they work, so those view models run in the tests.
// On Windows the real assembly, from the GAC, is loaded instead.
namespace System.Windows.Input
{
    public class Cursor
    {
    }

    public static class Cursors
    {
        public static Cursor Wait { get; } = new Cursor();
    }

    public static class Mouse
    {
        public static Cursor OverrideCursor { get; set; }
    }
}
