using System.Windows;

namespace AMDTreat
{
    /// <summary>
    /// Starts with the main window and ends when it closes: the module windows only hide on
    /// close, so they would keep the process alive otherwise.
    /// </summary>
    public partial class App : Application
    {
    }
}
