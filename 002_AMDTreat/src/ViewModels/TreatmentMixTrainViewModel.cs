/*
 * Holds the editable and displayed state of a treatment mix-train view model: per-module parameter
 * groups, the chemistry of two source waters, eleven numbered slots per step setting, option
 * flags, dialog commands and observable lists of treatment mix items. State reaches the view
 * through properties whose setters pass a ref to their backing field into ChangeAndNotify, so the
 * helper both assigns the field and reports the change. The per-module parameter properties also
 * pass their own name and CalcPropertiesStringArray into that call. No field here has an
 * initializer, so each starts at its type default (0, false or null) until something assigns it.
 */
using AMDTreat.Models;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Backing field for ModuleType; it stays null until the property is first set.
        /// </summary>
        private string _ModuleType;
        /// <summary>
        /// Open/closed flags for panels; they are bound through the notifying properties below, so
        /// assign them through those properties and not through the fields, or the view will not
        /// see the change.
        /// </summary>
        private bool _isOpenProjectInfo;
        private bool _isOpenModelInput;
        /// <summary>
        /// Starts false, so the model output section begins collapsed until ExpandModelOutput is
        /// set.
        /// </summary>
        private bool _expandModelOutput;

        /// <summary>
        /// First of 21 module groups. Each group repeats one set of parameters under a module
        /// suffix: pH, retention time, temperature, decarbonation rate, limestone surface area,
        /// fraction of limestone, solid organic carbon, sorbent mass, and Fe, Mn and Al values. A
        /// new module needs the whole set copied under its own suffix.
        /// </summary>
        private double _treatmentpHVFPWater;
        private double _retentionTimeVFPWater;
        private double _temperatureVFPWater;
        /// <summary>
        /// The decarbonation rate is held as decimal in every group while its siblings are double,
        /// so C# needs an explicit cast wherever it is mixed with them in arithmetic.
        /// </summary>
        private decimal _decarbonationRateVFPWater;
        private double _limestoneSurfaceAreaVFPWater;
        /// <summary>
        /// Only 10 of the 21 groups have this string Name field beside the numeric surface area.
        /// BioreactorWater, PondsWater, WetlandWater, the five chemical-addition groups,
        /// ClarifierWater, ReactionTankWater and Decarbonation lack it, so code looping over groups
        /// can't expect a name for each.
        /// </summary>
        private string _limestoneSurfaceAreaNameVFPWater;
        private double _fractionOfLimestoneVFPWater;
        private double _solidOrganicCarbonVFPWater;
        private double _sorbentMassVFPWater;
        private double _feVFPWater;
        private double _mnVFPWater;
        private double _alVFPWater;

        /// <summary>
        /// Same parameter set as the VFPWater group, under the VFPCompost suffix; the groups share
        /// no storage, so setting one never changes another.
        /// </summary>
        private double _treatmentpHVFPCompost;
        private double _retentionTimeVFPCompost;
        private double _temperatureVFPCompost;
        private decimal _decarbonationRateVFPCompost;
        private double _limestoneSurfaceAreaVFPCompost;
        private string _limestoneSurfaceAreaNameVFPCompost;
        private double _fractionOfLimestoneVFPCompost;
        private double _solidOrganicCarbonVFPCompost;
        private double _sorbentMassVFPCompost;
        private double _feVFPCompost;
        private double _mnVFPCompost;
        private double _alVFPCompost;

        private double _treatmentpHVFPLimestone;
        private double _retentionTimeVFPLimestone;
        private double _temperatureVFPLimestone;
        private decimal _decarbonationRateVFPLimestone;
        private double _limestoneSurfaceAreaVFPLimestone;
        private string _limestoneSurfaceAreaNameVFPLimestone;
        private double _fractionOfLimestoneVFPLimestone;
        private double _solidOrganicCarbonVFPLimestone;
        private double _sorbentMassVFPLimestone;
        private double _feVFPLimestone;
        private double _mnVFPLimestone;
        private double _alVFPLimestone;

        private double _treatmentpHLimestoneBedWater;
        private double _retentionTimeLimestoneBedWater;
        private double _temperatureLimestoneBedWater;
        private decimal _decarbonationRateLimestoneBedWater;
        private double _limestoneSurfaceAreaLimestoneBedWater;
        private string _limestoneSurfaceAreaNameLimestoneBedWater;
        private double _fractionOfLimestoneLimestoneBedWater;
        private double _solidOrganicCarbonLimestoneBedWater;
        private double _sorbentMassLimestoneBedWater;
        private double _feLimestoneBedWater;
        private double _mnLimestoneBedWater;
        private double _alLimestoneBedWater;

        private double _treatmentpHLimestoneBedLimestone;
        private double _retentionTimeLimestoneBedLimestone;
        private double _temperatureLimestoneBedLimestone;
        private decimal _decarbonationRateLimestoneBedLimestone;
        private double _limestoneSurfaceAreaLimestoneBedLimestone;
        private string _limestoneSurfaceAreaNameLimestoneBedLimestone;
        private double _fractionOfLimestoneLimestoneBedLimestone;
        private double _solidOrganicCarbonLimestoneBedLimestone;
        private double _sorbentMassLimestoneBedLimestone;
        private double _feLimestoneBedLimestone;
        private double _mnLimestoneBedLimestone;
        private double _alLimestoneBedLimestone;

        private double _treatmentpHALDLimestone;
        private double _retentionTimeALDLimestone;
        private double _temperatureALDLimestone;
        private decimal _decarbonationRateALDLimestone;
        private double _limestoneSurfaceAreaALDLimestone;
        private string _limestoneSurfaceAreaNameALDLimestone;
        private double _fractionOfLimestoneALDLimestone;
        private double _solidOrganicCarbonALDLimestone;
        private double _sorbentMassALDLimestone;
        private double _feALDLimestone;
        private double _mnALDLimestone;
        private double _alALDLimestone;

        /// <summary>
        /// This group has eleven fields, lacking the surface-area Name string that BioreactorBioMix
        /// below carries.
        /// </summary>
        private double _treatmentpHBioreactorWater;
        private double _retentionTimeBioreactorWater;
        private double _temperatureBioreactorWater;
        private decimal _decarbonationRateBioreactorWater;
        private double _limestoneSurfaceAreaBioreactorWater;
        private double _fractionOfLimestoneBioreactorWater;
        private double _solidOrganicCarbonBioreactorWater;
        private double _sorbentMassBioreactorWater;
        private double _feBioreactorWater;
        private double _mnBioreactorWater;
        private double _alBioreactorWater;

        private double _treatmentpHBioreactorBioMix;
        private double _retentionTimeBioreactorBioMix;
        private double _temperatureBioreactorBioMix;
        private decimal _decarbonationRateBioreactorBioMix;
        private double _limestoneSurfaceAreaBioreactorBioMix;
        private string _limestoneSurfaceAreaNameBioreactorBioMix;
        private double _fractionOfLimestoneBioreactorBioMix;
        private double _solidOrganicCarbonBioreactorBioMix;
        private double _sorbentMassBioreactorBioMix;
        private double _feBioreactorBioMix;
        private double _mnBioreactorBioMix;
        private double _alBioreactorBioMix;

        /// <summary>
        /// PondsWater and WetlandWater follow the eleven-field layout with no surface-area Name
        /// string.
        /// </summary>
        private double _treatmentpHPondsWater;
        private double _retentionTimePondsWater;
        private double _temperaturePondsWater;
        private decimal _decarbonationRatePondsWater;
        private double _limestoneSurfaceAreaPondsWater;
        private double _fractionOfLimestonePondsWater;
        private double _solidOrganicCarbonPondsWater;
        private double _sorbentMassPondsWater;
        private double _fePondsWater;
        private double _mnPondsWater;
        private double _alPondsWater;

        private double _treatmentpHWetlandWater;
        private double _retentionTimeWetlandWater;
        private double _temperatureWetlandWater;
        private decimal _decarbonationRateWetlandWater;
        private double _limestoneSurfaceAreaWetlandWater;
        private double _fractionOfLimestoneWetlandWater;
        private double _solidOrganicCarbonWetlandWater;
        private double _sorbentMassWetlandWater;
        private double _feWetlandWater;
        private double _mnWetlandWater;
        private double _alWetlandWater;

        private double _treatmentpHMnRemovalBedLimestone;
        private double _retentionTimeMnRemovalBedLimestone;
        private double _temperatureMnRemovalBedLimestone;
        private decimal _decarbonationRateMnRemovalBedLimestone;
        private double _limestoneSurfaceAreaMnRemovalBedLimestone;
        private string _limestoneSurfaceAreaNameMnRemovalBedLimestone;
        private double _fractionOfLimestoneMnRemovalBedLimestone;
        private double _solidOrganicCarbonMnRemovalBedLimestone;
        private double _sorbentMassMnRemovalBedLimestone;
        private double _feMnRemovalBedLimestone;
        private double _mnMnRemovalBedLimestone;
        private double _alMnRemovalBedLimestone;

        /// <summary>
        /// LimeProducts, LimeSlurry, CausticSoda, SodaAsh and HydrogenPeroxide groups all use the
        /// eleven-field layout.
        /// </summary>
        private double _treatmentpHLimeProducts;
        private double _retentionTimeLimeProducts;
        private double _temperatureLimeProducts;
        private decimal _decarbonationRateLimeProducts;
        private double _limestoneSurfaceAreaLimeProducts;
        private double _fractionOfLimestoneLimeProducts;
        private double _solidOrganicCarbonLimeProducts;
        private double _sorbentMassLimeProducts;
        private double _feLimeProducts;
        private double _mnLimeProducts;
        private double _alLimeProducts;

        private double _treatmentpHLimeSlurry;
        private double _retentionTimeLimeSlurry;
        private double _temperatureLimeSlurry;
        private decimal _decarbonationRateLimeSlurry;
        private double _limestoneSurfaceAreaLimeSlurry;
        private double _fractionOfLimestoneLimeSlurry;
        private double _solidOrganicCarbonLimeSlurry;
        private double _sorbentMassLimeSlurry;
        private double _feLimeSlurry;
        private double _mnLimeSlurry;
        private double _alLimeSlurry;

        private double _treatmentpHCausticSoda;
        private double _retentionTimeCausticSoda;
        private double _temperatureCausticSoda;
        private decimal _decarbonationRateCausticSoda;
        private double _limestoneSurfaceAreaCausticSoda;
        private double _fractionOfLimestoneCausticSoda;
        private double _solidOrganicCarbonCausticSoda;
        private double _sorbentMassCausticSoda;
        private double _feCausticSoda;
        private double _mnCausticSoda;
        private double _alCausticSoda;

        private double _treatmentpHSodaAsh;
        private double _retentionTimeSodaAsh;
        private double _temperatureSodaAsh;
        private decimal _decarbonationRateSodaAsh;
        private double _limestoneSurfaceAreaSodaAsh;
        private double _fractionOfLimestoneSodaAsh;
        private double _solidOrganicCarbonSodaAsh;
        private double _sorbentMassSodaAsh;
        private double _feSodaAsh;
        private double _mnSodaAsh;
        private double _alSodaAsh;

        private double _treatmentpHHydrogenPeroxide;
        private double _retentionTimeHydrogenPeroxide;
        private double _temperatureHydrogenPeroxide;
        private decimal _decarbonationRateHydrogenPeroxide;
        private double _limestoneSurfaceAreaHydrogenPeroxide;
        private double _fractionOfLimestoneHydrogenPeroxide;
        private double _solidOrganicCarbonHydrogenPeroxide;
        private double _sorbentMassHydrogenPeroxide;
        private double _feHydrogenPeroxide;
        private double _mnHydrogenPeroxide;
        private double _alHydrogenPeroxide;

        /// <summary>
        /// ConveyanceDitch returns to the twelve-field layout that includes the surface-area Name
        /// string.
        /// </summary>
        private double _treatmentpHConveyanceDitch;
        private double _retentionTimeConveyanceDitch;
        private double _temperatureConveyanceDitch;
        private decimal _decarbonationRateConveyanceDitch;
        private double _limestoneSurfaceAreaConveyanceDitch;
        private string _limestoneSurfaceAreaNameConveyanceDitch;
        private double _fractionOfLimestoneConveyanceDitch;
        private double _solidOrganicCarbonConveyanceDitch;
        private double _sorbentMassConveyanceDitch;
        private double _feConveyanceDitch;
        private double _mnConveyanceDitch;
        private double _alConveyanceDitch;

        private double _treatmentpHClarifierWater;
        private double _retentionTimeClarifierWater;
        private double _temperatureClarifierWater;
        private decimal _decarbonationRateClarifierWater;
        private double _limestoneSurfaceAreaClarifierWater;
        private double _fractionOfLimestoneClarifierWater;
        private double _solidOrganicCarbonClarifierWater;
        private double _sorbentMassClarifierWater;
        private double _feClarifierWater;
        private double _mnClarifierWater;
        private double _alClarifierWater;

        private double _treatmentpHReactionTankWater;
        private double _retentionTimeReactionTankWater;
        private double _temperatureReactionTankWater;
        private decimal _decarbonationRateReactionTankWater;
        private double _limestoneSurfaceAreaReactionTankWater;
        private double _fractionOfLimestoneReactionTankWater;
        private double _solidOrganicCarbonReactionTankWater;
        private double _sorbentMassReactionTankWater;
        private double _feReactionTankWater;
        private double _mnReactionTankWater;
        private double _alReactionTankWater;

        private double _treatmentpHDecarbonation;
        private double _retentionTimeDecarbonation;
        private double _temperatureDecarbonation;
        private decimal _decarbonationRateDecarbonation;
        private double _limestoneSurfaceAreaDecarbonation;
        private double _fractionOfLimestoneDecarbonation;
        private double _solidOrganicCarbonDecarbonation;
        private double _sorbentMassDecarbonation;
        private double _feDecarbonation;
        private double _mnDecarbonation;
        private double _alDecarbonation;

        /// <summary>
        /// The Custom group has the full twelve fields, Name string included.
        /// </summary>
        private double _treatmentpHCustom;
        private double _retentionTimeCustom;
        private double _temperatureCustom;
        private decimal _decarbonationRateCustom;
        private double _limestoneSurfaceAreaCustom;
        private string _limestoneSurfaceAreaNameCustom;
        private double _fractionOfLimestoneCustom;
        private double _solidOrganicCarbonCustom;
        private double _sorbentMassCustom;
        private double _feCustom;
        private double _mnCustom;
        private double _alCustom;

        #region Chemical Stuff
        /// <summary>
        /// Public fields, not properties, so assigning them raises no change notification, and WPF
        /// data binding, which resolves properties only, cannot bind to them; they are meant to be
        /// read and written directly from code.
        /// </summary>
        public string CausticName;
        public string CausticFormula;
        public double GFW;
        public double Equivalents;
        public double ConversionFactor;
        public double EfficiencyFactor;
        public double PurityFactor;
        /// <summary>
        /// Starts at 0 like the other chemical factors, so anything multiplying by an unset factor
        /// gets 0.
        /// </summary>
        public double CaCO3AcidityFactor;
        #endregion
        #region Model Development
        /// <summary>
        /// Backing field for the workspace path; it stays null until assigned.
        /// </summary>
        private string _workspace;
        #endregion
        #region Inputs Tab
        /// <summary>
        /// Source 1 and source 2 fields come in matched pairs for each measured value, so any value
        /// added for one source needs its twin for the other.
        /// </summary>
        private double _source1DesignFlow;
        private double _source2DesignFlow;
        /// <summary>
        /// Two mix fractions are stored separately; nothing here ties one to the other or checks
        /// their sum.
        /// </summary>
        private double _source1MixFraction;
        private double _source2MixFraction;
        private double _source1Temp;
        private double _source2Temp;
        private double _source1SpCond;
        private double _source2SpCond;
        private double _source1DO;
        private double _source2DO;
        private double _source1pH;
        private double _source2pH;
        /// <summary>
        /// Calculated pH for the source, held separately from the measured pH values of each
        /// source.
        /// </summary>
        private double _calcSourcepH;
        private double _source1Acidity;
        private double _source2Acidity;
        /// <summary>
        /// Each measured quantity with an estimate option has, per source, a bool for the measured
        /// path, a bool for the estimate path and a separate estimated value, so the measured and
        /// estimated numbers are never stored in one field.
        /// </summary>
        private bool _isSource1NetAcidity;
        private bool _isSource1EstimateNetAcidity;
        /// <summary>
        /// The check-box state text is held as a string rather than a bool, and one such string
        /// exists per source.
        /// </summary>
        private string _source1CheckboxEstimateNetAcidity;
        private bool _isSource2NetAcidity;
        private bool _isSource2EstimateNetAcidity;
        private double _source1EstimateNetAcidity;
        private double _source2EstimateNetAcidity;
        private string _source2CheckboxEstimateNetAcidity;
        private double _source1Alkalinity;
        private double _source2Alkalinity;
        private double _source1TIC;
        private double _source2TIC;
        private bool _isSource1TIC;
        private bool _isSource1EstimateTIC;
        /// <summary>
        /// Same measured/estimate/string layout as for net acidity, here for TIC; note the field
        /// order differs between source 1 and source 2.
        /// </summary>
        private string _source1CheckboxEstimateTICOpacity;
        private bool _isSource2EstimateTIC;
        private bool _isSource2TIC;
        private string _source2CheckboxEstimateTICOpacity;
        private double _source1EstimateTIC;
        private double _source2EstimateTIC;
        private double _source1Fe;
        private double _source2Fe;
        private double _source1Fe2;
        private double _source2Fe2;
        /// <summary>
        /// Fe2 repeats the measured/estimate/string layout used for net acidity and TIC.
        /// </summary>
        private bool _isSource1Fe2;
        private bool _isSource1EstimateFe2;
        private bool _isSource2Fe2;
        private bool _isSource2EstimateFe2;
        private string _source1CheckboxEstimateFe2Opacity;
        private double _source1EstimateFe2;
        private double _source2EstimateFe2;
        private string _source2CheckboxEstimateFe2Opacity;
        private double _source1Al;
        private double _source2Al;
        private double _source1Mn;
        private double _source2Mn;
        private double _source1So4;
        private double _source2So4;
        private double _source1Cl;
        private double _source2Cl;
        private double _source1Ca;
        private double _source2Ca;
        private double _source1Mg;
        private double _source2Mg;
        private double _source1Na;
        private double _source2Na;
        private double _source1K;
        private double _source2K;
        private double _source1Si;
        private double _source2Si;
        private double _source1TDS;
        private double _source2TDS;
        private double _source1No3N;
        private double _source2No3N;
        private double _source1DOC;
        private double _source2DOC;
        private double _source1Humate;
        private double _source2Humate;
        /// <summary>
        /// Each selectable solid phase comes as a triple: the numeric value, a display Name string
        /// and a List of GeneralItem choices; the lists stay null until assigned, so a binding to
        /// them shows nothing and code calling members on them fails until then.
        /// </summary>
        private double _steadyStatelogpCO2;
        private string _steadyStatelogpCO2Name;
        private List<GeneralItem> _steadyStatelogpCO2Types;
        private double _kCO2Factor;
        private double _kO2Factor;
        private double _kFeHomogeneousFactor;
        private double _kFeHeterogeneousFactor;
        private double _kFeNo3Factor;
        private double _kBacteriaFactor;
        private double _kFe2MnOxidationFactor;
        private double _kMnHomogeneousFactor;
        private double _kMnHFOFactor;
        private double _kMnHMOFactor;
        /// <summary>
        /// These factors start at 0 with no initializer; any default value has to be assigned
        /// elsewhere before a calculation uses them.
        /// </summary>
        private double _ferricOxideReductionFactor;
        private double _solidOrgCarbonFactor;
        private double _dissOrgCarbonFactor;
        private double _calcite;
        private string _calciteName;
        private List<GeneralItem> _calciteTypes;
        private double _ferricHydroxide;
        private string _ferricHydroxideName;
        private List<GeneralItem> _ferricHydroxideTypes;
        private double _gibbsite;
        private string _gibbsiteName;
        private List<GeneralItem> _gibbsiteTypes;
        private double _basaluminite;
        private string _basaluminiteName;
        private List<GeneralItem> _basaluminiteTypes;
        private double _schwertmannite;
        /// <summary>
        /// This Name field and the feCO3MnCO3 one below use a double-underscore prefix, unlike the
        /// other Name fields, so a search for the single-underscore form will miss them.
        /// </summary>
        private string __schwertmanniteName;
        private List<GeneralItem> _schwertmanniteTypes;
        private double _feCO3MnCO3;
        private string __feCO3MnCO3Name;
        private List<GeneralItem> _feCO3MnCO3Types;
        /// <summary>
        /// The H2O2 input, a flag choosing the estimate path, and a separate calculated value; the
        /// two numbers are stored apart, so the flag decides which one is meant.
        /// </summary>
        private double _h2O21;
        private bool _isEstimateH2O2;
        private double _h2O2calc;
        private double _wtpc35;
        private double _wtpc50;

        /// <summary>
        /// Eleven per-step slots, numbered 1 to 11 like the step check boxes further down; the
        /// numbered sets in the tab regions below keep that same 1 to 11 numbering.
        /// </summary>
        private double _hours1;
        private double _hours2;
        private double _hours3;
        private double _hours4;
        private double _hours5;
        private double _hours6;
        private double _hours7;
        private double _hours8;
        private double _hours9;
        private double _hours10;
        private double _hours11;
        #endregion
        #region Residence Times Tab
        /// <summary>
        /// Residence-time slots, one per step number from 1 to 11.
        /// </summary>
        private double _time1;
        private double _time2;
        private double _time3;
        private double _time4;
        private double _time5;
        private double _time6;
        private double _time7;
        private double _time8;
        private double _time9;
        private double _time10;
        private double _time11;
        #endregion
        #region Specific Surface Area Tab
        /// <summary>
        /// Specific surface area per step, numbered 1 to 11.
        /// </summary>
        private double _sSolid1;
        private double _sSolid2;
        private double _sSolid3;
        private double _sSolid4;
        private double _sSolid5;
        private double _sSolid6;
        private double _sSolid7;
        private double _sSolid8;
        private double _sSolid9;
        private double _sSolid10;
        private double _sSolid11;
        #endregion
        #region Sorbent Tab
        /// <summary>
        /// Three sets of eleven per-step values for Fe, Mn and Al; slot n in each set belongs to
        /// the same step number n.
        /// </summary>
        private double _fePC1;
        private double _fePC2;
        private double _fePC3;
        private double _fePC4;
        private double _fePC5;
        private double _fePC6;
        private double _fePC7;
        private double _fePC8;
        private double _fePC9;
        private double _fePC10;
        private double _fePC11;
        private double _mnPC1;
        private double _mnPC2;
        private double _mnPC3;
        private double _mnPC4;
        private double _mnPC5;
        private double _mnPC6;
        private double _mnPC7;
        private double _mnPC8;
        private double _mnPC9;
        private double _mnPC10;
        private double _mnPC11;
        private double _alPC1;
        private double _alPC2;
        private double _alPC3;
        private double _alPC4;
        private double _alPC5;    
        private double _alPC6;
        private double _alPC7;
        private double _alPC8;
        private double _alPC9;
        private double _alPC10;
        private double _alPC11;
        #endregion
        #region Precipitation Kinetics Tab
        /// <summary>
        /// A single unnumbered value, with no per-step copies.
        /// </summary>
        private double _sndi;
        /// <summary>
        /// Each quantity in this region has one unnumbered field plus eleven numbered ones; they
        /// are separate storage, so writing the unnumbered field never fills the numbered ones or
        /// the reverse.
        /// </summary>
        private double _m2HFO;
        private double _m2HFO1;
        private double _m2HFO2;
        private double _m2HFO3;
        private double _m2HFO4;
        private double _m2HFO5;
        private double _m2HFO6;
        private double _m2HFO7;
        private double _m2HFO8;
        private double _m2HFO9;
        private double _m2HFO10;
        private double _m2HFO11;
        private double _hFOg;
        private double _hFOg1;
        private double _hFOg2;
        private double _hFOg3;
        private double _hFOg4;
        private double _hFOg5;
        private double _hFOg6;
        private double _hFOg7;
        private double _hFOg8;
        private double _hFOg9;
        private double _hFOg10;
        private double _hFOg11;
        private double _hFOs;
        private double _hFOs1;
        private double _hFOs2;
        private double _hFOs3;
        private double _hFOs4;
        private double _hFOs5;
        private double _hFOs6;
        private double _hFOs7;
        private double _hFOs8;
        private double _hFOs9;
        private double _hFOs10;
        private double _hFOs11;
        private double _hFOw;
        private double _hFOw1;
        private double _hFOw2;
        private double _hFOw3;
        private double _hFOw4;
        private double _hFOw5;
        private double _hFOw6;
        private double _hFOw7;
        private double _hFOw8;
        private double _hFOw9;
        private double _hFOw10;
        private double _hFOw11;
        private double _hMOg;
        private double _hMOg1;
        private double _hMOg2;
        private double _hMOg3;
        private double _hMOg4;
        private double _hMOg5;
        private double _hMOg6;
        private double _hMOg7;
        private double _hMOg8;
        private double _hMOg9;
        private double _hMOg10;
        private double _hMOg11;
        private double _hMOx;
        private double _hMOx1;
        private double _hMOx2;
        private double _hMOx3;
        private double _hMOx4;
        private double _hMOx5;
        private double _hMOx6;
        private double _hMOx7;
        private double _hMOx8;
        private double _hMOx9;
        private double _hMOx10;
        private double _hMOx11;
        private double _hMOy;
        private double _hMOy1;
        private double _hMOy2;
        private double _hMOy3;
        private double _hMOy4;
        private double _hMOy5;
        private double _hMOy6;
        private double _hMOy7;
        private double _hMOy8;
        private double _hMOy9;
        private double _hMOy10;
        private double _hMOy11;
        private double _hMOm;
        private double _hMOm1;
        private double _hMOm2;
        private double _hMOm3;
        private double _hMOm4;
        private double _hMOm5;
        private double _hMOm6;
        private double _hMOm7;
        private double _hMOm8;
        private double _hMOm9;
        private double _hMOm10;
        private double _hMOm11;
        private double _hAOg;
        private double _hAOg1;
        private double _hAOg2;
        private double _hAOg3;
        private double _hAOg4;
        private double _hAOg5;
        private double _hAOg6;
        private double _hAOg7;
        private double _hAOg8;
        private double _hAOg9;
        private double _hAOg10;
        private double _hAOg11;
        private double _hAO;
        private double _hAO1;
        private double _hAO2;
        private double _hAO3;
        private double _hAO4;
        private double _hAO5;
        private double _hAO6;
        private double _hAO7;
        private double _hAO8;
        private double _hAO9;
        private double _hAO10;
        private double _hAO11;
        #endregion
        #region Treatment Mix Train Tab
        /// <summary>
        /// One bool per step; all start false, so no step is selected until one is set.
        /// </summary>
        private bool _ischkStep1;
        private bool _ischkStep2;
        private bool _ischkStep3;
        private bool _ischkStep4;
        private bool _ischkStep5;
        private bool _ischkStep6;
        private bool _ischkStep7;
        private bool _ischkStep8;
        private bool _ischkStep9;
        private bool _ischkStep10;
        private bool _ischkStep11;
        #endregion
        #region Graph Output Tab
        /// <summary>
        /// Four graph selection flags, all false by default.
        /// </summary>
        private bool _ischkGrph1;
        private bool _ischkGrph2;
        private bool _ischkGrph3;
        private bool _ischkGrph4;
        #endregion
        #region Report Output Tab
        /// <summary>
        /// Report output flag, false by default.
        /// </summary>
        private bool _ischkOutputReport;
        /// <summary>
        /// Only five fixed-pH slots and five caustic-step flags exist, against eleven slots for the
        /// per-step sets, so a loop over steps cannot index these beyond 5.
        /// </summary>
        private double _fixpH1;
        private double _fixpH2;
        private double _fixpH3;
        private double _fixpH4;
        private double _fixpH5;
        /// <summary>
        /// Per-step temperature slots, numbered 1 to 11.
        /// </summary>
        private double _temp1;
        private double _temp2;
        private double _temp3;
        private double _temp4;
        private double _temp5;
        private double _temp6;
        private double _temp7;
        private double _temp8;
        private double _temp9;
        private double _temp10;
        private double _temp11;
        private bool _ischkCausticStep1;
        private bool _ischkCausticStep2;
        private bool _ischkCausticStep3;
        private bool _ischkCausticStep4;
        private bool _ischkCausticStep5;
        /// <summary>
        /// Eleven per-step values following the same numbering as the other per-step sets.
        /// </summary>
        private double _kc1;
        private double _kc2;
        private double _kc3;
        private double _kc4;
        private double _kc5;
        private double _kc6;
        private double _kc7;
        private double _kc8;
        private double _kc9;
        private double _kc10;
        private double _kc11;
        #endregion
        #region Unknown Tab
        /// <summary>
        /// Scalar factors with no per-step copies; each starts at 0.
        /// </summary>
        private double _factorkc1;
        private double _factorko;
        private double _eXPcc;
        private double _factorFeHOM;
        private double _factorFeHET;
        private double _factorFeNO3;
        private double _factorH;
        private double _factorBact;
        private double _factorFeIIMnOx;
        private double _factorMnHOM;
        private double _factorMnHFO;
        private double _factorMnHMO;
        private double _factorSHFO;
        private double _factorSOC;
        private double _factorDOC;
        /// <summary>
        /// A single value with no step number, unlike the eleven-slot sets that follow.
        /// </summary>
        private double _mpnBact;
        /// <summary>
        /// Three eleven-slot sets; slot n in each belongs to step n.
        /// </summary>
        private double _mSOC1;
        private double _mSOC2;
        private double _mSOC3;
        private double _mSOC4;
        private double _mSOC5;
        private double _mSOC6;
        private double _mSOC7;
        private double _mSOC8;
        private double _mSOC9;
        private double _mSOC10;
        private double _mSOC11;
        private double _mM0cc1;
        private double _mM0cc2;
        private double _mM0cc3;
        private double _mM0cc4;
        private double _mM0cc5;
        private double _mM0cc6;
        private double _mM0cc7;
        private double _mM0cc8;
        private double _mM0cc9;
        private double _mM0cc10;
        private double _mM0cc11;
        private double _sAcc1;
        private double _sAcc2;
        private double _sAcc3;
        private double _sAcc4;
        private double _sAcc5;
        private double _sAcc6;
        private double _sAcc7;
        private double _sAcc8;
        private double _sAcc9;
        private double _sAcc10;
        private double _sAcc11;
        #endregion
        #region Supplementary Parameters
        /// <summary>
        /// Purity and mixing-efficiency pairs, one pair per alkaline chemical: caustic soda,
        /// hydrated lime, lime products, soda ash and lime slurry.
        /// </summary>
        private double _causticSodaPurity;
        private double _causticSodaMixingEfficiency;
        private double _hydratedLimePurity;
        private double _hydratedLimeMixingEfficiency;
        private double _limeProductsPurity;
        private double _limeProductsMixingEfficiency;
        private double _sodaAshPurity;
        private double _sodaAshMixingEfficiency;
        private double _limeSlurryPurity;
        private double _limeSlurryMixingEfficiency;
        /// <summary>
        /// These fields start at 0, so an unset purity or efficiency yields 0 in any product formed
        /// from it.
        /// </summary>
        private double _estH2O2Oxidation;
        private double _percentSolids;
        private double _specificGavityOfPrecipitatedSolids;
        #endregion
        #region Worker Bees
        /// <summary>
        /// The step number is stored as a double rather than an integer, so using it as an index
        /// needs a cast.
        /// </summary>
        private double _stepNumber;
        /// <summary>
        /// Command slot that stays null until a command object is assigned to it.
        /// </summary>
        private ICommand _updateRetentionTimeCommand;
        #endregion
        #region Visibility Workaround
        /// <summary>
        /// Bool flags for showing or hiding parts of the view, kept as plain bools here rather than
        /// as Visibility values.
        /// </summary>
        private bool _isTreatmentModuleVFP;
        private bool _isTreatmentModuleLSBed;
        /// <summary>
        /// One flag per step check box, numbered 1 to 11 to match the step slots.
        /// </summary>
        private bool _isStep1CheckBox;
        private bool _isStep2CheckBox;
        private bool _isStep3CheckBox;
        private bool _isStep4CheckBox;
        private bool _isStep5CheckBox;
        private bool _isStep6CheckBox;
        private bool _isStep7CheckBox;
        private bool _isStep8CheckBox;
        private bool _isStep9CheckBox;
        private bool _isStep10CheckBox;
        private bool _isStep11CheckBox;
        #endregion
        #region Visibility User Controls
        /// <summary>
        /// The MahApps dialog coordinator used to show dialogs from the view model; it is null
        /// until assigned, so any dialog call made before then fails.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;
        /// <summary>
        /// One command slot per dialog the view can open; each is null until its command is
        /// created.
        /// </summary>
        private ICommand _showMessageDialogCommandTreatmentMix;
        private ICommand _showMessageDialogCommandAeration;
        private ICommand _showMessageDialogCommandIron;
        private ICommand _showMessageDialogCommandManganese;
        private ICommand _showMessageDialogCommandOrganic;
        private ICommand _showMessageDialogCommandMineral;
        private ICommand _showMessageDialogCommandH2O2;
        private ICommand _showMessageDialogCommandChemical;
        private ICommand _showMessageDialogCommandPrecipitatedSolids;
        #endregion
        #region Print Preview
        /// <summary>
        /// Public fields holding the print and print-preview windows, read and written directly
        /// from code.
        /// </summary>
        public PrintDialogTreatmentMixTrain printWindow;
        public PrintDialogTreatmentMixTrainPreview printWindowPreview;
        /// <summary>
        /// Commands for the print and print-preview dialogs, null until created.
        /// </summary>
        private ICommand _showMessageDialogCommandPrintPreview;
        private ICommand _showMessageDialogCommandPrint;
        #endregion
        
        #region Excel Upload Check Boxes
        /// <summary>
        /// Error state: a minor and a major flag, a full and a short message, and a flag for
        /// opening the error flyout, all kept apart so each can be shown or cleared on its own.
        /// </summary>
        private bool _isError;
        private bool _isMajorError;
        private string _errorMessage;
        private string _errorMessageShort;
        private bool _isOpenFlyoutError;
        #endregion
        #region Database
        /// <summary>
        /// Save file name, null until one is chosen or assigned.
        /// </summary>
        private string _saveFileName;
        #endregion
        #region Phreeq - Database Stuff
        /// <summary>
        /// Commands for choosing a workspace and starting a PHREEQC run, null until created.
        /// </summary>
        private ICommand _showMessageDialogCommandWorkspace;
        private ICommand _showMessageDialogCommandRunPhreeq;
        /// <summary>
        /// Protected, so derived classes can reach the IPhreeqcCOM interop object directly; it is
        /// null until one is created.
        /// </summary>
        protected IPhreeqcCOM.Object Phreeq;
        #endregion
        #region ObservableCollection

        /// <summary>
        /// One master list plus eleven step lists of treatment mix items: the unnumbered list and
        /// lists 2 to 11 give eleven, matching the eleven step slots. ObservableCollection raises
        /// change events when items are added or removed, but none of these collections exists
        /// until assigned.
        /// </summary>
        private ObservableCollection<TreatmentMixItem> _masterTreatmentMixItemList;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList2;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList3;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList4;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList5;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList6;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList7;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList8;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList9;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList10;
        private ObservableCollection<TreatmentMixItem> _treatmentMixItemList11;


        /// <summary>
        /// Separate collection for the output rows, of a different item type from the input step
        /// lists.
        /// </summary>
        private ObservableCollection<TreatmentMixItemOutput> _treatmentMixItemListOutput;
        #endregion
        #region flyoutError
        /// <summary>
        /// Flag for opening the module flyout, false by default.
        /// </summary>
        private bool _isOpenFlyoutModule;
        #endregion
        #region Total Calcs
        /// <summary>
        /// Sum of retention times, stored rather than computed here, so it only holds a current
        /// value after the code that sums the steps writes it.
        /// </summary>
        private double _calcTotalRetentionTimeSum;
        #endregion

        /// <summary>
        /// Setter passes a ref to the backing field, letting ChangeAndNotify assign it as well as
        /// report the change.
        /// </summary>
        public string ModuleType 
        { 
            get
            {
                return _ModuleType;
            }
            set
            {
                this.ChangeAndNotify(ref _ModuleType, value);
            }
        }
        /// <summary>
        /// Auto-properties: setting them raises no change notification, so a bound view will not
        /// pick up a new value assigned after the binding has read it.
        /// </summary>
        public string CompanyName { get; set; }
        public string ProjectName { get; set; }
        public string SiteName { get; set; }

        /// <summary>
        /// A settable string, not computed on read, so it holds whatever text was last assigned and
        /// is null until then.
        /// </summary>
        public string GetCurrentDate { get; set; }
        /// <summary>
        /// Setting this through the property, rather than the field, is what lets the bound view
        /// open or close its panel.
        /// </summary>
        public bool IsOpenProjectInfo
        {
            get
            {
                return _isOpenProjectInfo;
            }
            set
            {
                this.ChangeAndNotify(ref _isOpenProjectInfo, value);
            }
        }
        public bool IsOpenModelInput
        {
            get
            {
                return _isOpenModelInput;
            }
            set
            {
                this.ChangeAndNotify(ref _isOpenModelInput, value);
            }
        }
        public bool ExpandModelOutput
        {
            get
            {
                return _expandModelOutput;
            }
            set
            {
                this.ChangeAndNotify(ref _expandModelOutput, value);
            }
        }
        /// <summary>
        /// The private setter means only this class can replace the list, though holders of the
        /// list can still change its contents.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }
        /// <summary>
        /// Passed into every per-module parameter setter through ChangeAndNotify; it is null until
        /// assigned, so the setters hand that helper null until then.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }

        /// <summary>
        /// Each per-module parameter property follows this pattern: return the field on get, and on
        /// set pass the field by ref, the property's own name as a string literal, and
        /// CalcPropertiesStringArray to ChangeAndNotify.
        /// </summary>
        public double TreatmentpHVFPWater
        {
            get
            {
                return _treatmentpHVFPWater;
            }
            set
            {
                // The name string must stay equal to the property name; renaming the property
                // without updating the literal makes the helper report a name that no binding
                // uses.
                this.ChangeAndNotify(ref _treatmentpHVFPWater, value, "TreatmentpHVFPWater", CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Same setter pattern as TreatmentpHVFPWater, for the VFPWater retention time.
        /// </summary>
        public double RetentionTimeVFPWater
        {
            get
            {
                return _retentionTimeVFPWater;
            }
            set
            {
                this.ChangeAndNotify(ref _retentionTimeVFPWater, value, "RetentionTimeVFPWater", CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Same setter pattern for the VFPWater temperature, with its own name passed as the
        /// literal.
        /// </summary>
        public double TemperatureVFPWater
        {
            get
            {
                return _temperatureVFPWater;
            }
            set
            {
                this.ChangeAndNotify(ref _temperatureVFPWater, value, "TemperatureVFPWater", CalcPropertiesStringArray);
            }
        }
    }
}
