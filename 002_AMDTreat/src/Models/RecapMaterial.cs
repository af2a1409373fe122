/*
 * Keeps one recapitalization row as notifying properties: each setter stores a value only when it
 * differs and raises PropertyChanged under its own name alone. PropertyChangedBase reads these
 * properties from RecapMaterial attributes of the same names, with defaults for missing ones.
 */
namespace AMDTreat.Models
{
    /// <summary>
    /// One row of a recapitalization grid: an item replaced every LifeCycle years at
    /// PercentReplacement of its cost.
    /// </summary>
    public class RecapMaterial : PropertyChangedBase
    {
        /// <summary>
        /// A row whose Name attribute is missing or empty is dropped when a module document is
        /// read, and a null Name is written as an empty attribute.
        /// </summary>
        private string _name;
        public string Name { get { return _name; } set { ChangeAndNotify(ref _name, value); } }

        private string _nameFixed;
        public string NameFixed { get { return _nameFixed; } set { ChangeAndNotify(ref _nameFixed, value); } }

        /// <summary>
        /// A row read without a YearInstalled attribute gets 2000.
        /// </summary>
        private int _yearInstalled;
        public int YearInstalled { get { return _yearInstalled; } set { ChangeAndNotify(ref _yearInstalled, value); } }

        /// <summary>
        /// Read with the invariant culture. Like the other numbers and flags except YearInstalled
        /// and IsNameEnabled, a missing attribute gives 0 or false.
        /// </summary>
        private double _percentReplacement;
        public double PercentReplacement { get { return _percentReplacement; } set { ChangeAndNotify(ref _percentReplacement, value); } }

        private double _lifeCycle;
        public double LifeCycle { get { return _lifeCycle; } set { ChangeAndNotify(ref _lifeCycle, value); } }

        private decimal _materialCostDefault;
        public decimal MaterialCostDefault { get { return _materialCostDefault; } set { ChangeAndNotify(ref _materialCostDefault, value); } }

        private decimal _materialCostCustom;
        public decimal MaterialCostCustom { get { return _materialCostCustom; } set { ChangeAndNotify(ref _materialCostCustom, value); } }

        // A cost multiplier in the financial-assurance tools' calculations, 1 unless a row says otherwise.
        private decimal _installation = 1;
        public decimal Installation { get { return _installation; } set { ChangeAndNotify(ref _installation, value); } }

        private decimal _totalCost;
        public decimal TotalCost { get { return _totalCost; } set { ChangeAndNotify(ref _totalCost, value); } }

        private decimal _totalBondCost;
        public decimal TotalBondCost { get { return _totalBondCost; } set { ChangeAndNotify(ref _totalBondCost, value); } }

        private bool _useCustomCost;
        public bool UseCustomCost { get { return _useCustomCost; } set { ChangeAndNotify(ref _useCustomCost, value); } }

        /// <summary>
        /// A new row starts with this flag false, but a row read from a document without this
        /// attribute is name-enabled.
        /// </summary>
        private bool _isNameEnabled;
        public bool IsNameEnabled { get { return _isNameEnabled; } set { ChangeAndNotify(ref _isNameEnabled, value); } }

        private bool _isSelected;
        public bool IsSelected { get { return _isSelected; } set { ChangeAndNotify(ref _isSelected, value); } }

        private bool _isDeleteEnabled;
        public bool IsDeleteEnabled { get { return _isDeleteEnabled; } set { ChangeAndNotify(ref _isDeleteEnabled, value); } }
    }
}
