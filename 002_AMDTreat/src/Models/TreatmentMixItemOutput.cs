/*
 * Holds the output values of one item in a treatment mix as a bindable record: a name and step,
 * module and layer labels, chemical dose and water-chemistry numbers, precipitated-solids amounts,
 * and a set of true/false flags. Every public property reads its own private field and writes
 * through ChangeAndNotify, inherited from PropertyChangedBase, passing that field by reference.
 * The class computes nothing itself. Whatever fills it must set each value, and no property
 * depends on another, so the properties can be set in any order.
 */
namespace AMDTreat.Models
{
    public class TreatmentMixItemOutput : PropertyChangedBase
    {
        #region Private Members
        /// <summary>
        /// Backing fields for the properties below. Each is reached only through its property, so
        /// every write goes through ChangeAndNotify.
        /// </summary>
        string _name;
        double _step;
        string _treatmentModule;
        string _treatmentMixModule;
        string _treatmentLayer;
        double _chemicalAdded;
        /// <summary>
        /// Several numbers have a string twin: chemical added, user-adjusted chemical, precipitated
        /// solids and their volume. Nothing here converts between them, so a caller that changes
        /// the number must also set the string, or the two will disagree.
        /// </summary>
        string _chemicalAddedString;
        double _chemicalAddedForUserAdjustments;
        string _chemicalAddedForUserAdjustmentsString;
        double _treatmentpH;
        double _fe2;
        double _fe3;
        double _netAcidity;
        double _alkalinity;
        double _sulfate;
        double _ca;
        double _mg;
        double _na;
        double _totalPrecipitatedSolids;
        string _totalPrecipitatedSolidsString;
        double _totalVolumeOfPrecipitatedSolids;
        string _totalVolumeOfPrecipitatedSolidsString;
        double _mn;
        double _al;

        /// <summary>
        /// Flags that mark the kind of item. They are separate fields, so the class does not stop
        /// more than one of them, or none, from being true.
        /// </summary>
        bool _isVFP;
        bool _isLSBed;
        bool _isALD;
        bool _isBioreactor;
        bool _isPond;
        bool _isWetland;
        bool _isMnRemovalBed;
        bool _isLimeProduct;
        bool _isLimeSlurry;
        bool _isCausticSoda;
        bool _isSodaAsh;
        bool _isHydrogenPeroxide;
        bool _isConveyanceDitch;
        bool _isClarifier;
        bool _isReactionTank;
        bool _isDecarbonation;
        bool _showPercent;
        #endregion
        #region Constructors
        /// <summary>
        /// Leaves every field at its default: doubles are 0, strings are null and flags are false.
        /// A consumer that reads a string property before it is set gets null.
        /// </summary>
        public TreatmentMixItemOutput() { }

        #endregion
        #region Public Properties
        /// <summary>
        /// Each setter passes its field by ref, so the base method can store the value itself.
        /// Writing the field directly would bypass that method.
        /// </summary>
        public string Name { get => _name; set => ChangeAndNotify(ref _name, value); }
        /// <summary>
        /// Step is a double rather than an integer, so a fractional step value is stored as given.
        /// </summary>
        public double Step { get => _step; set => ChangeAndNotify(ref _step, value); }
        public string TreatmentModule { get => _treatmentModule; set => ChangeAndNotify(ref _treatmentModule, value); }
        public string TreatmentMixModule { get => _treatmentMixModule; set => ChangeAndNotify(ref _treatmentMixModule, value); }
        public string TreatmentLayer { get => _treatmentLayer; set => ChangeAndNotify(ref _treatmentLayer, value); }
        public double ChemicalAdded { get => _chemicalAdded; set => ChangeAndNotify(ref _chemicalAdded, value); }
        public string ChemicalAddedString { get => _chemicalAddedString; set => ChangeAndNotify(ref _chemicalAddedString, value); }
        /// <summary>
        /// This value is kept apart from ChemicalAdded, and setting one does not update the other.
        /// </summary>
        public double ChemicalAddedForUserAdjustments { get => _chemicalAddedForUserAdjustments; set => ChangeAndNotify(ref _chemicalAddedForUserAdjustments, value); }
        public string ChemicalAddedForUserAdjustmentsString { get => _chemicalAddedForUserAdjustmentsString; set => ChangeAndNotify(ref _chemicalAddedForUserAdjustmentsString, value); }
        public double TreatmentpH { get => _treatmentpH; set => ChangeAndNotify(ref _treatmentpH, value); }
        public double Fe2 { get => _fe2; set => ChangeAndNotify(ref _fe2, value); }
        public double Fe3 { get => _fe3; set => ChangeAndNotify(ref _fe3, value); }
        public double NetAcidity { get => _netAcidity; set => ChangeAndNotify(ref _netAcidity, value); }
        public double Alkalinity { get => _alkalinity; set => ChangeAndNotify(ref _alkalinity, value); }
        public double Sulfate { get => _sulfate; set => ChangeAndNotify(ref _sulfate, value); }
        public double Ca { get => _ca; set => ChangeAndNotify(ref _ca, value); }
        public double Mg { get => _mg; set => ChangeAndNotify(ref _mg, value); }
        public double Na { get => _na; set => ChangeAndNotify(ref _na, value); }
        public double TotalPrecipitatedSolids { get => _totalPrecipitatedSolids; set => ChangeAndNotify(ref _totalPrecipitatedSolids, value); }
        public string TotalPrecipitatedSolidsString { get => _totalPrecipitatedSolidsString; set => ChangeAndNotify(ref _totalPrecipitatedSolidsString, value); }
        public double TotalVolumeOfPrecipitatedSolids { get => _totalVolumeOfPrecipitatedSolids; set => ChangeAndNotify(ref _totalVolumeOfPrecipitatedSolids, value); }
        public string TotalVolumeOfPrecipitatedSolidsString { get => _totalVolumeOfPrecipitatedSolidsString; set => ChangeAndNotify(ref _totalVolumeOfPrecipitatedSolidsString, value); }
        public double Mn { get => _mn; set => ChangeAndNotify(ref _mn, value); }
        public double Al { get => _al; set => ChangeAndNotify(ref _al, value); }

        public bool IsVFP { get => _isVFP; set => ChangeAndNotify(ref _isVFP, value); }
        public bool IsLSBed { get => _isLSBed; set => ChangeAndNotify(ref _isLSBed, value); }
        public bool IsALD { get => _isALD; set => ChangeAndNotify(ref _isALD, value); }
        public bool IsBioreactor { get => _isBioreactor; set => ChangeAndNotify(ref _isBioreactor, value); }
        public bool IsPond { get => _isPond; set => ChangeAndNotify(ref _isPond, value); }
        public bool IsWetland { get => _isWetland; set => ChangeAndNotify(ref _isWetland, value); }
        public bool IsMnRemovalBed { get => _isMnRemovalBed; set => ChangeAndNotify(ref _isMnRemovalBed, value); }
        public bool IsLimeProduct { get => _isLimeProduct; set => ChangeAndNotify(ref _isLimeProduct, value); }
        public bool IsLimeSlurry { get => _isLimeSlurry; set => ChangeAndNotify(ref _isLimeSlurry, value); }
        public bool IsCausticSoda { get => _isCausticSoda; set => ChangeAndNotify(ref _isCausticSoda, value); }
        public bool IsSodaAsh { get => _isSodaAsh; set => ChangeAndNotify(ref _isSodaAsh, value); }
        public bool IsHydrogenPeroxide { get => _isHydrogenPeroxide; set => ChangeAndNotify(ref _isHydrogenPeroxide, value); }
        public bool IsConveyanceDitch { get => _isConveyanceDitch; set => ChangeAndNotify(ref _isConveyanceDitch, value); }
        public bool IsClarifier { get => _isClarifier; set => ChangeAndNotify(ref _isClarifier, value); }
        public bool IsReactionTank { get => _isReactionTank; set => ChangeAndNotify(ref _isReactionTank, value); }
        public bool IsDecarbonation { get => _isDecarbonation; set => ChangeAndNotify(ref _isDecarbonation, value); }
        /// <summary>
        /// ShowPercent is stored like the item flags, but it has no link to them or to any value
        /// here, and setting it changes no number.
        /// </summary>
        public bool ShowPercent { get => _showPercent; set => ChangeAndNotify(ref _showPercent, value); }

        #endregion
    }
}
