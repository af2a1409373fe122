/*
 * Holds a date string and a second-grid flag, both set from outside.
 */
using AMDTreat.Models;

namespace AMDTreat.ViewModels
{
    public class WetlandViewModel : PropertyChangedBase
    {
        public string GetCurrentDate { get; set; }

        public bool RecapMaterialGrid2 { get; set; }
    }
}
