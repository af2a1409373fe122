/*
 * Exposes passive-treatment inputs of the treatment mix train view model as public properties.
 * They are grouped by module and medium suffix: VFPWater, VFPCompost, VFPLimestone,
 * LimestoneBedWater, LimestoneBedLimestone, ALDLimestone, BioreactorWater, BioreactorBioMix,
 * PondsWater and WetlandWater. Each getter returns its backing field unchanged, and each setter
 * writes through ChangeAndNotify, passing the field by reference, the new value, the property's
 * own name from nameof and CalcPropertiesStringArray. No property reads or writes another
 * property's field, so the only shared state is the set of backing fields plus whatever
 * ChangeAndNotify does with that common last argument.
 */
using AMDTreat.Commands;
using AMDTreat.Models;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Decarbonation rates are typed decimal while their neighbours are double, so code moving
        /// values between them needs an explicit cast in either direction. Decimal holds base-10
        /// fractions such as 0.1 exactly, where a double keeps only the nearest binary value.
        /// </summary>
        public decimal DecarbonationRateVFPWater
        {
            get { return _decarbonationRateVFPWater; }
            // The field goes by ref so that ChangeAndNotify itself can store the value; the setter
            // never assigns it. nameof is resolved at compile time to the literal
            // "DecarbonationRateVFPWater", so renaming the property renames the notified name too,
            // and the two cannot drift apart.
            set { ChangeAndNotify(ref _decarbonationRateVFPWater, value, nameof(DecarbonationRateVFPWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Numeric surface area for the VFPWater inputs. The matching text lives in
        /// LimestoneSurfaceAreaNameVFPWater in a field of its own, and neither setter shown here
        /// copies one into the other.
        /// </summary>
        public double LimestoneSurfaceAreaVFPWater
        {
            get { return _limestoneSurfaceAreaVFPWater; }
            // CalcPropertiesStringArray is the same fourth argument in every setter of this file,
            // so every input here hands the same follow-up to ChangeAndNotify, whichever property
            // changed.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaVFPWater, value, nameof(LimestoneSurfaceAreaVFPWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// String-valued, so the getter hands back exactly the stored reference, null included.
        /// Nothing in this property parses the text or checks it against the numeric surface area.
        /// </summary>
        public string LimestoneSurfaceAreaNameVFPWater
        {
            get { return _limestoneSurfaceAreaNameVFPWater; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameVFPWater, value, nameof(LimestoneSurfaceAreaNameVFPWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// No bounds check happens in the property, so a negative or out-of-range fraction reaches
        /// ChangeAndNotify exactly as it was set.
        /// </summary>
        public double FractionOfLimestoneVFPWater
        {
            get { return _fractionOfLimestoneVFPWater; }
            set { ChangeAndNotify(ref _fractionOfLimestoneVFPWater, value, nameof(FractionOfLimestoneVFPWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Solid organic carbon and sorbent mass are plain doubles with no unit handling. A value
        /// given in other units is stored as it is, unconverted.
        /// </summary>
        public double SolidOrganicCarbonVFPWater
        {
            get { return _solidOrganicCarbonVFPWater; }
            set { ChangeAndNotify(ref _solidOrganicCarbonVFPWater, value, nameof(SolidOrganicCarbonVFPWater), CalcPropertiesStringArray); }
        }

        public double SorbentMassVFPWater
        {
            get { return _sorbentMassVFPWater; }
            set { ChangeAndNotify(ref _sorbentMassVFPWater, value, nameof(SorbentMassVFPWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Fe, Mn and Al each get their own property and field rather than a shared collection.
        /// Adding a metal therefore means one more field, property and nameof string in every group
        /// where it should appear.
        /// </summary>
        public double FeVFPWater
        {
            get { return _feVFPWater; }
            set { ChangeAndNotify(ref _feVFPWater, value, nameof(FeVFPWater), CalcPropertiesStringArray); }
        }

        public double MnVFPWater
        {
            get { return _mnVFPWater; }
            set { ChangeAndNotify(ref _mnVFPWater, value, nameof(MnVFPWater), CalcPropertiesStringArray); }
        }

        public double AlVFPWater
        {
            get { return _alVFPWater; }
            set { ChangeAndNotify(ref _alVFPWater, value, nameof(AlVFPWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// The VFPCompost inputs follow the same field-by-field layout with Compost-suffixed names.
        /// All of these are doubles or decimals of matching type, so a binding or caller that picks
        /// the wrong suffix reads and writes another module's field without any error.
        /// </summary>
        public double TreatmentpHVFPCompost
        {
            get { return _treatmentpHVFPCompost; }
            set { ChangeAndNotify(ref _treatmentpHVFPCompost, value, nameof(TreatmentpHVFPCompost), CalcPropertiesStringArray); }
        }

        public double RetentionTimeVFPCompost
        {
            get { return _retentionTimeVFPCompost; }
            // The extra space before the closing brace changes nothing; the setter behaves exactly
            // like the VFPWater ones.
            set { ChangeAndNotify(ref _retentionTimeVFPCompost, value, nameof(RetentionTimeVFPCompost), CalcPropertiesStringArray);  }
        }

        public double TemperatureVFPCompost
        {
            get { return _temperatureVFPCompost; }
            set { ChangeAndNotify(ref _temperatureVFPCompost, value, nameof(TemperatureVFPCompost), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// Like every DecarbonationRate property in this file, this one is decimal, so bindings and
        /// calculations that use it must handle decimal rather than double.
        /// </summary>
        public decimal DecarbonationRateVFPCompost
        {
            get { return _decarbonationRateVFPCompost; }
            set { ChangeAndNotify(ref _decarbonationRateVFPCompost, value, nameof(DecarbonationRateVFPCompost), CalcPropertiesStringArray);  }
        }

        public double LimestoneSurfaceAreaVFPCompost
        {
            get { return _limestoneSurfaceAreaVFPCompost; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaVFPCompost, value, nameof(LimestoneSurfaceAreaVFPCompost), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// Each module keeps its own surface-area name string. Changing the VFPWater name leaves
        /// this one as it was, because each setter writes only the field it is handed.
        /// </summary>
        public string LimestoneSurfaceAreaNameVFPCompost
        {
            get { return _limestoneSurfaceAreaNameVFPCompost; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameVFPCompost, value, nameof(LimestoneSurfaceAreaNameVFPCompost), CalcPropertiesStringArray); }
        }

        public double FractionOfLimestoneVFPCompost
        {
            get { return _fractionOfLimestoneVFPCompost; }
            set { ChangeAndNotify(ref _fractionOfLimestoneVFPCompost, value, nameof(FractionOfLimestoneVFPCompost), CalcPropertiesStringArray);  }
        }

        public double SolidOrganicCarbonVFPCompost
        {
            get { return _solidOrganicCarbonVFPCompost; }
            set { ChangeAndNotify(ref _solidOrganicCarbonVFPCompost, value, nameof(SolidOrganicCarbonVFPCompost), CalcPropertiesStringArray);  }
        }

        public double SorbentMassVFPCompost
        {
            get { return _sorbentMassVFPCompost; }
            set { ChangeAndNotify(ref _sorbentMassVFPCompost, value, nameof(SorbentMassVFPCompost), CalcPropertiesStringArray);  }
        }

        public double FeVFPCompost
        {
            get { return _feVFPCompost; }
            set { ChangeAndNotify(ref _feVFPCompost, value, nameof(FeVFPCompost), CalcPropertiesStringArray);  }
        }

        public double MnVFPCompost
        {
            get { return _mnVFPCompost; }
            set { ChangeAndNotify(ref _mnVFPCompost, value, nameof(MnVFPCompost), CalcPropertiesStringArray);  }
        }

        public double AlVFPCompost
        {
            get { return _alVFPCompost; }
            set { ChangeAndNotify(ref _alVFPCompost, value, nameof(AlVFPCompost), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The VFPLimestone inputs start here. TreatmentpH, RetentionTime and Temperature accept
        /// any double, NaN and infinity included, because no setter in this file filters values
        /// before passing them on.
        /// </summary>
        public double TreatmentpHVFPLimestone
        {
            get { return _treatmentpHVFPLimestone; }
            set { ChangeAndNotify(ref _treatmentpHVFPLimestone, value, nameof(TreatmentpHVFPLimestone), CalcPropertiesStringArray);  }
        }

        public double RetentionTimeVFPLimestone
        {
            get { return _retentionTimeVFPLimestone; }
            set { ChangeAndNotify(ref _retentionTimeVFPLimestone, value, nameof(RetentionTimeVFPLimestone), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// Temperature carries no unit in its type or name. The value is stored exactly as
        /// supplied, so all callers must agree on one scale.
        /// </summary>
        public double TemperatureVFPLimestone
        {
            get { return _temperatureVFPLimestone; }
            set { ChangeAndNotify(ref _temperatureVFPLimestone, value, nameof(TemperatureVFPLimestone), CalcPropertiesStringArray);  }
        }

        public decimal DecarbonationRateVFPLimestone
        {
            get { return _decarbonationRateVFPLimestone; }
            set { ChangeAndNotify(ref _decarbonationRateVFPLimestone, value, nameof(DecarbonationRateVFPLimestone), CalcPropertiesStringArray);  }
        }

        public double LimestoneSurfaceAreaVFPLimestone
        {
            get { return _limestoneSurfaceAreaVFPLimestone; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaVFPLimestone, value, nameof(LimestoneSurfaceAreaVFPLimestone), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// Every LimestoneSurfaceAreaName setter passes CalcPropertiesStringArray just as the
        /// numeric ones do, so a change to the text alone goes down the same notification path as a
        /// change to a number.
        /// </summary>
        public string LimestoneSurfaceAreaNameVFPLimestone
        {
            get { return _limestoneSurfaceAreaNameVFPLimestone; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameVFPLimestone, value, nameof(LimestoneSurfaceAreaNameVFPLimestone), CalcPropertiesStringArray); }
        }

        public double FractionOfLimestoneVFPLimestone
        {
            get { return _fractionOfLimestoneVFPLimestone; }
            set { ChangeAndNotify(ref _fractionOfLimestoneVFPLimestone, value, nameof(FractionOfLimestoneVFPLimestone), CalcPropertiesStringArray);  }
        }

        public double SolidOrganicCarbonVFPLimestone
        {
            get { return _solidOrganicCarbonVFPLimestone; }
            set { ChangeAndNotify(ref _solidOrganicCarbonVFPLimestone, value, nameof(SolidOrganicCarbonVFPLimestone), CalcPropertiesStringArray);  }
        }

        public double SorbentMassVFPLimestone
        {
            get { return _sorbentMassVFPLimestone; }
            set { ChangeAndNotify(ref _sorbentMassVFPLimestone, value, nameof(SorbentMassVFPLimestone), CalcPropertiesStringArray);  }
        }

        public double FeVFPLimestone
        {
            get { return _feVFPLimestone; }
            set { ChangeAndNotify(ref _feVFPLimestone, value, nameof(FeVFPLimestone), CalcPropertiesStringArray);  }
        }

        public double MnVFPLimestone
        {
            get { return _mnVFPLimestone; }
            set { ChangeAndNotify(ref _mnVFPLimestone, value, nameof(MnVFPLimestone), CalcPropertiesStringArray);  }
        }

        public double AlVFPLimestone
        {
            get { return _alVFPLimestone; }
            set { ChangeAndNotify(ref _alVFPLimestone, value, nameof(AlVFPLimestone), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The LimestoneBedWater inputs have fields separate from the LimestoneBedLimestone set
        /// that follows. The two media of one module never share a value, even where both
        /// properties carry the same prefix, such as RetentionTime.
        /// </summary>
        public double TreatmentpHLimestoneBedWater
        {
            get { return _treatmentpHLimestoneBedWater; }
            set { ChangeAndNotify(ref _treatmentpHLimestoneBedWater, value, nameof(TreatmentpHLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        public double RetentionTimeLimestoneBedWater
        {
            get { return _retentionTimeLimestoneBedWater; }
            set { ChangeAndNotify(ref _retentionTimeLimestoneBedWater, value, nameof(RetentionTimeLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        public double TemperatureLimestoneBedWater
        {
            get { return _temperatureLimestoneBedWater; }
            set { ChangeAndNotify(ref _temperatureLimestoneBedWater, value, nameof(TemperatureLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// A decimal here cannot take NaN or infinity, unlike the double inputs around it.
        /// Converting a non-finite double into this property with an explicit cast throws an
        /// OverflowException at the cast, before the setter runs.
        /// </summary>
        public decimal DecarbonationRateLimestoneBedWater
        {
            get { return _decarbonationRateLimestoneBedWater; }
            set { ChangeAndNotify(ref _decarbonationRateLimestoneBedWater, value, nameof(DecarbonationRateLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        public double LimestoneSurfaceAreaLimestoneBedWater
        {
            get { return _limestoneSurfaceAreaLimestoneBedWater; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaLimestoneBedWater, value, nameof(LimestoneSurfaceAreaLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The name string for LimestoneBedWater. Its field, nameof argument and property name all
        /// share one suffix, and that is the only link tying it to the numeric
        /// LimestoneSurfaceAreaLimestoneBedWater.
        /// </summary>
        public string LimestoneSurfaceAreaNameLimestoneBedWater
        {
            get { return _limestoneSurfaceAreaNameLimestoneBedWater; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameLimestoneBedWater, value, nameof(LimestoneSurfaceAreaNameLimestoneBedWater), CalcPropertiesStringArray); }
        }

        public double FractionOfLimestoneLimestoneBedWater
        {
            get { return _fractionOfLimestoneLimestoneBedWater; }
            set { ChangeAndNotify(ref _fractionOfLimestoneLimestoneBedWater, value, nameof(FractionOfLimestoneLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        public double SolidOrganicCarbonLimestoneBedWater
        {
            get { return _solidOrganicCarbonLimestoneBedWater; }
            set { ChangeAndNotify(ref _solidOrganicCarbonLimestoneBedWater, value, nameof(SolidOrganicCarbonLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        public double SorbentMassLimestoneBedWater
        {
            get { return _sorbentMassLimestoneBedWater; }
            set { ChangeAndNotify(ref _sorbentMassLimestoneBedWater, value, nameof(SorbentMassLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        public double FeLimestoneBedWater
        {
            get { return _feLimestoneBedWater; }
            set { ChangeAndNotify(ref _feLimestoneBedWater, value, nameof(FeLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        public double MnLimestoneBedWater
        {
            get { return _mnLimestoneBedWater; }
            set { ChangeAndNotify(ref _mnLimestoneBedWater, value, nameof(MnLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        public double AlLimestoneBedWater
        {
            get { return _alLimestoneBedWater; }
            set { ChangeAndNotify(ref _alLimestoneBedWater, value, nameof(AlLimestoneBedWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The LimestoneBedLimestone inputs repeat the same order: pH, retention time, temperature,
        /// decarbonation rate, surface area and its name, limestone fraction, organic carbon,
        /// sorbent mass and the three metals. Keeping that order makes a misplaced field easy to
        /// spot when the groups are compared line by line.
        /// </summary>
        public double TreatmentpHLimestoneBedLimestone
        {
            get { return _treatmentpHLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _treatmentpHLimestoneBedLimestone, value, nameof(TreatmentpHLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public double RetentionTimeLimestoneBedLimestone
        {
            get { return _retentionTimeLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _retentionTimeLimestoneBedLimestone, value, nameof(RetentionTimeLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public double TemperatureLimestoneBedLimestone
        {
            get { return _temperatureLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _temperatureLimestoneBedLimestone, value, nameof(TemperatureLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// Each decarbonation rate is stored per group, so a value entered for one module is never
        /// reused as a default for another by anything in this file.
        /// </summary>
        public decimal DecarbonationRateLimestoneBedLimestone
        {
            get { return _decarbonationRateLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _decarbonationRateLimestoneBedLimestone, value, nameof(DecarbonationRateLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public double LimestoneSurfaceAreaLimestoneBedLimestone
        {
            get { return _limestoneSurfaceAreaLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaLimestoneBedLimestone, value, nameof(LimestoneSurfaceAreaLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public string LimestoneSurfaceAreaNameLimestoneBedLimestone
        {
            get { return _limestoneSurfaceAreaNameLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameLimestoneBedLimestone, value, nameof(LimestoneSurfaceAreaNameLimestoneBedLimestone), CalcPropertiesStringArray); }
        }

        public double FractionOfLimestoneLimestoneBedLimestone
        {
            get { return _fractionOfLimestoneLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _fractionOfLimestoneLimestoneBedLimestone, value, nameof(FractionOfLimestoneLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public double SolidOrganicCarbonLimestoneBedLimestone
        {
            get { return _solidOrganicCarbonLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _solidOrganicCarbonLimestoneBedLimestone, value, nameof(SolidOrganicCarbonLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public double SorbentMassLimestoneBedLimestone
        {
            get { return _sorbentMassLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _sorbentMassLimestoneBedLimestone, value, nameof(SorbentMassLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public double FeLimestoneBedLimestone
        {
            get { return _feLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _feLimestoneBedLimestone, value, nameof(FeLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public double MnLimestoneBedLimestone
        {
            get { return _mnLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _mnLimestoneBedLimestone, value, nameof(MnLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        public double AlLimestoneBedLimestone
        {
            get { return _alLimestoneBedLimestone; }
            set { ChangeAndNotify(ref _alLimestoneBedLimestone, value, nameof(AlLimestoneBedLimestone), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The ALDLimestone inputs start here. In each property the backing field, the nameof
        /// argument and the property name must all carry the same suffix. A copied setter that
        /// keeps another group's field writes that group's value, while a stale nameof announces a
        /// change under the wrong name.
        /// </summary>
        public double TreatmentpHALDLimestone
        {
            get { return _treatmentpHALDLimestone; }
            set { ChangeAndNotify(ref _treatmentpHALDLimestone, value, nameof(TreatmentpHALDLimestone), CalcPropertiesStringArray);  }
        }

        public double RetentionTimeALDLimestone
        {
            get { return _retentionTimeALDLimestone; }
            set { ChangeAndNotify(ref _retentionTimeALDLimestone, value, nameof(RetentionTimeALDLimestone), CalcPropertiesStringArray);  }
        }

        public double TemperatureALDLimestone
        {
            get { return _temperatureALDLimestone; }
            set { ChangeAndNotify(ref _temperatureALDLimestone, value, nameof(TemperatureALDLimestone), CalcPropertiesStringArray);  }
        }

        public decimal DecarbonationRateALDLimestone
        {
            get { return _decarbonationRateALDLimestone; }
            set { ChangeAndNotify(ref _decarbonationRateALDLimestone, value, nameof(DecarbonationRateALDLimestone), CalcPropertiesStringArray);  }
        }

        public double LimestoneSurfaceAreaALDLimestone
        {
            get { return _limestoneSurfaceAreaALDLimestone; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaALDLimestone, value, nameof(LimestoneSurfaceAreaALDLimestone), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// As with the other name strings, an empty or null value is stored without complaint.
        /// </summary>
        public string LimestoneSurfaceAreaNameALDLimestone
        {
            get { return _limestoneSurfaceAreaNameALDLimestone; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameALDLimestone, value, nameof(LimestoneSurfaceAreaNameALDLimestone), CalcPropertiesStringArray); }
        }

        public double FractionOfLimestoneALDLimestone
        {
            get { return _fractionOfLimestoneALDLimestone; }
            set { ChangeAndNotify(ref _fractionOfLimestoneALDLimestone, value, nameof(FractionOfLimestoneALDLimestone), CalcPropertiesStringArray);  }
        }

        public double SolidOrganicCarbonALDLimestone
        {
            get { return _solidOrganicCarbonALDLimestone; }
            set { ChangeAndNotify(ref _solidOrganicCarbonALDLimestone, value, nameof(SolidOrganicCarbonALDLimestone), CalcPropertiesStringArray);  }
        }

        public double SorbentMassALDLimestone
        {
            get { return _sorbentMassALDLimestone; }
            set { ChangeAndNotify(ref _sorbentMassALDLimestone, value, nameof(SorbentMassALDLimestone), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The metal inputs for ALDLimestone are independent doubles, so setting Fe does not touch
        /// Mn or Al in this group or in any other.
        /// </summary>
        public double FeALDLimestone
        {
            get { return _feALDLimestone; }
            set { ChangeAndNotify(ref _feALDLimestone, value, nameof(FeALDLimestone), CalcPropertiesStringArray);  }
        }

        public double MnALDLimestone
        {
            get { return _mnALDLimestone; }
            set { ChangeAndNotify(ref _mnALDLimestone, value, nameof(MnALDLimestone), CalcPropertiesStringArray);  }
        }

        public double AlALDLimestone
        {
            get { return _alALDLimestone; }
            set { ChangeAndNotify(ref _alALDLimestone, value, nameof(AlALDLimestone), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The BioreactorWater inputs start here. Getters have no side effects:
        /// CalcPropertiesStringArray is passed only on writes, so reading any of these properties,
        /// as a binding refresh does, never starts that follow-up.
        /// </summary>
        public double TreatmentpHBioreactorWater
        {
            get { return _treatmentpHBioreactorWater; }
            set { ChangeAndNotify(ref _treatmentpHBioreactorWater, value, nameof(TreatmentpHBioreactorWater), CalcPropertiesStringArray);  }
        }

        public double RetentionTimeBioreactorWater
        {
            get { return _retentionTimeBioreactorWater; }
            set { ChangeAndNotify(ref _retentionTimeBioreactorWater, value, nameof(RetentionTimeBioreactorWater), CalcPropertiesStringArray);  }
        }

        public double TemperatureBioreactorWater
        {
            get { return _temperatureBioreactorWater; }
            set { ChangeAndNotify(ref _temperatureBioreactorWater, value, nameof(TemperatureBioreactorWater), CalcPropertiesStringArray);  }
        }

        public decimal DecarbonationRateBioreactorWater
        {
            get { return _decarbonationRateBioreactorWater; }
            set { ChangeAndNotify(ref _decarbonationRateBioreactorWater, value, nameof(DecarbonationRateBioreactorWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The surface area for BioreactorWater is followed directly by
        /// FractionOfLimestoneBioreactorWater. The text property for this group is not among the
        /// lines that follow.
        /// </summary>
        public double LimestoneSurfaceAreaBioreactorWater
        {
            get { return _limestoneSurfaceAreaBioreactorWater; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaBioreactorWater, value, nameof(LimestoneSurfaceAreaBioreactorWater), CalcPropertiesStringArray);  }
        }

        public double FractionOfLimestoneBioreactorWater
        {
            get { return _fractionOfLimestoneBioreactorWater; }
            set { ChangeAndNotify(ref _fractionOfLimestoneBioreactorWater, value, nameof(FractionOfLimestoneBioreactorWater), CalcPropertiesStringArray);  }
        }

        public double SolidOrganicCarbonBioreactorWater
        {
            get { return _solidOrganicCarbonBioreactorWater; }
            set { ChangeAndNotify(ref _solidOrganicCarbonBioreactorWater, value, nameof(SolidOrganicCarbonBioreactorWater), CalcPropertiesStringArray);  }
        }

        public double SorbentMassBioreactorWater
        {
            get { return _sorbentMassBioreactorWater; }
            set { ChangeAndNotify(ref _sorbentMassBioreactorWater, value, nameof(SorbentMassBioreactorWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// Fe, Mn and Al for BioreactorWater keep the same double type and setter shape as every
        /// other group, so code that walks the metals by suffix can treat this group like the rest.
        /// </summary>
        public double FeBioreactorWater
        {
            get { return _feBioreactorWater; }
            set { ChangeAndNotify(ref _feBioreactorWater, value, nameof(FeBioreactorWater), CalcPropertiesStringArray);  }
        }

        public double MnBioreactorWater
        {
            get { return _mnBioreactorWater; }
            set { ChangeAndNotify(ref _mnBioreactorWater, value, nameof(MnBioreactorWater), CalcPropertiesStringArray);  }
        }

        public double AlBioreactorWater
        {
            get { return _alBioreactorWater; }
            set { ChangeAndNotify(ref _alBioreactorWater, value, nameof(AlBioreactorWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The BioreactorBioMix inputs start here and are kept apart from BioreactorWater, just as
        /// the limestone bed splits Water and Limestone. A caller copying one medium into the other
        /// has to set each property in turn, because nothing here copies them in bulk.
        /// </summary>
        public double TreatmentpHBioreactorBioMix
        {
            get { return _treatmentpHBioreactorBioMix; }
            set { ChangeAndNotify(ref _treatmentpHBioreactorBioMix, value, nameof(TreatmentpHBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public double RetentionTimeBioreactorBioMix
        {
            get { return _retentionTimeBioreactorBioMix; }
            set { ChangeAndNotify(ref _retentionTimeBioreactorBioMix, value, nameof(RetentionTimeBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public double TemperatureBioreactorBioMix
        {
            get { return _temperatureBioreactorBioMix; }
            set { ChangeAndNotify(ref _temperatureBioreactorBioMix, value, nameof(TemperatureBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public decimal DecarbonationRateBioreactorBioMix
        {
            get { return _decarbonationRateBioreactorBioMix; }
            set { ChangeAndNotify(ref _decarbonationRateBioreactorBioMix, value, nameof(DecarbonationRateBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public double LimestoneSurfaceAreaBioreactorBioMix
        {
            get { return _limestoneSurfaceAreaBioreactorBioMix; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaBioreactorBioMix, value, nameof(LimestoneSurfaceAreaBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The name string for BioreactorBioMix, passed through ChangeAndNotify the same way as the
        /// numeric inputs beside it.
        /// </summary>
        public string LimestoneSurfaceAreaNameBioreactorBioMix
        {
            get { return _limestoneSurfaceAreaNameBioreactorBioMix; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameBioreactorBioMix, value, nameof(LimestoneSurfaceAreaNameBioreactorBioMix), CalcPropertiesStringArray); }
        }

        public double FractionOfLimestoneBioreactorBioMix
        {
            get { return _fractionOfLimestoneBioreactorBioMix; }
            set { ChangeAndNotify(ref _fractionOfLimestoneBioreactorBioMix, value, nameof(FractionOfLimestoneBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public double SolidOrganicCarbonBioreactorBioMix
        {
            get { return _solidOrganicCarbonBioreactorBioMix; }
            set { ChangeAndNotify(ref _solidOrganicCarbonBioreactorBioMix, value, nameof(SolidOrganicCarbonBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public double SorbentMassBioreactorBioMix
        {
            get { return _sorbentMassBioreactorBioMix; }
            set { ChangeAndNotify(ref _sorbentMassBioreactorBioMix, value, nameof(SorbentMassBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public double FeBioreactorBioMix
        {
            get { return _feBioreactorBioMix; }
            set { ChangeAndNotify(ref _feBioreactorBioMix, value, nameof(FeBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public double MnBioreactorBioMix
        {
            get { return _mnBioreactorBioMix; }
            set { ChangeAndNotify(ref _mnBioreactorBioMix, value, nameof(MnBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        public double AlBioreactorBioMix
        {
            get { return _alBioreactorBioMix; }
            set { ChangeAndNotify(ref _alBioreactorBioMix, value, nameof(AlBioreactorBioMix), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The PondsWater inputs start here. Like the groups above, every value is kept exactly as
        /// set, with no rounding, clamping or unit conversion inside the property.
        /// </summary>
        public double TreatmentpHPondsWater
        {
            get { return _treatmentpHPondsWater; }
            set { ChangeAndNotify(ref _treatmentpHPondsWater, value, nameof(TreatmentpHPondsWater), CalcPropertiesStringArray);  }
        }

        public double RetentionTimePondsWater
        {
            get { return _retentionTimePondsWater; }
            set { ChangeAndNotify(ref _retentionTimePondsWater, value, nameof(RetentionTimePondsWater), CalcPropertiesStringArray);  }
        }

        public double TemperaturePondsWater
        {
            get { return _temperaturePondsWater; }
            set { ChangeAndNotify(ref _temperaturePondsWater, value, nameof(TemperaturePondsWater), CalcPropertiesStringArray);  }
        }

        public decimal DecarbonationRatePondsWater
        {
            get { return _decarbonationRatePondsWater; }
            set { ChangeAndNotify(ref _decarbonationRatePondsWater, value, nameof(DecarbonationRatePondsWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The PondsWater surface area is followed directly by its limestone fraction, so this
        /// group holds only the numeric form.
        /// </summary>
        public double LimestoneSurfaceAreaPondsWater
        {
            get { return _limestoneSurfaceAreaPondsWater; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaPondsWater, value, nameof(LimestoneSurfaceAreaPondsWater), CalcPropertiesStringArray);  }
        }

        public double FractionOfLimestonePondsWater
        {
            get { return _fractionOfLimestonePondsWater; }
            set { ChangeAndNotify(ref _fractionOfLimestonePondsWater, value, nameof(FractionOfLimestonePondsWater), CalcPropertiesStringArray);  }
        }

        public double SolidOrganicCarbonPondsWater
        {
            get { return _solidOrganicCarbonPondsWater; }
            set { ChangeAndNotify(ref _solidOrganicCarbonPondsWater, value, nameof(SolidOrganicCarbonPondsWater), CalcPropertiesStringArray);  }
        }

        public double SorbentMassPondsWater
        {
            get { return _sorbentMassPondsWater; }
            set { ChangeAndNotify(ref _sorbentMassPondsWater, value, nameof(SorbentMassPondsWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The metal inputs for PondsWater; each write passes through ChangeAndNotify on its own,
        /// so setting all three means three separate calls, each with its own name from nameof.
        /// </summary>
        public double FePondsWater
        {
            get { return _fePondsWater; }
            set { ChangeAndNotify(ref _fePondsWater, value, nameof(FePondsWater), CalcPropertiesStringArray);  }
        }

        public double MnPondsWater
        {
            get { return _mnPondsWater; }
            set { ChangeAndNotify(ref _mnPondsWater, value, nameof(MnPondsWater), CalcPropertiesStringArray);  }
        }

        public double AlPondsWater
        {
            get { return _alPondsWater; }
            set { ChangeAndNotify(ref _alPondsWater, value, nameof(AlPondsWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The WetlandWater inputs start here with the same pH, retention time and temperature
        /// doubles. They are written through ChangeAndNotify with their own fields and names, apart
        /// from every pond and bioreactor input above.
        /// </summary>
        public double TreatmentpHWetlandWater
        {
            get { return _treatmentpHWetlandWater; }
            set { ChangeAndNotify(ref _treatmentpHWetlandWater, value, nameof(TreatmentpHWetlandWater), CalcPropertiesStringArray);  }
        }

        public double RetentionTimeWetlandWater
        {
            get { return _retentionTimeWetlandWater; }
            set { ChangeAndNotify(ref _retentionTimeWetlandWater, value, nameof(RetentionTimeWetlandWater), CalcPropertiesStringArray);  }
        }

        public double TemperatureWetlandWater
        {
            get { return _temperatureWetlandWater; }
            set { ChangeAndNotify(ref _temperatureWetlandWater, value, nameof(TemperatureWetlandWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The decimal decarbonation rate for WetlandWater. As elsewhere, moving it to or from a
        /// double needs an explicit cast.
        /// </summary>
        public decimal DecarbonationRateWetlandWater
        {
            get { return _decarbonationRateWetlandWater; }
            set { ChangeAndNotify(ref _decarbonationRateWetlandWater, value, nameof(DecarbonationRateWetlandWater), CalcPropertiesStringArray);  }
        }

        /// <summary>
        /// The last input in this file, set the same way as every other property. Its nameof string
        /// "LimestoneSurfaceAreaWetlandWater" is what ChangeAndNotify receives when it changes.
        /// </summary>
        public double LimestoneSurfaceAreaWetlandWater
        {
            get { return _limestoneSurfaceAreaWetlandWater; }
            set { ChangeAndNotify(ref _limestoneSurfaceAreaWetlandWater, value, nameof(LimestoneSurfaceAreaWetlandWater), CalcPropertiesStringArray);  }
        }
    }
}
