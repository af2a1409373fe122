/*
 * A view model whose constructor only sets its inherited ModuleName to a fixed label.
 */
using System.Windows.Controls;
using AMDTreat.Models;
using AMDTreat.ViewModels;
using System.Windows;

namespace AMDTreat.ViewModels
{
    public class TestViewModel : PropertyChangedBase
    {
        public TestViewModel()
        {
            ModuleName = "My Test Module";
        }
    }
}
