using System.Collections.ObjectModel;
using AMDTreat.Models;

namespace AMDTreat.ViewModels
{
    public class SiteDevelopmentViewModel : PropertyChangedBase
    {
        public string GetCurrentDate { get; set; }

        public ObservableCollection<RecapMaterial> RecapMaterials { get; } = new ObservableCollection<RecapMaterial>();

        /// <summary>
        /// The printout holds 30 recap rows a page, so more rows need the second grid.
        /// </summary>
        public bool RecapMaterialGrid2 => RecapMaterials.Count > 30;
    }
}
