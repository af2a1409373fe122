using System;

namespace AMDTreat.Models
{
    /// <summary>
    /// A module of the project: its view model and the view model's type.
    /// </summary>
    public class ModuleItem
    {
        public Type ModuleType { get; set; }

        public object ViewModel { get; set; }
    }
}
