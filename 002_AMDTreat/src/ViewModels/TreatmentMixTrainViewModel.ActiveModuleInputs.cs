using AMDTreat.Models;
using ExcelDataReader;
using System.Linq;
using MahApps.Metro.Controls.Dialogs;
using System.Windows;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Class <c>TreatmentMixTrainViewModel</c> holds all of the data for each unit process in a mix train,
    /// inherits <c>PropertyChangedBase</c> for data binding.
    /// </summary>
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process wetland.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneWetlandWater
        {
            get { return _fractionOfLimestoneWetlandWater; }
            // Every setter in this class passes CalcPropertiesStringArray, so a change here raises
            // the same list of dependent calculated properties as any other input. A new input
            // must pass it too, or the values derived from it will not refresh.
            set { ChangeAndNotify(ref _fractionOfLimestoneWetlandWater, value, nameof(FractionOfLimestoneWetlandWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process wetland.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonWetlandWater
        {
            get { return _solidOrganicCarbonWetlandWater; }
            // The >= 0 range in the summary is not checked in this setter. Any value the binding
            // delivers is stored, so callers or the view must keep it non-negative.
            set { ChangeAndNotify(ref _solidOrganicCarbonWetlandWater, value, nameof(SolidOrganicCarbonWetlandWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process wetland.
        /// </summary>
        public double SorbentMassWetlandWater
        {
            get { return _sorbentMassWetlandWater; }
            // This is a predicted value, yet it has a public setter that goes through the same
            // notify path as user inputs. Writing it from a calculation still raises the dependent
            // list.
            set { ChangeAndNotify(ref _sorbentMassWetlandWater, value, nameof(SorbentMassWetlandWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process wetland.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeWetlandWater
        {
            get { return _feWetlandWater; }
            // The metal inputs are stored per unit process, one field for each, so the wetland Fe
            // value is independent of the Fe value in every other process.
            set { ChangeAndNotify(ref _feWetlandWater, value, nameof(FeWetlandWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process wetland.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnWetlandWater
        {
            get { return _mnWetlandWater; }
            // The name passed with nameof must match the property itself. If it named another
            // member, bindings to this property would never hear of the change.
            set { ChangeAndNotify(ref _mnWetlandWater, value, nameof(MnWetlandWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process wetland.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlWetlandWater
        {
            get { return _alWetlandWater; }
            // The Al value follows the same pattern as Fe and Mn. Keep the three in step when
            // adding a new unit process.
            set { ChangeAndNotify(ref _alWetlandWater, value, nameof(AlWetlandWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Limestone</c> in the unit process Mn_limestone.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHMnRemovalBedLimestone
        {
            get { return _treatmentpHMnRemovalBedLimestone; }
            // pH is stored as a double with no clamping. Values outside the pH scale are kept as
            // entered.
            set { ChangeAndNotify(ref _treatmentpHMnRemovalBedLimestone, value, nameof(TreatmentpHMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Mn_limestone.
        /// </summary>
        public double RetentionTimeMnRemovalBedLimestone
        {
            get { return _retentionTimeMnRemovalBedLimestone; }
            // The retention time carries no unit or range here. Any conversion happens wherever
            // the value is consumed.
            set { ChangeAndNotify(ref _retentionTimeMnRemovalBedLimestone, value, nameof(RetentionTimeMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Mn_limestone.
        /// </summary>
        public double TemperatureMnRemovalBedLimestone
        {
            get { return _temperatureMnRemovalBedLimestone; }
            // Temperature is stored exactly as entered, so any unit conversion has to happen
            // wherever the value is used.
            set { ChangeAndNotify(ref _temperatureMnRemovalBedLimestone, value, nameof(TemperatureMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Mn_limestone.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateMnRemovalBedLimestone
        {
            get { return _decarbonationRateMnRemovalBedLimestone; }
            // The decarbonation rates are decimal while the other inputs are double. Arithmetic
            // that mixes them needs an explicit cast in C#, because decimal and double do not
            // convert implicitly. The summary asks for a rate above zero, but the setter does not
            // enforce it.
            set { ChangeAndNotify(ref _decarbonationRateMnRemovalBedLimestone, value, nameof(DecarbonationRateMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Mn_limestone in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaMnRemovalBedLimestone
        {
            get { return _limestoneSurfaceAreaMnRemovalBedLimestone; }
            // The surface area is documented in m²/m³ of bed and must be kept in that unit, since
            // the summary is the only place the unit is stated.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaMnRemovalBedLimestone, value, nameof(LimestoneSurfaceAreaMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the selected <c>Limestone</c> from the combobox in Mn_limestone properties window.
        /// </summary>
        public string LimestoneSurfaceAreaNameMnRemovalBedLimestone
        {
            get { return _limestoneSurfaceAreaNameMnRemovalBedLimestone; }
            // This holds the name of the limestone chosen in the combobox, separate from the
            // numeric area. Changing the name does not update
            // LimestoneSurfaceAreaMnRemovalBedLimestone here, so the two must be set together. The
            // name setter also raises the dependent list.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameMnRemovalBedLimestone, value, nameof(LimestoneSurfaceAreaNameMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Mn_limestone.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneMnRemovalBedLimestone
        {
            get { return _fractionOfLimestoneMnRemovalBedLimestone; }
            // The fraction is documented only as >= 0, with no upper bound stated. Nothing in the
            // setter limits it to 1.
            set { ChangeAndNotify(ref _fractionOfLimestoneMnRemovalBedLimestone, value, nameof(FractionOfLimestoneMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Mn_limestone.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonMnRemovalBedLimestone
        {
            get { return _solidOrganicCarbonMnRemovalBedLimestone; }
            // This is stored separately from the wetland value of the same name, so each unit
            // process keeps its own organic carbon input.
            set { ChangeAndNotify(ref _solidOrganicCarbonMnRemovalBedLimestone, value, nameof(SolidOrganicCarbonMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Mn_limestone.
        /// </summary>
        public double SorbentMassMnRemovalBedLimestone
        {
            get { return _sorbentMassMnRemovalBedLimestone; }
            // This is a predicted output stored in the same way as the inputs. See the wetland
            // sorbent mass for the notify behaviour.
            set { ChangeAndNotify(ref _sorbentMassMnRemovalBedLimestone, value, nameof(SorbentMassMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Mn_limestone.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeMnRemovalBedLimestone
        {
            get { return _feMnRemovalBedLimestone; }
            // The Fe value for Mn_limestone is independent of the Fe input in any other unit
            // process.
            set { ChangeAndNotify(ref _feMnRemovalBedLimestone, value, nameof(FeMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Mn_limestone.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnMnRemovalBedLimestone
        {
            get { return _mnMnRemovalBedLimestone; }
            // The doubled "Mn" is the metal prefix followed by the unit process name
            // MnRemovalBedLimestone.
            set { ChangeAndNotify(ref _mnMnRemovalBedLimestone, value, nameof(MnMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Mn_limestone.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlMnRemovalBedLimestone
        {
            get { return _alMnRemovalBedLimestone; }
            // The Al input for Mn_limestone is stored apart from the other processes, like the Fe
            // and Mn inputs above.
            set { ChangeAndNotify(ref _alMnRemovalBedLimestone, value, nameof(AlMnRemovalBedLimestone), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Lime</c> in the unit process Lime.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHLimeProducts
        {
            get { return _treatmentpHLimeProducts; }
            // The Lime block repeats the full set of inputs. There is no name property for the
            // limestone combobox here, unlike Mn_limestone and Conveyance_Ditch.
            set { ChangeAndNotify(ref _treatmentpHLimeProducts, value, nameof(TreatmentpHLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Lime.
        /// </summary>
        public double RetentionTimeLimeProducts
        {
            get { return _retentionTimeLimeProducts; }
            // Each unit process owns its own retention time, so editing this one does not change
            // any other process.
            set { ChangeAndNotify(ref _retentionTimeLimeProducts, value, nameof(RetentionTimeLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Lime.
        /// </summary>
        public double TemperatureLimeProducts
        {
            get { return _temperatureLimeProducts; }
            // Temperature uses the same notify path as the other inputs in this block.
            set { ChangeAndNotify(ref _temperatureLimeProducts, value, nameof(TemperatureLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Lime.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateLimeProducts
        {
            get { return _decarbonationRateLimeProducts; }
            // This is decimal, like every DecarbonationRate property. Bind it with a
            // decimal-compatible converter, since the view layer treats it as a different type
            // from the double inputs.
            set { ChangeAndNotify(ref _decarbonationRateLimeProducts, value, nameof(DecarbonationRateLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Lime in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaLimeProducts
        {
            get { return _limestoneSurfaceAreaLimeProducts; }
            // The limestone surface area is kept for Lime, even though it is a reagent process, so
            // that every block exposes the same set of fields.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaLimeProducts, value, nameof(LimestoneSurfaceAreaLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Lime.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneLimeProducts
        {
            get { return _fractionOfLimestoneLimeProducts; }
            // Nothing enforces the >= 0 range in this setter.
            set { ChangeAndNotify(ref _fractionOfLimestoneLimeProducts, value, nameof(FractionOfLimestoneLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Lime.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonLimeProducts
        {
            get { return _solidOrganicCarbonLimeProducts; }
            // The value is stored as given, and the notify path is the same as for the other
            // inputs.
            set { ChangeAndNotify(ref _solidOrganicCarbonLimeProducts, value, nameof(SolidOrganicCarbonLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Lime.
        /// </summary>
        public double SorbentMassLimeProducts
        {
            get { return _sorbentMassLimeProducts; }
            // This is a predicted output for Lime, written through the same path as the inputs.
            set { ChangeAndNotify(ref _sorbentMassLimeProducts, value, nameof(SorbentMassLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Lime.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeLimeProducts
        {
            get { return _feLimeProducts; }
            // The Fe, Mn and Al inputs for Lime are each held in their own backing field.
            set { ChangeAndNotify(ref _feLimeProducts, value, nameof(FeLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Lime.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnLimeProducts
        {
            get { return _mnLimeProducts; }
            // This is the Mn input for Lime, with its own field.
            set { ChangeAndNotify(ref _mnLimeProducts, value, nameof(MnLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Lime.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlLimeProducts
        {
            get { return _alLimeProducts; }
            // This is the Al input for Lime, with its own field.
            set { ChangeAndNotify(ref _alLimeProducts, value, nameof(AlLimeProducts), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Lime_Slurry</c> in the unit process Lime_Slurry.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHLimeSlurry
        {
            get { return _treatmentpHLimeSlurry; }
            // Lime_Slurry is a separate block from Lime, with distinct backing fields, so the two
            // never share settings.
            set { ChangeAndNotify(ref _treatmentpHLimeSlurry, value, nameof(TreatmentpHLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Lime_Slurry.
        /// </summary>
        public double RetentionTimeLimeSlurry
        {
            get { return _retentionTimeLimeSlurry; }
            // The retention time for Lime_Slurry is stored without validation.
            set { ChangeAndNotify(ref _retentionTimeLimeSlurry, value, nameof(RetentionTimeLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Lime_Slurry.
        /// </summary>
        public double TemperatureLimeSlurry
        {
            get { return _temperatureLimeSlurry; }
            // The temperature for Lime_Slurry is stored without conversion.
            set { ChangeAndNotify(ref _temperatureLimeSlurry, value, nameof(TemperatureLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Lime_Slurry.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateLimeSlurry
        {
            get { return _decarbonationRateLimeSlurry; }
            // This decimal rate is kept apart from the double inputs; see the note on the
            // Mn_limestone rate.
            set { ChangeAndNotify(ref _decarbonationRateLimeSlurry, value, nameof(DecarbonationRateLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Lime_Slurry in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaLimeSlurry
        {
            get { return _limestoneSurfaceAreaLimeSlurry; }
            // The unit is m²/m³, as with every other LimestoneSurfaceArea property.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaLimeSlurry, value, nameof(LimestoneSurfaceAreaLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Lime_Slurry.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneLimeSlurry
        {
            get { return _fractionOfLimestoneLimeSlurry; }
            // The fraction for Lime_Slurry has no upper bound in the setter.
            set { ChangeAndNotify(ref _fractionOfLimestoneLimeSlurry, value, nameof(FractionOfLimestoneLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Lime_Slurry.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonLimeSlurry
        {
            get { return _solidOrganicCarbonLimeSlurry; }
            // This is the organic carbon input for Lime_Slurry.
            set { ChangeAndNotify(ref _solidOrganicCarbonLimeSlurry, value, nameof(SolidOrganicCarbonLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Lime_Slurry.
        /// </summary>
        public double SorbentMassLimeSlurry
        {
            get { return _sorbentMassLimeSlurry; }
            // This is the predicted sorbent mass for Lime_Slurry.
            set { ChangeAndNotify(ref _sorbentMassLimeSlurry, value, nameof(SorbentMassLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Lime_Slurry.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeLimeSlurry
        {
            get { return _feLimeSlurry; }
            // This is the Fe input for Lime_Slurry.
            set { ChangeAndNotify(ref _feLimeSlurry, value, nameof(FeLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Lime_Slurry.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnLimeSlurry
        {
            get { return _mnLimeSlurry; }
            // This is the Mn input for Lime_Slurry.
            set { ChangeAndNotify(ref _mnLimeSlurry, value, nameof(MnLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Lime_Slurry.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlLimeSlurry
        {
            get { return _alLimeSlurry; }
            // This is the Al input for Lime_Slurry.
            set { ChangeAndNotify(ref _alLimeSlurry, value, nameof(AlLimeSlurry), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Sodium_Hydroxide</c> in the unit process Sodium_Hydroxide.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHCausticSoda
        {
            get { return _treatmentpHCausticSoda; }
            // The CausticSoda properties back the unit process Sodium_Hydroxide. The property
            // suffix and the process name in the summaries differ, so search by both.
            set { ChangeAndNotify(ref _treatmentpHCausticSoda, value, nameof(TreatmentpHCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Sodium_Hydroxide.
        /// </summary>
        public double RetentionTimeCausticSoda
        {
            get { return _retentionTimeCausticSoda; }
            // This is the retention time for Sodium_Hydroxide.
            set { ChangeAndNotify(ref _retentionTimeCausticSoda, value, nameof(RetentionTimeCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Sodium_Hydroxide.
        /// </summary>
        public double TemperatureCausticSoda
        {
            get { return _temperatureCausticSoda; }
            // This is the temperature for Sodium_Hydroxide.
            set { ChangeAndNotify(ref _temperatureCausticSoda, value, nameof(TemperatureCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Sodium_Hydroxide.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateCausticSoda
        {
            get { return _decarbonationRateCausticSoda; }
            // This is the decimal decarbonation rate for Sodium_Hydroxide. The > 0 rule is not
            // checked here.
            set { ChangeAndNotify(ref _decarbonationRateCausticSoda, value, nameof(DecarbonationRateCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Sodium_Hydroxide in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaCausticSoda
        {
            get { return _limestoneSurfaceAreaCausticSoda; }
            // This is the limestone surface area for Sodium_Hydroxide, in m²/m³.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaCausticSoda, value, nameof(LimestoneSurfaceAreaCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Sodium_Hydroxide.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneCausticSoda
        {
            get { return _fractionOfLimestoneCausticSoda; }
            // This is the limestone fraction for Sodium_Hydroxide.
            set { ChangeAndNotify(ref _fractionOfLimestoneCausticSoda, value, nameof(FractionOfLimestoneCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Sodium_Hydroxide.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonCausticSoda
        {
            get { return _solidOrganicCarbonCausticSoda; }
            // This is the organic carbon input for Sodium_Hydroxide.
            set { ChangeAndNotify(ref _solidOrganicCarbonCausticSoda, value, nameof(SolidOrganicCarbonCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Sodium_Hydroxide.
        /// </summary>
        public double SorbentMassCausticSoda
        {
            get { return _sorbentMassCausticSoda; }
            // This is the predicted sorbent mass for Sodium_Hydroxide.
            set { ChangeAndNotify(ref _sorbentMassCausticSoda, value, nameof(SorbentMassCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Sodium_Hydroxide.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeCausticSoda
        {
            get { return _feCausticSoda; }
            // This is the Fe input for Sodium_Hydroxide.
            set { ChangeAndNotify(ref _feCausticSoda, value, nameof(FeCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Sodium_Hydroxide.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnCausticSoda
        {
            get { return _mnCausticSoda; }
            // This is the Mn input for Sodium_Hydroxide.
            set { ChangeAndNotify(ref _mnCausticSoda, value, nameof(MnCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Sodium_Hydroxide.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlCausticSoda
        {
            get { return _alCausticSoda; }
            // This is the Al input for Sodium_Hydroxide.
            set { ChangeAndNotify(ref _alCausticSoda, value, nameof(AlCausticSoda), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Sodium_Carbonate</c> in the unit process Sodium_Carbonate.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHSodaAsh
        {
            get { return _treatmentpHSodaAsh; }
            // The SodaAsh properties back the unit process Sodium_Carbonate. As with CausticSoda,
            // the suffix differs from the process name.
            set { ChangeAndNotify(ref _treatmentpHSodaAsh, value, nameof(TreatmentpHSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Sodium_Carbonate.
        /// </summary>
        public double RetentionTimeSodaAsh
        {
            get { return _retentionTimeSodaAsh; }
            // This is the retention time for Sodium_Carbonate.
            set { ChangeAndNotify(ref _retentionTimeSodaAsh, value, nameof(RetentionTimeSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Sodium_Carbonate.
        /// </summary>
        public double TemperatureSodaAsh
        {
            get { return _temperatureSodaAsh; }
            // This is the temperature for Sodium_Carbonate.
            set { ChangeAndNotify(ref _temperatureSodaAsh, value, nameof(TemperatureSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Sodium_Carbonate.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateSodaAsh
        {
            get { return _decarbonationRateSodaAsh; }
            // This is the decimal decarbonation rate for Sodium_Carbonate.
            set { ChangeAndNotify(ref _decarbonationRateSodaAsh, value, nameof(DecarbonationRateSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Sodium_Carbonate in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaSodaAsh
        {
            get { return _limestoneSurfaceAreaSodaAsh; }
            // This is the limestone surface area for Sodium_Carbonate, in m²/m³.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaSodaAsh, value, nameof(LimestoneSurfaceAreaSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Sodium_Carbonate.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneSodaAsh
        {
            get { return _fractionOfLimestoneSodaAsh; }
            // This is the limestone fraction for Sodium_Carbonate.
            set { ChangeAndNotify(ref _fractionOfLimestoneSodaAsh, value, nameof(FractionOfLimestoneSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Sodium_Carbonate.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonSodaAsh
        {
            get { return _solidOrganicCarbonSodaAsh; }
            // This is the organic carbon input for Sodium_Carbonate.
            set { ChangeAndNotify(ref _solidOrganicCarbonSodaAsh, value, nameof(SolidOrganicCarbonSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Sodium_Carbonate.
        /// </summary>
        public double SorbentMassSodaAsh
        {
            get { return _sorbentMassSodaAsh; }
            // This is the predicted sorbent mass for Sodium_Carbonate.
            set { ChangeAndNotify(ref _sorbentMassSodaAsh, value, nameof(SorbentMassSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Sodium_Carbonate.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeSodaAsh
        {
            get { return _feSodaAsh; }
            // This is the Fe input for Sodium_Carbonate.
            set { ChangeAndNotify(ref _feSodaAsh, value, nameof(FeSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Sodium_Carbonate.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnSodaAsh
        {
            get { return _mnSodaAsh; }
            // This is the Mn input for Sodium_Carbonate.
            set { ChangeAndNotify(ref _mnSodaAsh, value, nameof(MnSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Sodium_Carbonate.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlSodaAsh
        {
            get { return _alSodaAsh; }
            // This is the Al input for Sodium_Carbonate.
            set { ChangeAndNotify(ref _alSodaAsh, value, nameof(AlSodaAsh), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Hydrogen_Peroxide_30_wt%</c> in the unit process Hydrogen_Peroxide_30_wt%.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHHydrogenPeroxide
        {
            get { return _treatmentpHHydrogenPeroxide; }
            // The HydrogenPeroxide properties back the unit process Hydrogen_Peroxide_30_wt%. The
            // percent sign appears only in the process name, never in a member name.
            set { ChangeAndNotify(ref _treatmentpHHydrogenPeroxide, value, nameof(TreatmentpHHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Hydrogen_Peroxide_30_wt%.
        /// </summary>
        public double RetentionTimeHydrogenPeroxide
        {
            get { return _retentionTimeHydrogenPeroxide; }
            // This is the retention time for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _retentionTimeHydrogenPeroxide, value, nameof(RetentionTimeHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Hydrogen_Peroxide_30_wt%.
        /// </summary>
        public double TemperatureHydrogenPeroxide
        {
            get { return _temperatureHydrogenPeroxide; }
            // This is the temperature for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _temperatureHydrogenPeroxide, value, nameof(TemperatureHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Hydrogen_Peroxide_30_wt%.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateHydrogenPeroxide
        {
            get { return _decarbonationRateHydrogenPeroxide; }
            // This is the decimal decarbonation rate for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _decarbonationRateHydrogenPeroxide, value, nameof(DecarbonationRateHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Hydrogen_Peroxide_30_wt% in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaHydrogenPeroxide
        {
            get { return _limestoneSurfaceAreaHydrogenPeroxide; }
            // This is the limestone surface area for Hydrogen_Peroxide_30_wt%, in m²/m³.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaHydrogenPeroxide, value, nameof(LimestoneSurfaceAreaHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Hydrogen_Peroxide_30_wt%.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneHydrogenPeroxide
        {
            get { return _fractionOfLimestoneHydrogenPeroxide; }
            // This is the limestone fraction for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _fractionOfLimestoneHydrogenPeroxide, value, nameof(FractionOfLimestoneHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Hydrogen_Peroxide_30_wt%.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonHydrogenPeroxide
        {
            get { return _solidOrganicCarbonHydrogenPeroxide; }
            // This is the organic carbon input for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _solidOrganicCarbonHydrogenPeroxide, value, nameof(SolidOrganicCarbonHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Hydrogen_Peroxide_30_wt%.
        /// </summary>
        public double SorbentMassHydrogenPeroxide
        {
            get { return _sorbentMassHydrogenPeroxide; }
            // This is the predicted sorbent mass for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _sorbentMassHydrogenPeroxide, value, nameof(SorbentMassHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Hydrogen_Peroxide_30_wt%.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeHydrogenPeroxide
        {
            get { return _feHydrogenPeroxide; }
            // This is the Fe input for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _feHydrogenPeroxide, value, nameof(FeHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Hydrogen_Peroxide_30_wt%.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnHydrogenPeroxide
        {
            get { return _mnHydrogenPeroxide; }
            // This is the Mn input for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _mnHydrogenPeroxide, value, nameof(MnHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Hydrogen_Peroxide_30_wt%.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlHydrogenPeroxide
        {
            get { return _alHydrogenPeroxide; }
            // This is the Al input for Hydrogen_Peroxide_30_wt%.
            set { ChangeAndNotify(ref _alHydrogenPeroxide, value, nameof(AlHydrogenPeroxide), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Conveyance_Ditch</c> in the unit process Conveyance_Ditch.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHConveyanceDitch
        {
            get { return _treatmentpHConveyanceDitch; }
            // This is the treatment pH for Conveyance_Ditch, stored without clamping.
            set { ChangeAndNotify(ref _treatmentpHConveyanceDitch, value, nameof(TreatmentpHConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Conveyance_Ditch.
        /// </summary>
        public double RetentionTimeConveyanceDitch
        {
            get { return _retentionTimeConveyanceDitch; }
            // This is the retention time for Conveyance_Ditch.
            set { ChangeAndNotify(ref _retentionTimeConveyanceDitch, value, nameof(RetentionTimeConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Conveyance_Ditch.
        /// </summary>
        public double TemperatureConveyanceDitch
        {
            get { return _temperatureConveyanceDitch; }
            // This is the temperature for Conveyance_Ditch.
            set { ChangeAndNotify(ref _temperatureConveyanceDitch, value, nameof(TemperatureConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Conveyance_Ditch.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateConveyanceDitch
        {
            get { return _decarbonationRateConveyanceDitch; }
            // This is the decimal decarbonation rate for Conveyance_Ditch.
            set { ChangeAndNotify(ref _decarbonationRateConveyanceDitch, value, nameof(DecarbonationRateConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Conveyance_Ditch in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaConveyanceDitch
        {
            get { return _limestoneSurfaceAreaConveyanceDitch; }
            // The numeric area and the selected limestone name below are set independently. Keep
            // them consistent when either one changes.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaConveyanceDitch, value, nameof(LimestoneSurfaceAreaConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the selected <c>Limestone</c> from the combobox in Conveyance_Ditch properties window.
        /// </summary>
        public string LimestoneSurfaceAreaNameConveyanceDitch
        {
            get { return _limestoneSurfaceAreaNameConveyanceDitch; }
            // Conveyance_Ditch is the second block with a combobox name property, alongside
            // Mn_limestone.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaNameConveyanceDitch, value, nameof(LimestoneSurfaceAreaNameConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Conveyance_Ditch.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneConveyanceDitch
        {
            get { return _fractionOfLimestoneConveyanceDitch; }
            // This is the limestone fraction for Conveyance_Ditch.
            set { ChangeAndNotify(ref _fractionOfLimestoneConveyanceDitch, value, nameof(FractionOfLimestoneConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Conveyance_Ditch.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonConveyanceDitch
        {
            get { return _solidOrganicCarbonConveyanceDitch; }
            // This is the organic carbon input for Conveyance_Ditch.
            set { ChangeAndNotify(ref _solidOrganicCarbonConveyanceDitch, value, nameof(SolidOrganicCarbonConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Conveyance_Ditch.
        /// </summary>
        public double SorbentMassConveyanceDitch
        {
            get { return _sorbentMassConveyanceDitch; }
            // This is the predicted sorbent mass for Conveyance_Ditch.
            set { ChangeAndNotify(ref _sorbentMassConveyanceDitch, value, nameof(SorbentMassConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Conveyance_Ditch.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeConveyanceDitch
        {
            get { return _feConveyanceDitch; }
            // This is the Fe input for Conveyance_Ditch.
            set { ChangeAndNotify(ref _feConveyanceDitch, value, nameof(FeConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Conveyance_Ditch.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnConveyanceDitch
        {
            get { return _mnConveyanceDitch; }
            // This is the Mn input for Conveyance_Ditch.
            set { ChangeAndNotify(ref _mnConveyanceDitch, value, nameof(MnConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Conveyance_Ditch.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlConveyanceDitch
        {
            get { return _alConveyanceDitch; }
            // This is the Al input for Conveyance_Ditch.
            set { ChangeAndNotify(ref _alConveyanceDitch, value, nameof(AlConveyanceDitch), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Clarifier</c> in the unit process Clarifier.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHClarifierWater
        {
            get { return _treatmentpHClarifierWater; }
            // The ClarifierWater properties back the unit process Clarifier.
            set { ChangeAndNotify(ref _treatmentpHClarifierWater, value, nameof(TreatmentpHClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Clarifier.
        /// </summary>
        public double RetentionTimeClarifierWater
        {
            get { return _retentionTimeClarifierWater; }
            // This is the retention time for Clarifier.
            set { ChangeAndNotify(ref _retentionTimeClarifierWater, value, nameof(RetentionTimeClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Clarifier.
        /// </summary>
        public double TemperatureClarifierWater
        {
            get { return _temperatureClarifierWater; }
            // This is the temperature for Clarifier.
            set { ChangeAndNotify(ref _temperatureClarifierWater, value, nameof(TemperatureClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Clarifier.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateClarifierWater
        {
            get { return _decarbonationRateClarifierWater; }
            // This is the decimal decarbonation rate for Clarifier.
            set { ChangeAndNotify(ref _decarbonationRateClarifierWater, value, nameof(DecarbonationRateClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Clarifier in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaClarifierWater
        {
            get { return _limestoneSurfaceAreaClarifierWater; }
            // This is the limestone surface area for Clarifier, in m²/m³.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaClarifierWater, value, nameof(LimestoneSurfaceAreaClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Clarifier.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneClarifierWater
        {
            get { return _fractionOfLimestoneClarifierWater; }
            // This is the limestone fraction for Clarifier.
            set { ChangeAndNotify(ref _fractionOfLimestoneClarifierWater, value, nameof(FractionOfLimestoneClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Clarifier.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonClarifierWater
        {
            get { return _solidOrganicCarbonClarifierWater; }
            // This is the organic carbon input for Clarifier.
            set { ChangeAndNotify(ref _solidOrganicCarbonClarifierWater, value, nameof(SolidOrganicCarbonClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Clarifier.
        /// </summary>
        public double SorbentMassClarifierWater
        {
            get { return _sorbentMassClarifierWater; }
            // This is the predicted sorbent mass for Clarifier.
            set { ChangeAndNotify(ref _sorbentMassClarifierWater, value, nameof(SorbentMassClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Clarifier.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeClarifierWater
        {
            get { return _feClarifierWater; }
            // This is the Fe input for Clarifier.
            set { ChangeAndNotify(ref _feClarifierWater, value, nameof(FeClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Clarifier.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnClarifierWater
        {
            get { return _mnClarifierWater; }
            // This is the Mn input for Clarifier.
            set { ChangeAndNotify(ref _mnClarifierWater, value, nameof(MnClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Clarifier.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlClarifierWater
        {
            get { return _alClarifierWater; }
            // This is the Al input for Clarifier.
            set { ChangeAndNotify(ref _alClarifierWater, value, nameof(AlClarifierWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Reaction_Tank</c> in the unit process Reaction_Tank.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHReactionTankWater
        {
            get { return _treatmentpHReactionTankWater; }
            // The ReactionTankWater properties back the unit process Reaction_Tank.
            set { ChangeAndNotify(ref _treatmentpHReactionTankWater, value, nameof(TreatmentpHReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Reaction_Tank.
        /// </summary>
        public double RetentionTimeReactionTankWater
        {
            get { return _retentionTimeReactionTankWater; }
            // This is the retention time for Reaction_Tank.
            set { ChangeAndNotify(ref _retentionTimeReactionTankWater, value, nameof(RetentionTimeReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the temperature in the unit process Reaction_Tank.
        /// </summary>
        public double TemperatureReactionTankWater
        {
            get { return _temperatureReactionTankWater; }
            // This is the temperature for Reaction_Tank.
            set { ChangeAndNotify(ref _temperatureReactionTankWater, value, nameof(TemperatureReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the decarbonation rate in the unit process Reaction_Tank.
        /// <para>Constraints:</para>
        /// <para><c>DecarbonationRate</c> > 0</para>
        /// </summary>
        public decimal DecarbonationRateReactionTankWater
        {
            get { return _decarbonationRateReactionTankWater; }
            // This is the decimal decarbonation rate for Reaction_Tank.
            set { ChangeAndNotify(ref _decarbonationRateReactionTankWater, value, nameof(DecarbonationRateReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the limestone surface area in the unit process Reaction_Tank in m<sup>2</sup>/m<sup>3</sup>.
        /// <para>Constraints:</para>
        /// <para><c>SurfaceArea</c> >= 0</para>
        /// </summary>
        public double LimestoneSurfaceAreaReactionTankWater
        {
            get { return _limestoneSurfaceAreaReactionTankWater; }
            // This is the limestone surface area for Reaction_Tank, in m²/m³.
            set { ChangeAndNotify(ref _limestoneSurfaceAreaReactionTankWater, value, nameof(LimestoneSurfaceAreaReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the fraction of <c>Limestone</c> found in the unit process Reaction_Tank.
        /// <para>Constraints:</para>
        /// <para><c>FractionOfLimestone</c> >= 0</para>
        /// </summary>
        public double FractionOfLimestoneReactionTankWater
        {
            get { return _fractionOfLimestoneReactionTankWater; }
            // This is the limestone fraction for Reaction_Tank.
            set { ChangeAndNotify(ref _fractionOfLimestoneReactionTankWater, value, nameof(FractionOfLimestoneReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>SolidOrganicCarbon</c> found in the unit process Reaction_Tank.
        /// <para>Constraints:</para>
        /// <para><c>SolidOrganicCarbon</c> >= 0</para>
        /// </summary>
        public double SolidOrganicCarbonReactionTankWater
        {
            get { return _solidOrganicCarbonReactionTankWater; }
            // This is the organic carbon input for Reaction_Tank.
            set { ChangeAndNotify(ref _solidOrganicCarbonReactionTankWater, value, nameof(SolidOrganicCarbonReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the predicted <c>SorbentMass</c> found in the unit process Reaction_Tank.
        /// </summary>
        public double SorbentMassReactionTankWater
        {
            get { return _sorbentMassReactionTankWater; }
            // This is the predicted sorbent mass for Reaction_Tank.
            set { ChangeAndNotify(ref _sorbentMassReactionTankWater, value, nameof(SorbentMassReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Fe</c> found in the unit process Reaction_Tank.
        /// <para>Constraints:</para>
        /// <para><c>Fe</c> >= 0</para>
        /// </summary>
        public double FeReactionTankWater
        {
            get { return _feReactionTankWater; }
            // This is the Fe input for Reaction_Tank.
            set { ChangeAndNotify(ref _feReactionTankWater, value, nameof(FeReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Mn</c> found in the unit process Reaction_Tank.
        /// <para>Constraints:</para>
        /// <para><c>Mn</c> >= 0</para>
        /// </summary>
        public double MnReactionTankWater
        {
            get { return _mnReactionTankWater; }
            // This is the Mn input for Reaction_Tank.
            set { ChangeAndNotify(ref _mnReactionTankWater, value, nameof(MnReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the impact of <c>Al</c> found in the unit process Reaction_Tank.
        /// <para>Constraints:</para>
        /// <para><c>Al</c> >= 0</para>
        /// </summary>
        public double AlReactionTankWater
        {
            get { return _alReactionTankWater; }
            // This is the Al input for Reaction_Tank.
            set { ChangeAndNotify(ref _alReactionTankWater, value, nameof(AlReactionTankWater), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the treated pH using <c>Decarbonation</c> in the unit process Decarbonation.
        /// <para>Constraints:</para>
        /// <para>0 >= <c>treatmentpH</c> <= 14</para>
        /// </summary>
        public double TreatmentpHDecarbonation
        {
            get { return _treatmentpHDecarbonation; }
            // This is the treatment pH for the Decarbonation unit process. It raises the same
            // dependent list as every other input.
            set { ChangeAndNotify(ref _treatmentpHDecarbonation, value, nameof(TreatmentpHDecarbonation), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// This property refers to the retention time in the unit process Decarbonation.
        /// </summary>
        public double RetentionTimeDecarbonation
        {
            get { return _retentionTimeDecarbonation; }
            // This is the retention time for Decarbonation, stored without validation.
            set { ChangeAndNotify(ref _retentionTimeDecarbonation, value, nameof(RetentionTimeDecarbonation), CalcPropertiesStringArray); }
        }
    }
}
