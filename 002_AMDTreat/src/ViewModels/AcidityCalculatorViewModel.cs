/*
 * Holds only the save file name, starting as "AcidityCalculator" and notifying when a different
 * value is set.
 */
using AMDTreat.Models;

namespace AMDTreat.ViewModels
{
    public class AcidityCalculatorViewModel : PropertyChangedBase
    {
        private string _saveFileName = "AcidityCalculator";
        public string SaveFileName
        {
            get => _saveFileName;
            set => ChangeAndNotify(ref _saveFileName, value);
        }
    }
}
