/*
 * Holds the inputs and results of a decarbonation treatment module. Input properties cover flow,
 * pH, temperature, carbon figures, reactor type, tank material, coating, soils and cost settings.
 * Properties prefixed Calc derive the chemistry, sizing and cost figures when they are read, by
 * calling DecarbonationCalculations, SharedCalculations and PolymerCalculations. The constructor
 * loads default or supplied XML values, sets the radio and dropdown defaults, and builds an
 * observable list of recapitalization rows whose costs come from the Calc figures. Choosing a
 * reactor, tank material or coating rebuilds those rows, and an edit to a row recomputes that
 * row's total through change events. Saving reflects over every public property, and an observer
 * hookup fills a shared data collection that the header name getters read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using MahApps.Metro.Controls.Dialogs;
using AMDTreat.Views;
using System.Diagnostics;
using AMDTreat.Utilities;
using AMDTreat.Models;
using AMDTreat.Commands;
using System.Xml.Linq;
using System.Collections.ObjectModel;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// The class is both a change source through PropertyChangedBase and an IObserver of
    /// SharedData. The observer side is wired through Subscribe, OnNext and the
    /// SharedDataCollection handler near the end of the class. Many Calc getters depend on the Show
    /// flags set by the radio properties, and many costs depend on ShowMaelstromAerator. When
    /// changing one of those flags or adding a branch, check every getter that tests it.
    /// </summary>
    public class DecarbonationViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        // Constructor
        // receives a dialogcoordinator and a nullable xml document
        // which if not null opens a file and sets values
        public DecarbonationViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            // Storing DialogCoordinator instance
            _dialogCoordinator = dialogCoordinator;

            // Setting commands
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            // The three dropdown commands pass their parameter to methods that cast it to
            // GeneralItem. The view must therefore bind these commands with a GeneralItem as the
            // command parameter, or the cast throws.
            SetDecarbonationTankMaterialCommand = new RelayCommandWithParameter(SetDecarbonationTankMaterialConstants);
            SetTankProtectiveCoatingCommand = new RelayCommandWithParameter(SetTankProtectiveCoatingConstants);
            SetSiteSoilsLoadBearingCommand = new RelayCommandWithParameter(SetSiteSoilsLoadBearingConstants);

            // SyncCommand runs SyncWithMainUi, which writes a random number into Dummy. Dummy's
            // setter passes the Calc name array like any other input setter.
            SyncCommand = new RelayCommand(SyncWithMainUi);

            // Looping through all the properties in this class and saving the
            // list of names as a string and an array and assigning to variables
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            // The Calc name array has to exist before any setter that passes
            // CalcPropertiesStringArray runs, including the default XML load below. Until this
            // assignment the property holds null, and those setters would receive null instead of
            // the name list.
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            // ModuleType is used as the title of the simple message dialogs and as the suggested
            // file name in SaveCurrentFile. ShortName is handed to the XDocument loader when a
            // module document is supplied or a file is opened.
            ModuleType = "Decarbonation";
            ModuleTreatmentType = "Passive";
            ShortName = "Decarbonation";
            // ModuleId is the key OnNext uses to find this module's entry in the shared data
            // collection. It is drawn from random.Next(1000), so two modules can draw the same
            // number.
            ModuleId = random.Next(1000);

            // if we didn't open a file then we are loading default data
            if (xmlDocument == null)
            {
                // Default values are read from a data file only when no document was supplied.
                // When a document is given, its values are applied further down, after the radio
                // and dropdown defaults, so the document's values win over those defaults.
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-decarbonation.xml"));
            }

            // Resets the error state after the default load, because input setters such as RawpH
            // can open the error flyout or change the error fields while values are being
            // assigned.
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";

            // Assigning radio button defaults
            DecarbonationOptionsProperty = RadioButtonsDecarbonationOptionsEnum.OptionAlkalinity;
            ShowAlkalinity = true;
            ShowAlkalinityRow = true;
            // Assigning the reactor type runs InitRecapMaterials, and InOpenFileMode is still
            // false here. A first set of recap rows is therefore built at this point from whatever
            // tank, coating and life cycle values the default load left. The rows are built again
            // once the tank defaults below are in place.
            FlowReactorOptionsProperty = FlowReactorOptionsEnum.OptionSurfaceAerator;
            ShowSurfaceAerator = true;
            ShowNonMaelstromAerator = true;

            // The CalcShowTankWaterDepth getter recomputes its value from the two custom reactor
            // flags on every read. This assignment therefore only stores into the backing field,
            // and the next read replaces it.
            CalcShowTankWaterDepth = false;

            // Assigning default radio values
            SelectedDecarbonationTankMaterialName = "Concrete";
            FoundationThickness = 4;
            TankMaterialUnitCost = 0.525;

            SelectedTankProtectiveCoatingName = "Epoxy";
            UnitCostOfCostingMaterial = 10.5;
            ShowUnitCostOfCostingMaterial = true;
            SelectedSiteSoilsLoadBearingName = "Poor";
            FoundationAreaMultiplier = 1.5;

            // The install cost and the O and M cost start on their multiplier options, and
            // electricity starts on the estimate. CalcSystemInstallCost,
            // CalcAnnualCostOperationAndMaintanence and CalcAnnualCostElectric therefore begin
            // from computed figures rather than user-specified amounts.
            SystemInstallCostOptionsProperty = RadioButtonsSystemInstallationOptionsEnum.OptionCostMultiplier;

            AnnualCostOperationAndMaintanenceOptionsProperty = RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionCostMultiplier;
            AnnualCostElectricOptionsProperty = RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate;

            // Dummy has no meaning of its own; SyncWithMainUi later writes random values into it.
            // The three print grid flags start false and are set by the RecapMaterials1 to
            // RecapMaterials3 getters when those pages are read.
            Dummy = 0;
            RecapMaterialGrid1 = false;
            RecapMaterialGrid2 = false;
            RecapMaterialGrid3 = false;

            if (xmlDocument != null)
            {
                // While InOpenFileMode is true, InitRecapMaterials returns at once. Setters that
                // the loader fires, such as the reactor option, therefore cannot swap out the
                // collection that is being filled from the document.
                InOpenFileMode = true;

                // The change handler is attached before anything is loaded. Each row the loader
                // adds is then subscribed for PropertyChanged, and a row with a life cycle of 0 is
                // raised to 1.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                // The loader receives ShortName, the document and the empty collection created
                // above.
                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);

                InOpenFileMode = false;
            }
            else
            {
                InOpenFileMode = false;
                // Rebuilds the rows now that the tank material, coating and cost option defaults
                // are set. This replaces the rows that were made when the reactor type was
                // assigned further up.
                InitRecapMaterials();
            }

            IsOpenFlyoutModule = false;

            // Initialize all dropdown lists
            InitiatializeDropDowns();

            // Recap Materials
            // Let's fill out the costs on the recap materials
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();

            // Summary Calcs
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            // Adds an event listener to the SharedDataCollection collection
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;

            // DeleteCommand is a get-only auto-property, so C# allows it to be assigned only in
            // the constructor. It removes the row passed as its parameter through
            // SelecteditemMethod.
            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);

        }

        // Dialog coordinator
        private IDialogCoordinator _dialogCoordinator;

        // Inputs

        // Module Info Field
        public string ModuleType
        {
            get
            {
                return _ModuleType;
            }
            set
            {
                ChangeAndNotify(ref _ModuleType, value, nameof(ModuleType));
            }
        }
        private string _ModuleType;

        // Header fields

        public string ModuleName
        {
            get
            {
                return _moduleName;
            }
            set
            {
                // Like most input setters, this one passes CalcPropertiesStringArray to
                // ChangeAndNotify along with its own name. ModuleType's setter and the Calc
                // setters pass only their own name.
                ChangeAndNotify(ref _moduleName, value, nameof(ModuleName), CalcPropertiesStringArray);
            }
        }
        private string _moduleName;

        /// <summary>
        /// UserNotes is a plain auto-property and raises no change event. SaveCurrentFile still
        /// writes it, because saving reflects over every public property.
        /// </summary>
        public string UserNotes { get; set; }

        public string CompanyName
        {
            get
            {
                // Falls back to the shared data only while no company name has been stored. The
                // loop keeps the value from the last entry, so with several entries the last one
                // wins. Once a non-null value is found it sticks in the field, and later changes
                // to the shared data no longer reach this getter.
                if (_companyName == null)
                {
                    if (SharedDataCollection.Count > 0)
                    {
                        string sharedCompanyName = null;
                        foreach (SharedData sharedData in SharedDataCollection)
                        {
                            sharedCompanyName = (string)sharedData.Data["CompanyName_SharedData"];
                        }
                        // If the shared value is null the field stays null, and the lookup is
                        // tried again on the next read.
                        _companyName = sharedCompanyName;
                    }
                }

                return _companyName;
            }
            set
            {
                ChangeAndNotify(ref _companyName, value, nameof(CompanyName), CalcPropertiesStringArray);
            }
        }
        private string _companyName;

        public string ProjectName
        {
            get
            {
                // Same lazy fallback as CompanyName, reading the ProjectName_SharedData key from
                // the last shared entry and keeping it once it is non-null.
                if (_projectName == null)
                {
                    if (SharedDataCollection.Count > 0)
                    {
                        string sharedProjectName = null;
                        foreach (SharedData sharedData in SharedDataCollection)
                        {
                            sharedProjectName = (string)sharedData.Data["ProjectName_SharedData"];
                        }
                        _projectName = sharedProjectName;
                    }
                }
                return _projectName;
            }
            set
            {
                ChangeAndNotify(ref _projectName, value, nameof(ProjectName), CalcPropertiesStringArray);
            }
        }
        private string _projectName;

        public string SiteName
        {
            get
            {
                // Same lazy fallback as CompanyName, reading the SiteName_SharedData key from the
                // last shared entry and keeping it once it is non-null.
                if (_siteName == null)
                {
                    if (SharedDataCollection.Count > 0)
                    {
                        string sharedSiteName = null;
                        foreach (SharedData sharedData in SharedDataCollection)
                        {
                            sharedSiteName = (string)sharedData.Data["SiteName_SharedData"];
                        }
                        _siteName = sharedSiteName;
                    }
                }
                return _siteName;
            }
            set
            {
                ChangeAndNotify(ref _siteName, value, nameof(SiteName), CalcPropertiesStringArray);
            }
        }
        private string _siteName;

        /// <summary>
        /// The three grid flags tell the print layout which of the three 30-row pages hold rows.
        /// The RecapMaterials1 to RecapMaterials3 getters set them as a side effect of being read,
        /// so the flags are current only after the pages have been read.
        /// </summary>
        public bool RecapMaterialGrid1
        {
            get
            {
                return _recapMaterialGrid1;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid1, value, nameof(RecapMaterialGrid1), CalcPropertiesStringArray);
            }
        }
        private bool _recapMaterialGrid1;

        public bool RecapMaterialGrid2
        {
            get
            {
                return _recapMaterialGrid2;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid2, value, nameof(RecapMaterialGrid2), CalcPropertiesStringArray);
            }
        }
        private bool _recapMaterialGrid2;

        public bool RecapMaterialGrid3
        {
            get
            {
                return _recapMaterialGrid3;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid3, value, nameof(RecapMaterialGrid3), CalcPropertiesStringArray);
            }
        }
        private bool _recapMaterialGrid3;

        // Properties that Start with "Calc" are automatically calculated and don't need a bound property from user input.
        // Any non-calculated properties notify the array of "Calc" properties built in the constructor when they change
        public List<string> PropertiesStringList { get; private set; }
        public string[] CalcPropertiesStringArray { get; set; }


        // Design Flow Field
        public double DesignFlow
        {
            get
            {
                return _designFlow;
            }
            set
            {
                // Design flow feeds many figures: tank water depth, the five Maelstrom tank
                // counts, Maelstrom retention time, water volume, air flow, the Maelstrom blower
                // cost, Maelstrom horsepower and the lime savings. A change here therefore moves
                // most of the sizing and cost figures.
                ChangeAndNotify(ref _designFlow, value, nameof(DesignFlow), CalcPropertiesStringArray);
            }
        }
        private double _designFlow;

        // Raw pH Field
        public double RawpH
        {
            get
            {
                return _rawpH;
            }
            set
            {
                ChangeAndNotify(ref _rawpH, value, nameof(RawpH), CalcPropertiesStringArray);

                // when raw pH is changed, treatment pH is automatically calculated and shouldn't be less
                if (TreatmentpH < value)
                {
                    // The treatment pH is raised only when two things hold: the current treatment
                    // pH is below the new raw pH, and the new raw pH is above 8.49. Example: raw
                    // 9.0 with treatment 8.5 makes treatment 9.01, while raw 7.0 with treatment
                    // 6.0 leaves treatment at 6.0.
                    if (value > 8.49)
                    {
                        TreatmentpH = value + .01;
                    }
                }

                // When pH is below 4.5 and the alkalinity method is chosen, the option flips to
                // total inorganic carbon and the alkalinity row is hidden. A notice then opens the
                // flyout with IsError false. In every other case, including pH below 4.5 with
                // total inorganic carbon already chosen, the row is shown and all error fields are
                // cleared, even errors raised by other inputs.
                if (RawpH < 4.5 && ShowAlkalinity == true)
                {
                    // switch to Total Inorganic because user needs to enter an Alkalinity > 4.5
                    DecarbonationOptionsProperty = RadioButtonsDecarbonationOptionsEnum.OptionTotalInorganic;
                    ShowAlkalinityRow = false;
                    ShowError("Raw pH must be greater than 4.5 pH in order to utilize Alkalinity Method.", false);
                }
                else { ShowAlkalinityRow = true; ShowNoError(); }
            }
        }
        private double _rawpH;

        // Water Temperature Field
        public double Temperature
        {
            get
            {
                return _temperature;
            }
            set
            {
                // Temperature is the only input to CalcLogK1, CalcLogK2 and CalcCO2Sat. Through
                // them it reaches every carbonate species, treatment and removal figure.
                ChangeAndNotify(ref _temperature, value, nameof(Temperature), CalcPropertiesStringArray);
            }
        }
        private double _temperature;

        // Radio buttons 1
        public enum RadioButtonsDecarbonationOptionsEnum
        {
            OptionAlkalinity = 0,
            OptionTotalInorganic
        }
        public RadioButtonsDecarbonationOptionsEnum DecarbonationOptionsProperty
        {
            get
            {
                return _decarbonationOptionsProperty;
            }
            set
            {
                // Both flags are cleared before the chosen one is raised, so for either defined
                // option exactly one of ShowAlkalinity and ShowTotalInorganic ends true.
                // ShowAlkalinityRow is only raised here and never lowered; only the RawpH setter
                // lowers it.
                ShowAlkalinity = false;
                ShowTotalInorganic = false;

                if (value == RadioButtonsDecarbonationOptionsEnum.OptionAlkalinity)
                { ShowAlkalinity = true; ShowAlkalinityRow = true; }
                if (value == RadioButtonsDecarbonationOptionsEnum.OptionTotalInorganic) { ShowTotalInorganic = true; }

                ChangeAndNotify(ref _decarbonationOptionsProperty, value, nameof(DecarbonationOptionsProperty), CalcPropertiesStringArray);
            }
        }
        private RadioButtonsDecarbonationOptionsEnum _decarbonationOptionsProperty;

        /// <summary>
        /// ShowAlkalinity picks the branch in CalcHCO3, CalcInitialH2CO3Concentration and
        /// CalcAlkalinity. It also gates the low pH switch in the RawpH setter.
        /// </summary>
        public bool ShowAlkalinity
        {
            get
            {
                return _showAlkalinity;
            }
            set
            {
                ChangeAndNotify(ref _showAlkalinity, value, nameof(ShowAlkalinity), CalcPropertiesStringArray);
            }
        }
        private bool _showAlkalinity;

        /// <summary>
        /// Controls whether the alkalinity input row is visible. The RawpH setter lowers it when pH
        /// drops below 4.5 with the alkalinity method chosen.
        /// </summary>
        public bool ShowAlkalinityRow
        {
            get
            {
                return _showAlkalinityRow;
            }
            set
            {
                ChangeAndNotify(ref _showAlkalinityRow, value, nameof(ShowAlkalinityRow), CalcPropertiesStringArray);
            }
        }
        private bool _showAlkalinityRow;

        public bool ShowTotalInorganic
        {
            get
            {
                return _showTotalInorganic;
            }
            set
            {
                ChangeAndNotify(ref _showTotalInorganic, value, nameof(ShowTotalInorganic), CalcPropertiesStringArray);
            }
        }
        private bool _showTotalInorganic;

        public double Alkalinity
        {
            get
            {
                return _alkalinity;
            }
            set
            {
                ChangeAndNotify(ref _alkalinity, value, nameof(Alkalinity), CalcPropertiesStringArray);
            }
        }
        private double _alkalinity;

        public double CalcAlkalinity
        {
            get
            {
                // Reports the entered alkalinity only while the alkalinity method is chosen, and 0
                // otherwise. The getter never reads its backing field.
                if (ShowAlkalinity == true)
                {
                    return Alkalinity;
                }
                else
                { 
                    return 0;
                }
            }
            set
            {
                // As with most Calc properties, setting this value does not change what the getter
                // returns. The setter only hands the value to ChangeAndNotify and its backing
                // field.
                ChangeAndNotify(ref _calcAlkalinity, value, nameof(CalcAlkalinity));
            }
        }
        private double _calcAlkalinity;

        public double TotalInorganicCarbon
        {
            get
            {
                return _totalInorganicCarbon;
            }
            set
            {
                ChangeAndNotify(ref _totalInorganicCarbon, value, nameof(TotalInorganicCarbon), CalcPropertiesStringArray);
            }
        }
        private double _totalInorganicCarbon;

        public double CalcTotalInorganicCarbon
        {
            get
            {
                // Reports the entered total inorganic carbon only while that method is chosen, and
                // 0 otherwise. The chemistry getters read TotalInorganicCarbon directly in that
                // mode.
                if (ShowTotalInorganic == true)
                {
                    return TotalInorganicCarbon;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcTotalInorganicCarbon, value, nameof(CalcTotalInorganicCarbon));
            }
        }
        private double _calcTotalInorganicCarbon;

        // Retention Time Field
        public double RetentionTime
        {
            get
            {
                return _retentionTime;
            }
            set
            {
                // The entered retention time is used for every reactor except Maelstrom, for which
                // CalcRetentionTime derives the time from tank volume and design flow.
                ChangeAndNotify(ref _retentionTime, value, nameof(RetentionTime), CalcPropertiesStringArray);
            }
        }
        private double _retentionTime;

        // Radio buttons 2
        public enum FlowReactorOptionsEnum
        {
            /// <summary>
            /// Each of the five reactor options maps to one Show flag set in
            /// FlowReactorOptionsProperty. The Calc getters branch on those flags, not on this
            /// enum, so the flags are what decide the results.
            /// </summary>
            OptionSurfaceAerator = 0,
            OptionContinuousStirredCustom,
            OptionFineBubbleDiffuserAerator,
            OptionMaelstromAerator,
            OptionPlugFlowCustom
        }
        public FlowReactorOptionsEnum FlowReactorOptionsProperty
        {
            get
            {
                return _flowReactorOptionsProperty;
            }
            set
            {
                // The setter resets every reactor flag first, with ShowNonMaelstromAerator
                // defaulting to true, and then raises the flag that matches the value. Maelstrom
                // also lowers ShowNonMaelstromAerator. For each defined option exactly one of the
                // five reactor flags ends true, which the ordered if chains in the Calc getters
                // rely on.
                ShowSurfaceAerator = false;
                ShowCustomContinuousStirredReactor = false;
                ShowFineBubbleDiffuserAerator = false;
                ShowMaelstromAerator = false;
                ShowNonMaelstromAerator = true;
                ShowCustomPlugFlowReactor = false;

                if (value == FlowReactorOptionsEnum.OptionSurfaceAerator) { ShowSurfaceAerator = true; }
                if (value == FlowReactorOptionsEnum.OptionContinuousStirredCustom) { ShowCustomContinuousStirredReactor = true; }
                if (value == FlowReactorOptionsEnum.OptionFineBubbleDiffuserAerator) { ShowFineBubbleDiffuserAerator = true; }
                if (value == FlowReactorOptionsEnum.OptionMaelstromAerator) { ShowMaelstromAerator = true; ShowNonMaelstromAerator = false; }
                if (value == FlowReactorOptionsEnum.OptionPlugFlowCustom) { ShowCustomPlugFlowReactor = true; }

                // After the option is stored, the recap rows are rebuilt for the new reactor,
                // unless a file is being opened. The rebuild replaces every row, including rows
                // the user added and any custom costs.
                ChangeAndNotify(ref _flowReactorOptionsProperty, value, nameof(FlowReactorOptionsProperty), CalcPropertiesStringArray);

                // recap
                InitRecapMaterials();
            }
        }
        private FlowReactorOptionsEnum _flowReactorOptionsProperty;

        /// <summary>
        /// The surface aerator flag selects a fixed gas transfer coefficient, the stirred-tank
        /// concentration path, the surface aerator horsepower estimate and zero air flow.
        /// </summary>
        public bool ShowSurfaceAerator
        {
            get
            {
                return _showSurfaceAerator;
            }
            set
            {
                ChangeAndNotify(ref _showSurfaceAerator, value, nameof(ShowSurfaceAerator), CalcPropertiesStringArray);
            }
        }
        private bool _showSurfaceAerator;

        /// <summary>
        /// The custom stirred reactor uses the entered gas transfer coefficient and horsepower,
        /// takes the stirred-tank concentration path, and turns on the tank water depth field.
        /// </summary>
        public bool ShowCustomContinuousStirredReactor
        {
            get
            {
                return _showCustomContinuousStirredReactor;
            }
            set
            {
                ChangeAndNotify(ref _showCustomContinuousStirredReactor, value, nameof(ShowCustomContinuousStirredReactor), CalcPropertiesStringArray);
            }
        }
        private bool _showCustomContinuousStirredReactor;

        /// <summary>
        /// Read by CalcGasTransferCoefficient only when the custom stirred reactor is chosen.
        /// </summary>
        public double GasTranferCoefficient
        {
            get
            {
                return _gasTranferCoefficient;
            }
            set
            {
                ChangeAndNotify(ref _gasTranferCoefficient, value, nameof(GasTranferCoefficient), CalcPropertiesStringArray);
            }
        }
        private double _gasTranferCoefficient;

        /// <summary>
        /// Used as the aerator horsepower in the blower cost, the equipment cost and the electric
        /// cost when the custom stirred reactor is chosen.
        /// </summary>
        public double HorsepowerOfAerator
        {
            get
            {
                return _horsepowerOfAerator;
            }
            set
            {
                ChangeAndNotify(ref _horsepowerOfAerator, value, nameof(HorsepowerOfAerator), CalcPropertiesStringArray);
            }
        }
        private double _horsepowerOfAerator;

        /// <summary>
        /// The fine bubble diffuser uses a fixed coefficient and the plug flow concentration path.
        /// Its horsepower is estimated from water volume, and its air flow comes from
        /// FBDAirToWaterRatio.
        /// </summary>
        public bool ShowFineBubbleDiffuserAerator
        {
            get
            {
                return _showFineBubbleDiffuserAerator;
            }
            set
            {
                ChangeAndNotify(ref _showFineBubbleDiffuserAerator, value, nameof(ShowFineBubbleDiffuserAerator), CalcPropertiesStringArray);
            }
        }
        private bool _showFineBubbleDiffuserAerator;

        /// <summary>
        /// Maelstrom changes many figures at once. Tank counts and volume come from design flow,
        /// and freeboard is fixed at 2. Foundation, coating, aerator, stairs, catwalk and VFD costs
        /// become 0, and the tank cost becomes the Maelstrom total capital cost.
        /// </summary>
        public bool ShowMaelstromAerator
        {
            get
            {
                return _showMaelstromAerator;
            }
            set
            {
                ChangeAndNotify(ref _showMaelstromAerator, value, nameof(ShowMaelstromAerator), CalcPropertiesStringArray);
            }
        }
        private bool _showMaelstromAerator;

        /// <summary>
        /// The inverse of ShowMaelstromAerator, kept as its own flag. The reactor setter makes it
        /// true for the other four reactor types.
        /// </summary>
        public bool ShowNonMaelstromAerator
        {
            get
            {
                return _showNonMaelstromAerator;
            }
            set
            {
                ChangeAndNotify(ref _showNonMaelstromAerator, value, nameof(ShowNonMaelstromAerator), CalcPropertiesStringArray);
            }
        }
        private bool _showNonMaelstromAerator;

        // Plug Flow Radio Buttons
        public bool ShowCustomPlugFlowReactor
        {
            // The custom plug flow reactor uses the entered coefficient and horsepower, takes the
            // plug flow concentration path, and turns on the tank water depth field.
            get
            {
                return _showCustomPlugFlowReactor;
            }
            set
            {
                ChangeAndNotify(ref _showCustomPlugFlowReactor, value, nameof(ShowCustomPlugFlowReactor), CalcPropertiesStringArray);
            }
        }
        private bool _showCustomPlugFlowReactor;

        /// <summary>
        /// Read by CalcGasTransferCoefficient only when the custom plug flow reactor is chosen.
        /// </summary>
        public double PlugFlowGasTranferCoefficient
        {
            get
            {
                return _plugFlowGasTranferCoefficient;
            }
            set
            {
                ChangeAndNotify(ref _plugFlowGasTranferCoefficient, value, nameof(PlugFlowGasTranferCoefficient), CalcPropertiesStringArray);
            }
        }
        private double _plugFlowGasTranferCoefficient;

        /// <summary>
        /// The horsepower used for the custom plug flow reactor in the blower cost, the equipment
        /// cost, the VFD cost and the electric cost.
        /// </summary>
        public double PlugFlowHorsepowerOfAerator
        {
            get
            {
                return _plugFlowHorsepowerOfAerator;
            }
            set
            {
                ChangeAndNotify(ref _plugFlowHorsepowerOfAerator, value, nameof(PlugFlowHorsepowerOfAerator), CalcPropertiesStringArray);
            }
        }
        private double _plugFlowHorsepowerOfAerator;

        // Asked to show a Tank Water Depth field
        public bool CalcShowTankWaterDepth
        {
            get
            {
                // Recomputed from the flags on each read, so the depth field appears only for the
                // two custom reactors. A value stored through the setter is replaced on the next
                // read.
                _calcShowTankWaterDepth = false;
                if (ShowCustomContinuousStirredReactor == true || ShowCustomPlugFlowReactor == true)
                {
                    _calcShowTankWaterDepth = true;
                }

                return _calcShowTankWaterDepth;
            }
            set
            {
                ChangeAndNotify(ref _calcShowTankWaterDepth, value, nameof(CalcShowTankWaterDepth));
            }
        }
        private bool _calcShowTankWaterDepth;

        // Decarbonation Tank Material Dropdown Field

        // List of Decarbonation Tank Material
        public List<GeneralItem> DecarbonationTankMaterialList
        {
            get
            {
                return _decarbonationTankMaterialList;
            }
            set
            {
                ChangeAndNotify(ref _decarbonationTankMaterialList, value, nameof(DecarbonationTankMaterialList), CalcPropertiesStringArray);
            }
        }
        private List<GeneralItem> _decarbonationTankMaterialList;

        // Decarbonation Tank Material Selected Item
        public string SelectedDecarbonationTankMaterialName
        {
            get
            {
                return _selectedDecarbonationTankMaterialName;
            }
            set
            {
                // Setting the name alone changes no cost and rebuilds no rows;
                // SetDecarbonationTankMaterialConstants does that. Many getters compare this name
                // with the literal strings Concrete, Bolted Steel and Welded Steel, so the
                // spelling must match the dropdown items exactly.
                ChangeAndNotify(ref _selectedDecarbonationTankMaterialName, value, nameof(SelectedDecarbonationTankMaterialName), CalcPropertiesStringArray);
            }
        }
        private string _selectedDecarbonationTankMaterialName;

        // Set Decarbonation Tank Material Constants, straight down line all constants
        public void SetDecarbonationTankMaterialConstants(object DecarbonationTankMaterial)
        {
            // The command parameter must be a GeneralItem, or the cast throws
            // InvalidCastException. A null Name throws a NullReferenceException at ToString.
            GeneralItem item = (GeneralItem)DecarbonationTankMaterial;
            SelectedDecarbonationTankMaterialName = item.Name.ToString();

            // 2.5 is the foundation thickness for the two steel tanks, and the concrete branch
            // overrides it with 4. Before the material branch runs, the coating list is reset to
            // all four choices.
            FoundationThickness = 2.5;

            // Redo the Tank Protective Coating with all three options
            TankProtectiveCoatingList = new List<GeneralItem>
                {new GeneralItem {Name = "Epoxy", Value = 1},
                    new GeneralItem {Name = "Alkyd", Value = 2},
                    new GeneralItem {Name = "Zinc/Urethane", Value = 3},
                    new GeneralItem {Name = "None", Value = 4}};

            // Concrete
            if (SelectedDecarbonationTankMaterialName == "Concrete")
            {
                // Concrete narrows the coatings to Epoxy and None, selects Epoxy and shows its
                // cost field. UnitCostOfCostingMaterial is not assigned here.
                TankMaterialUnitCost = 0.525;
                FoundationThickness = 4;
                TankProtectiveCoatingList = new List<GeneralItem>
                    {new GeneralItem {Name = "Epoxy", Value = 1},
                    new GeneralItem {Name = "None", Value = 4}};
                SelectedTankProtectiveCoatingName = "Epoxy";
                ShowUnitCostOfCostingMaterial = true;
            }
            // Bolted Steel
            else if (SelectedDecarbonationTankMaterialName == "Bolted Steel")
            {
                // For steel the coating choice is left as it was, so a tank switched from concrete
                // keeps Epoxy. Example: Concrete to Bolted Steel gives a unit cost of 0.40, a
                // thickness of 2.5 and four coating options.
                TankMaterialUnitCost = 0.40;
            }
            // Welded Steel
            else if (SelectedDecarbonationTankMaterialName == "Welded Steel")
            {
                // A name that matches no branch leaves the unit cost as it was, with a thickness
                // of 2.5 and four coatings. In every case the recap rows are then rebuilt, unless
                // a file is being opened.
                TankMaterialUnitCost = 0.425;
            }

            // recap
            InitRecapMaterials(); 
        }

        // Unit Cost of Decarb Tank value, based on Decarbonation Tank Material
        public double TankMaterialUnitCost
        {
            get
            {
                return _tankMaterialUnitCost;
            }
            set
            {
                // Passed with the tank volume and the tank count to CalcDecarbonationTankCost.
                // Each material choice resets it, so an edited value is replaced when a material
                // is chosen again.
                ChangeAndNotify(ref _tankMaterialUnitCost, value, nameof(TankMaterialUnitCost), CalcPropertiesStringArray);
            }
        }
        private double _tankMaterialUnitCost;

        // FoundationThickness field
        public double FoundationThickness
        {
            get
            {
                return _foundationThickness;
            }
            set
            {
                // Mirrored by CalcFoundationThickness and used in the foundation volume. Material
                // choices reset it to 4 or 2.5.
                ChangeAndNotify(ref _foundationThickness, value, nameof(FoundationThickness), CalcPropertiesStringArray);
            }
        }
        private double _foundationThickness;

        // Tank Protective Coating Dropdown Field

        // List of Tank Protective Coating
        public List<GeneralItem> TankProtectiveCoatingList
        {
            get
            {
                return _tankProtectiveCoatingList;
            }
            set
            {
                ChangeAndNotify(ref _tankProtectiveCoatingList, value, nameof(TankProtectiveCoatingList), CalcPropertiesStringArray);
            }
        }
        private List<GeneralItem> _tankProtectiveCoatingList;

        // Tank Protective Coating Selected Item
        public string SelectedTankProtectiveCoatingName
        {
            get
            {
                return _selectedTankProtectiveCoatingName;
            }
            set
            {
                // The name None is tested in many places. It hides the coating cost field, leaves
                // out the coating recap row and makes its recap cost zero. It also switches the
                // tank recap to the non-protective life cycle.
                ChangeAndNotify(ref _selectedTankProtectiveCoatingName, value, nameof(SelectedTankProtectiveCoatingName), CalcPropertiesStringArray);
            }
        }
        private string _selectedTankProtectiveCoatingName;

        // Set Tank Protective Coating Constants, straight down the line. ALL constants
        public void SetTankProtectiveCoatingConstants(object TankProtectiveCoating)
        {
            // Same GeneralItem cast rule as the tank material command.
            GeneralItem item = (GeneralItem)TankProtectiveCoating;
            SelectedTankProtectiveCoatingName = item.Name.ToString();

            //by default the cost of costing material is shown
            ShowUnitCostOfCostingMaterial = true;

            // None -
            if (SelectedTankProtectiveCoatingName == "None")
            {
                UnitCostOfCostingMaterial = 0;
            }
            // Epoxy - default
            else if (SelectedTankProtectiveCoatingName == "Epoxy")
            {
                UnitCostOfCostingMaterial = 10.50; // sqft
            }

            // Alkyd and Zinc/Urethane costs only apply to steel tanks

            // Alkyd:
            else if (SelectedTankProtectiveCoatingName == "Alkyd")
            {
                // The Alkyd and Zinc/Urethane prices are set only for the two steel tanks. With
                // any other material, the earlier unit cost stays in place.
                if (SelectedDecarbonationTankMaterialName == "Bolted Steel" ||
                    SelectedDecarbonationTankMaterialName == "Welded Steel")
                {
                    UnitCostOfCostingMaterial = 9.75; // sqft
                }
            }
            // Zinc/Urethane:
            else if (SelectedTankProtectiveCoatingName == "Zinc/Urethane")
            {
                if (SelectedDecarbonationTankMaterialName == "Bolted Steel" ||
                    SelectedDecarbonationTankMaterialName == "Welded Steel")
                {
                    UnitCostOfCostingMaterial = 19.25; // sqft
                }
            }

            // This check runs after the chain above, so for None the cost field ends hidden. For
            // every other name the field stays shown from the reset at the top of the method.
            if (SelectedTankProtectiveCoatingName == "None")
            {
                UnitCostOfCostingMaterial = 0; // costing material is set to 0 when None is selected
                ShowUnitCostOfCostingMaterial = false; // hide costing materials
            }

            // recap
            InitRecapMaterials();
        }

        // ShowUnitCostOfCostingMaterial
        public bool ShowUnitCostOfCostingMaterial
        {
            get
            {
                return _showUnitCostOfCostingMaterial;
            }
            set
            {
                ChangeAndNotify(ref _showUnitCostOfCostingMaterial, value, nameof(ShowUnitCostOfCostingMaterial), CalcPropertiesStringArray);
            }
        }
        private bool _showUnitCostOfCostingMaterial;

        // UnitCostOfCostingMaterial field
        public double UnitCostOfCostingMaterial
        {
            get
            {
                return _unitCostOfCostingMaterial;
            }
            set
            {
                // Passed with the tank side length, the total height and the tank count to
                // CalcTankProtectiveCoatingCost.
                ChangeAndNotify(ref _unitCostOfCostingMaterial, value, nameof(UnitCostOfCostingMaterial), CalcPropertiesStringArray);
            }
        }
        private double _unitCostOfCostingMaterial;


        // Tank Water Depth Field
        public double TankWaterDepth
        {
            get
            {
                return _tankWaterDepth;
            }
            set
            {
                ChangeAndNotify(ref _tankWaterDepth, value, nameof(TankWaterDepth), CalcPropertiesStringArray);
            }
        }
        private double _tankWaterDepth;

        public double CalcTankWaterDepth
        {
            get
            {
                // For the three reactors without a depth field, depth is derived from design flow
                // on each read. For the two custom reactors, the getter returns the value last
                // stored in the backing field, either by the setter or by an earlier computed
                // read.
                if(CalcShowTankWaterDepth == false)
                {
                    _calcTankWaterDepth = DecarbonationCalculations.CalcTankWaterDepth(DesignFlow);
                }

                return _calcTankWaterDepth;
            }
            set
            {
                ChangeAndNotify(ref _calcTankWaterDepth, value, nameof(CalcTankWaterDepth), CalcPropertiesStringArray);
            }
        }
        private double _calcTankWaterDepth;

        // TankFreeboard Field
        public double TankFreeboard
        {
            get
            {
                return _tankFreeboard;
            }
            set
            {
                ChangeAndNotify(ref _tankFreeboard, value, nameof(TankFreeboard), CalcPropertiesStringArray);
            }
        }
        private double _tankFreeboard;

        public double CalcTankFreeboard
        {
            get
            {
                // Maelstrom uses a fixed freeboard of 2; the other reactors use the entered
                // TankFreeboard. The result feeds CalcTotalTankHeight.
                if (ShowMaelstromAerator == true)
                {
                    _calcTankFreeboard = 2;
                }
                else
                {
                    _calcTankFreeboard = TankFreeboard;
                }
                
                return _calcTankFreeboard;
            }
            set
            {
                ChangeAndNotify(ref _calcTankFreeboard, value, nameof(CalcTankFreeboard));
            }
        }
        private double _calcTankFreeboard;


        // Stair Section To Reach 12ft Field Yes or No
        public bool IsStairSectionToReach12ft
        {
            get
            {
                return _isStairSectionToReach12ft;
            }
            set
            {
                ChangeAndNotify(ref _isStairSectionToReach12ft, value, nameof(IsStairSectionToReach12ft), CalcPropertiesStringArray);
            }
        }
        private bool _isStairSectionToReach12ft;

        /// <summary>
        /// The stair amount reaches the cost figures only through CalcStairSectionToReach12ft,
        /// which passes it on only while the stair option is checked.
        /// </summary>
        public double StairSectionToReach12ft
        {
            get
            {
                return _stairSectionToReach12ft;
            }
            set
            {
                ChangeAndNotify(ref _stairSectionToReach12ft, value, nameof(StairSectionToReach12ft), CalcPropertiesStringArray);
            }
        }
        private double _stairSectionToReach12ft;

        public double CalcStairSectionToReach12ft
        {
            get
            {
                // Yes or no inputs follow one pattern: the amount passes through only when the box
                // is checked, and otherwise reads 0. Downstream costs therefore see 0 for every
                // unchecked item.
                if (IsStairSectionToReach12ft == true)
                {
                    return StairSectionToReach12ft;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcStairSectionToReach12ft, value, nameof(CalcStairSectionToReach12ft));
            }
        }
        private double _calcStairSectionToReach12ft;


        // HandRailing Field Yes or No
        public bool IsHandRailing
        {
            get
            {
                return _isHandRailing;
            }
            set
            {
                ChangeAndNotify(ref _isHandRailing, value, nameof(IsHandRailing), CalcPropertiesStringArray);
            }
        }
        private bool _isHandRailing;

        public double HandRailing
        {
            get
            {
                return _HandRailing;
            }
            set
            {
                ChangeAndNotify(ref _HandRailing, value, nameof(HandRailing), CalcPropertiesStringArray);
            }
        }
        private double _HandRailing;

        public double CalcHandRailing
        {
            get
            {
                // Handrailing feeds both the stairs cost and the catwalk cost, so unchecking it
                // lowers both figures.
                if (IsHandRailing == true)
                {
                    return HandRailing;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcHandRailing, value, nameof(CalcHandRailing));
            }
        }
        private double _calcHandRailing;


        // Six Ft Wide Catwalk Field Yes or No
        public bool IsSixftWideCatwalk
        {
            get
            {
                return _isSixftWideCatwalk;
            }
            set
            {
                ChangeAndNotify(ref _isSixftWideCatwalk, value, nameof(IsSixftWideCatwalk), CalcPropertiesStringArray);
            }
        }
        private bool _isSixftWideCatwalk;

        public double SixftWideCatwalk
        {
            get
            {
                return _SixftWideCatwalk;
            }
            set
            {
                ChangeAndNotify(ref _SixftWideCatwalk, value, nameof(SixftWideCatwalk), CalcPropertiesStringArray);
            }
        }
        private double _SixftWideCatwalk;

        public double CalcSixftWideCatwalk
        {
            get
            {
                // Used only by CalcCatwalkCost, together with the handrailing amount, the tank
                // side length and the tank count.
                if (IsSixftWideCatwalk == true)
                {
                    return SixftWideCatwalk;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcSixftWideCatwalk, value, nameof(CalcSixftWideCatwalk));
            }
        }
        private double _calcSixftWideCatwalk;


        // VariableFrequencyDrive Field Yes or No
        public bool IsVariableFrequencyDrive
        {
            get
            {
                return _isVariableFrequencyDrive;
            }
            set
            {
                ChangeAndNotify(ref _isVariableFrequencyDrive, value, nameof(IsVariableFrequencyDrive), CalcPropertiesStringArray);
            }
        }
        private bool _isVariableFrequencyDrive;

        public double VariableFrequencyDrive
        {
            get
            {
                return _VariableFrequencyDrive;
            }
            set
            {
                ChangeAndNotify(ref _VariableFrequencyDrive, value, nameof(VariableFrequencyDrive), CalcPropertiesStringArray);
            }
        }
        private double _VariableFrequencyDrive;

        public double CalcVariableFrequencyDrive
        {
            get
            {
                // Used by CalcVariableFrequencyBlowerCost together with the estimated aerator
                // horsepower and the tank count.
                if (IsVariableFrequencyDrive == true)
                {
                    return VariableFrequencyDrive;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcVariableFrequencyDrive, value, nameof(CalcVariableFrequencyDrive));
            }
        }
        private double _calcVariableFrequencyDrive;


        // ConcreteUnitCost field
        public double ConcreteUnitCost
        {
            get
            {
                return _concreteUnitCost;
            }
            set
            {
                // Passed with CalcFoundationVolume and the tank count to CalcFoundationCost. It
                // has no effect under Maelstrom, where the foundation cost is 0.
                ChangeAndNotify(ref _concreteUnitCost, value, nameof(ConcreteUnitCost), CalcPropertiesStringArray);
            }
        }
        private double _concreteUnitCost;

        // SiteSoilsLoadBearing
        // List of Site Soils Load Bearing options
        public List<GeneralItem> SiteSoilsLoadBearingList
        {
            get
            {
                return _SiteSoilsLoadBearingList;
            }
            set
            {
                ChangeAndNotify(ref _SiteSoilsLoadBearingList, value, nameof(SiteSoilsLoadBearingList), CalcPropertiesStringArray);
            }
        }
        private List<GeneralItem> _SiteSoilsLoadBearingList;

        // Site Soils Load Bearing Selected Item
        public string SelectedSiteSoilsLoadBearingName
        {
            get
            {
                return _selectedSiteSoilsLoadBearingName;
            }
            set
            {
                // Besides setting the multiplier through its command, the names Average and
                // Excellent make CalcFoundationArea2 reuse CalcFoundationArea1.
                ChangeAndNotify(ref _selectedSiteSoilsLoadBearingName, value, nameof(SelectedSiteSoilsLoadBearingName), CalcPropertiesStringArray);
            }
        }
        private string _selectedSiteSoilsLoadBearingName;

        // Set the Site Soils Load Bearing Constants, straight on down the line
        public void SetSiteSoilsLoadBearingConstants(object SiteSoilsLoadBearing)
        {
            // Maps the soil choice to a foundation area multiplier: Poor 1.5, Average 1.0,
            // Excellent 0.75. An unknown name leaves the multiplier unchanged. Unlike the other
            // two dropdown commands, this one does not rebuild the recap rows.
            GeneralItem item = (GeneralItem)SiteSoilsLoadBearing;
            SelectedSiteSoilsLoadBearingName = item.Name.ToString();

            // Poor
            if (SelectedSiteSoilsLoadBearingName == "Poor")
            {
                FoundationAreaMultiplier = 1.5;
            }
            // Average
            if (SelectedSiteSoilsLoadBearingName == "Average")
            {
                FoundationAreaMultiplier = 1.0;
            }
            // Excellent
            if (SelectedSiteSoilsLoadBearingName == "Excellent")
            {
                FoundationAreaMultiplier = 0.75;
            }
        }

        public double AeratorSystemOperationalTimeHrsPerDay
        {
            get
            {
                return _aeratorSystemOperationalTimeHrsPerDay;
            }
            set
            {
                // Hours per day feed the blower cost per day, the lime savings in tons per day and
                // the annual electric cost.
                ChangeAndNotify(ref _aeratorSystemOperationalTimeHrsPerDay, value, nameof(AeratorSystemOperationalTimeHrsPerDay), CalcPropertiesStringArray);
            }
        }
        private double _aeratorSystemOperationalTimeHrsPerDay;

        // FoundationAreaMultiplier field
        public double FoundationAreaMultiplier
        {
            get
            {
                return _foundationAreaMultiplier;
            }
            set
            {
                // Passed with the tank side length to the two foundation area calculations.
                ChangeAndNotify(ref _foundationAreaMultiplier, value, nameof(FoundationAreaMultiplier), CalcPropertiesStringArray);
            }
        }
        private double _foundationAreaMultiplier;

        public double AeratorSystemOperationalTimeDaysPerYear
        {
            get
            {
                return _aeratorSystemOperationalTimeDaysPerYear;
            }
            set
            {
                // Days per year turn the per-day savings and blower costs into yearly figures, and
                // also feed the annual electric cost.
                ChangeAndNotify(ref _aeratorSystemOperationalTimeDaysPerYear, value, nameof(AeratorSystemOperationalTimeDaysPerYear), CalcPropertiesStringArray);
            }
        }
        private double _aeratorSystemOperationalTimeDaysPerYear;

        // ElectricalUnitCost field
        public double ElectricalUnitCost
        {
            get
            {
                return _electricalUnitCost;
            }
            set
            {
                // The price per unit of energy passed to each blower cost call and to the annual
                // electric cost calls.
                ChangeAndNotify(ref _electricalUnitCost, value, nameof(ElectricalUnitCost), CalcPropertiesStringArray);
            }
        }
        private double _electricalUnitCost;

        // Hydrated Lime Cost Saving Assessment TRUE or FALSE
        public bool IsHydratedLimeCostSavingAssessment
        {
            get
            {
                return _isHydratedLimeCostSavingAssessment;
            }
            set
            {
                // When this assessment is off, the treatment pH, lime unit cost, purity and lime
                // cost savings Calc values all read 0. CalcCaOH2SavingsTonsPerDay still runs,
                // because it reads CaOH2Purity directly.
                ChangeAndNotify(ref _isHydratedLimeCostSavingAssessment, value, nameof(IsHydratedLimeCostSavingAssessment), CalcPropertiesStringArray);
            }
        }
        private bool _isHydratedLimeCostSavingAssessment;

        // TreatmentpH field
        public double TreatmentpH
        {
            get
            {
                return _treatmentpH;
            }
            set
            {
                // Besides user entry, the RawpH setter can raise this value for raw pH above 8.49.
                ChangeAndNotify(ref _treatmentpH, value, nameof(TreatmentpH), CalcPropertiesStringArray);
            }
        }
        private double _treatmentpH;

        // TreatmentpH field +0.01 when the raw pH is higher
        // TreatmentpH should be equal to or greater than raw pH
        public double CalcTreatmentpHMin
        {
            get
            {
                // Example: a raw pH of 7.2 gives a minimum of 7.21.
                return RawpH + 0.01;
            }
            set
            {
                ChangeAndNotify(ref _calctreatmentpHMin, value, nameof(CalcTreatmentpHMin));
            }
        }
        private double _calctreatmentpHMin;

        // TreatmentpH field
        public double CalcTreatmentpH
        {
            get
            {
                // With the assessment off this returns 0, and every Treatment and Treatment_2
                // figure is then computed at pH 0.
                if (IsHydratedLimeCostSavingAssessment == true)
                {
                    return TreatmentpH;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcTreatmentpH, value, nameof(CalcTreatmentpH));
            }
        }
        private double _calcTreatmentpH;

        // TreatmentpH Hint Field
        public string CalctreatmentpHString
        {
            get
            {
                // Rebuilt on each read. The ##.## format drops trailing zeros and a leading zero,
                // so 7.20 shows as 7.2 and 0.01 as .01. Example: a raw pH of 6.5 gives "min =
                // 6.51, max = 14".
                _calctreatmentpHString = String.Format("min = {0}, max = 14", CalcTreatmentpHMin.ToString("##.##"));

                return _calctreatmentpHString;
            }
            set
            {
                ChangeAndNotify(ref _calctreatmentpHString, value, nameof(CalctreatmentpHString));
            }
        }
        private string _calctreatmentpHString;

        // CaOH2UnitCost field
        public double CaOH2UnitCost
        {
            get
            {
                return _caOH2UnitCost;
            }
            set
            {
                ChangeAndNotify(ref _caOH2UnitCost, value, nameof(CaOH2UnitCost), CalcPropertiesStringArray);
            }
        }
        private double _caOH2UnitCost;

        public double CalcCaOH2UnitCost
        {
            get
            {
                // Reports the lime price only while the assessment is on.
                // CalcCaOH2SavingsCostPerDay reads CaOH2UnitCost directly behind its own check.
                if (IsHydratedLimeCostSavingAssessment == true)
                {
                    return CaOH2UnitCost;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcCaOH2UnitCost, value, nameof(CalcCaOH2UnitCost));
            }
        }
        private double _calcCaOH2UnitCost;


        // CaOH2Purity Field
        public double CaOH2Purity
        {
            get
            {
                return _caOH2Purity;
            }
            set
            {
                ChangeAndNotify(ref _caOH2Purity, value, nameof(CaOH2Purity), CalcPropertiesStringArray);
            }
        }
        private double _caOH2Purity;

        public double CalcCaOH2Purity
        {
            get
            {
                // Reports the purity only while the assessment is on. The tonnage figure takes
                // CaOH2Purity directly.
                if (IsHydratedLimeCostSavingAssessment == true)
                {
                    return CaOH2Purity;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcCaOH2Purity, value, nameof(CalcCaOH2Purity));
            }
        }
        private double _calcCaOH2Purity;


        // Other Capital Items Fields
        public string OtherCapitalItemDescription1
        {
            // The other capital items are five fixed slots, each with a description, a double
            // quantity and a decimal unit cost. Each quantity and cost pair is combined by
            // SharedCalculations.CalculateItemCost.
            get
            {
                return _OtherCapitalItemDescription1;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemDescription1, value, nameof(OtherCapitalItemDescription1), CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription1;

        public double OtherCapitalItemQuantity1
        {
            get
            {
                return _OtherCapitalItemQuantity1;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemQuantity1, value, nameof(OtherCapitalItemQuantity1), CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity1;

        public decimal OtherCapitalItemUnitCost1
        {
            get
            {
                return _OtherCapitalItemUnitCost1;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemUnitCost1, value, nameof(OtherCapitalItemUnitCost1), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost1;

        public string OtherCapitalItemDescription2
        {
            get
            {
                return _OtherCapitalItemDescription2;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemDescription2, value, nameof(OtherCapitalItemDescription2), CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription2;

        public double OtherCapitalItemQuantity2
        {
            get
            {
                return _OtherCapitalItemQuantity2;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemQuantity2, value, nameof(OtherCapitalItemQuantity2), CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity2;

        public decimal OtherCapitalItemUnitCost2
        {
            get
            {
                return _OtherCapitalItemUnitCost2;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemUnitCost2, value, nameof(OtherCapitalItemUnitCost2), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost2;

        public string OtherCapitalItemDescription3
        {
            get
            {
                return _OtherCapitalItemDescription3;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemDescription3, value, nameof(OtherCapitalItemDescription3), CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription3;

        public double OtherCapitalItemQuantity3
        {
            get
            {
                return _OtherCapitalItemQuantity3;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemQuantity3, value, nameof(OtherCapitalItemQuantity3), CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity3;

        public decimal OtherCapitalItemUnitCost3
        {
            get
            {
                return _OtherCapitalItemUnitCost3;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemUnitCost3, value, nameof(OtherCapitalItemUnitCost3), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost3;

        public string OtherCapitalItemDescription4
        {
            get
            {
                return _OtherCapitalItemDescription4;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemDescription4, value, nameof(OtherCapitalItemDescription4), CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription4;

        public double OtherCapitalItemQuantity4
        {
            get
            {
                return _OtherCapitalItemQuantity4;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemQuantity4, value, nameof(OtherCapitalItemQuantity4), CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity4;

        public decimal OtherCapitalItemUnitCost4
        {
            get
            {
                return _OtherCapitalItemUnitCost4;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemUnitCost4, value, nameof(OtherCapitalItemUnitCost4), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost4;

        public string OtherCapitalItemDescription5
        {
            get
            {
                return _OtherCapitalItemDescription5;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemDescription5, value, nameof(OtherCapitalItemDescription5), CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription5;

        public double OtherCapitalItemQuantity5
        {
            get
            {
                return _OtherCapitalItemQuantity5;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemQuantity5, value, nameof(OtherCapitalItemQuantity5), CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity5;

        public decimal OtherCapitalItemUnitCost5
        {
            get
            {
                return _OtherCapitalItemUnitCost5;
            }
            set
            {
                ChangeAndNotify(ref _OtherCapitalItemUnitCost5, value, nameof(OtherCapitalItemUnitCost5), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost5;

        public decimal CalcOtherCapitalItemsCost
        {
            get
            {
                // Combines the five slot costs through SharedCalculations.CalcOtherItemsCost. The
                // result enters CalcCapitalSubTotal, and under Maelstrom it is also passed into
                // CalcTotalCapitalCostMaelstrom.
                return SharedCalculations.CalcOtherItemsCost( CalcOtherCapitalItem1Cost, CalcOtherCapitalItem2Cost, 
                    CalcOtherCapitalItem3Cost, CalcOtherCapitalItem4Cost, CalcOtherCapitalItem5Cost );
            }
            set
            {
                ChangeAndNotify(ref _calcOtherCapitalItemsCost, value, nameof(CalcOtherCapitalItemsCost));
            }
        }
        private decimal _calcOtherCapitalItemsCost;

        public decimal CalcOtherCapitalItem1Cost
        {
            get
            {
                // Each slot cost is recomputed from its quantity and unit cost on every read.
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity1, OtherCapitalItemUnitCost1);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherCapitalItem1Cost, value, nameof(CalcOtherCapitalItem1Cost));
            }
        }
        private decimal _calcOtherCapitalItem1Cost;

        public decimal CalcOtherCapitalItem2Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity2, OtherCapitalItemUnitCost2);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherCapitalItem2Cost, value, nameof(CalcOtherCapitalItem2Cost));
            }
        }
        private decimal _calcOtherCapitalItem2Cost;

        public decimal CalcOtherCapitalItem3Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity3, OtherCapitalItemUnitCost3);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherCapitalItem3Cost, value, nameof(CalcOtherCapitalItem3Cost));
            }
        }
        private decimal _calcOtherCapitalItem3Cost;

        public decimal CalcOtherCapitalItem4Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity4, OtherCapitalItemUnitCost4);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherCapitalItem4Cost, value, nameof(CalcOtherCapitalItem4Cost));
            }
        }
        private decimal _calcOtherCapitalItem4Cost;

        public decimal CalcOtherCapitalItem5Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity5, OtherCapitalItemUnitCost5);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherCapitalItem5Cost, value, nameof(CalcOtherCapitalItem5Cost));
            }
        }
        private decimal _calcOtherCapitalItem5Cost;


        // OtherAnnualItem Fields

        public string OtherAnnualItemDescription1
        {
            // Same five-slot layout as the capital items. These costs are summed into
            // CalcOtherAnnualItemsCost and then into CalcAnnualCost.
            get
            {
                return _OtherAnnualItemDescription1;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemDescription1, value, nameof(OtherAnnualItemDescription1), CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription1;

        public double OtherAnnualItemQuantity1
        {
            get
            {
                return _OtherAnnualItemQuantity1;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemQuantity1, value, nameof(OtherAnnualItemQuantity1), CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity1;

        public decimal OtherAnnualItemUnitCost1
        {
            get
            {
                return _OtherAnnualItemUnitCost1;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemUnitCost1, value, nameof(OtherAnnualItemUnitCost1), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost1;

        public string OtherAnnualItemDescription2
        {
            get
            {
                return _OtherAnnualItemDescription2;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemDescription2, value, nameof(OtherAnnualItemDescription2), CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription2;

        public double OtherAnnualItemQuantity2
        {
            get
            {
                return _OtherAnnualItemQuantity2;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemQuantity2, value, nameof(OtherAnnualItemQuantity2), CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity2;

        public decimal OtherAnnualItemUnitCost2
        {
            get
            {
                return _OtherAnnualItemUnitCost2;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemUnitCost2, value, nameof(OtherAnnualItemUnitCost2), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost2;

        public string OtherAnnualItemDescription3
        {
            get
            {
                return _OtherAnnualItemDescription3;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemDescription3, value, nameof(OtherAnnualItemDescription3), CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription3;

        public double OtherAnnualItemQuantity3
        {
            get
            {
                return _OtherAnnualItemQuantity3;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemQuantity3, value, nameof(OtherAnnualItemQuantity3), CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity3;

        public decimal OtherAnnualItemUnitCost3
        {
            get
            {
                return _OtherAnnualItemUnitCost3;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemUnitCost3, value, nameof(OtherAnnualItemUnitCost3), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost3;

        public string OtherAnnualItemDescription4
        {
            get
            {
                return _OtherAnnualItemDescription4;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemDescription4, value, nameof(OtherAnnualItemDescription4), CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription4;

        public double OtherAnnualItemQuantity4
        {
            get
            {
                return _OtherAnnualItemQuantity4;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemQuantity4, value, nameof(OtherAnnualItemQuantity4), CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity4;

        public decimal OtherAnnualItemUnitCost4
        {
            get
            {
                return _OtherAnnualItemUnitCost4;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemUnitCost4, value, nameof(OtherAnnualItemUnitCost4), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost4;

        public string OtherAnnualItemDescription5
        {
            get
            {
                return _OtherAnnualItemDescription5;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemDescription5, value, nameof(OtherAnnualItemDescription5), CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription5;

        public double OtherAnnualItemQuantity5
        {
            get
            {
                return _OtherAnnualItemQuantity5;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemQuantity5, value, nameof(OtherAnnualItemQuantity5), CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity5;

        public decimal OtherAnnualItemUnitCost5
        {
            get
            {
                return _OtherAnnualItemUnitCost5;
            }
            set
            {
                ChangeAndNotify(ref _OtherAnnualItemUnitCost5, value, nameof(OtherAnnualItemUnitCost5), CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost5;

        // CalcRetentionTime Field
        public double CalcRetentionTime
        {
            get
            {
                // Maelstrom derives retention time from its total tank volume and design flow; the
                // other reactors use RetentionTime as entered. The result feeds the water volume
                // and both final H2CO3 paths.
                if (ShowMaelstromAerator == true)
                {
                    _calcRetentionTime = DecarbonationCalculations.CalcMaelstromRetentionTime( CalcTotalWaterVolumeMaelstrom, DesignFlow );
                }
                else
                {
                    _calcRetentionTime = RetentionTime;
                }

                return _calcRetentionTime;
            }
            set
            {
                ChangeAndNotify(ref _calcRetentionTime, value, nameof(CalcRetentionTime));
            }
        }
        private double _calcRetentionTime;

        // CalcTotalWaterVolumeMaelstrom Field
        public double CalcTotalWaterVolumeMaelstrom
        {
            get
            {
                // Zeroed first, so a read outside Maelstrom gives 0. Under Maelstrom, the five
                // tank counts are passed to
                // DecarbonationCalculations.CalcTotalWaterVolumeMaelstrom.
                _calcTotalWaterVolumeMaelstrom = 0;
                if(ShowMaelstromAerator == true)
                { 
                    _calcTotalWaterVolumeMaelstrom = DecarbonationCalculations.CalcTotalWaterVolumeMaelstrom(CalcNumOf300GalTank, 
                        CalcNumOf600GalTank, CalcNumOf1200GalTank, CalcNumOf1200To1850GalTank, CalcNumOf1850GalTank);
                }

                return _calcTotalWaterVolumeMaelstrom;
            }
            set
            {
                ChangeAndNotify(ref _calcTotalWaterVolumeMaelstrom, value, nameof(CalcTotalWaterVolumeMaelstrom));
            }
        }
        private double _calcTotalWaterVolumeMaelstrom;

        // CalcNumOf300GalTank Field
        public double CalcNumOf300GalTank
        {
            get
            {
                // Each of the five tank counts is 0 outside Maelstrom and otherwise derived from
                // DesignFlow alone. A change in flow therefore moves all five counts together.
                _calcNumOf300GalTank = 0;
                if (ShowMaelstromAerator == true)
                {
                    _calcNumOf300GalTank = DecarbonationCalculations.CalcNumOf300GalTank(DesignFlow);
                }

                return _calcNumOf300GalTank;
            }
            set
            {
                ChangeAndNotify(ref _calcNumOf300GalTank, value, nameof(CalcNumOf300GalTank));
            }
        }
        private double _calcNumOf300GalTank;

        // CalcNumOf600GalTank Field
        public double CalcNumOf600GalTank
        {
            get
            {
                _calcNumOf600GalTank = 0;
                if (ShowMaelstromAerator == true)
                {
                    _calcNumOf600GalTank = DecarbonationCalculations.CalcNumOf600GalTank(DesignFlow);
                }

                return _calcNumOf600GalTank;
            }
            set
            {
                ChangeAndNotify(ref _calcNumOf600GalTank, value, nameof(CalcNumOf600GalTank));
            }
        }
        private double _calcNumOf600GalTank;

        // CalcNumOf1200GalTank Field
        public double CalcNumOf1200GalTank
        {
            get
            {
                _calcNumOf1200GalTank = 0;
                if (ShowMaelstromAerator == true)
                {
                    _calcNumOf1200GalTank = DecarbonationCalculations.CalcNumOf1200GalTank(DesignFlow);
                }

                return _calcNumOf1200GalTank;
            }
            set
            {
                ChangeAndNotify(ref _calcNumOf1200GalTank, value, nameof(CalcNumOf1200GalTank));
            }
        }
        private double _calcNumOf1200GalTank;

        // CalcNumOf1200To1850GalTank Field
        public double CalcNumOf1200To1850GalTank
        {
            get
            {
                _calcNumOf1200To1850GalTank = 0;
                if (ShowMaelstromAerator == true)
                {
                    _calcNumOf1200To1850GalTank = DecarbonationCalculations.CalcNumOf1200To1850GalTank(DesignFlow);
                }

                return _calcNumOf1200To1850GalTank;
            }
            set
            {
                ChangeAndNotify(ref _calcNumOf1200To1850GalTank, value, nameof(CalcNumOf1200To1850GalTank));
            }
        }
        private double _calcNumOf1200To1850GalTank;

        // CalcNumOf1850GalTank Field
        public double CalcNumOf1850GalTank
        {
            get
            {
                _calcNumOf1850GalTank = 0;
                if (ShowMaelstromAerator == true)
                {
                    _calcNumOf1850GalTank = DecarbonationCalculations.CalcNumOf1850GalTank(DesignFlow);
                }

                return _calcNumOf1850GalTank;
            }
            set
            {
                ChangeAndNotify(ref _calcNumOf1850GalTank, value, nameof(CalcNumOf1850GalTank));
            }
        }
        private double _calcNumOf1850GalTank;

        // CalcTotalNumOf1850GalTank Field
        public double CalcTotalNumOf1850GalTank
        {
            get
            {
                // Adds the 1200-to-1850 count and the 1850 count. Example: 1 and 2 give 3. Outside
                // Maelstrom both are 0.
                return ( CalcNumOf1200To1850GalTank + CalcNumOf1850GalTank );
            }
            set
            {
                ChangeAndNotify(ref _calcTotalNumOf1850GalTank, value, nameof(CalcTotalNumOf1850GalTank));
            }
        }
        private double _calcTotalNumOf1850GalTank;

        // AtmOfH2CO3 field
        public double AtmOfH2CO3
        {
            get
            {
                return _atmOfH2CO3;
            }
            set
            {
                // Used only on the plug flow path of the final H2CO3 concentration.
                ChangeAndNotify(ref _atmOfH2CO3, value, nameof(AtmOfH2CO3), CalcPropertiesStringArray);
            }
        }
        private double _atmOfH2CO3;

        // CalcGasTransferCoefficient field from each FlowReactorOptionsProperty
        public double CalcGasTransferCoefficient
        {
            get
            {
                // The surface, fine bubble and Maelstrom reactors use fixed coefficients, and the
                // two custom reactors use the entered values. If no flag is set the cached value
                // is returned, but once the reactor option has been assigned exactly one flag is
                // set.
                if (ShowSurfaceAerator == true) { _calcGasTransferCoefficient = 0.00067; }
                else if (ShowCustomContinuousStirredReactor == true) { _calcGasTransferCoefficient = GasTranferCoefficient; }
                else if (ShowFineBubbleDiffuserAerator == true) { _calcGasTransferCoefficient = 0.00116; }
                else if (ShowMaelstromAerator == true) { _calcGasTransferCoefficient = 0.031953738; }
                else if (ShowCustomPlugFlowReactor == true) { _calcGasTransferCoefficient = PlugFlowGasTranferCoefficient; }

                return _calcGasTransferCoefficient;
            }
            set
            {
                ChangeAndNotify(ref _calcGasTransferCoefficient, value, nameof(CalcGasTransferCoefficient));
            }
        }
        private double _calcGasTransferCoefficient;

        // CalcLogK1 Field NO INPUT
        public double CalcLogK1
        {
            get
            {
                // Recomputed from temperature on each read. CalcLogK2 and CalcCO2Sat follow the
                // same pattern.
                return DecarbonationCalculations.CalcLogK1(Temperature);
            }
            set
            {
                ChangeAndNotify(ref _calcLogK1, value, nameof(CalcLogK1));
            }
        }
        private double _calcLogK1;

        // CalcLogK2 Field NO INPUT
        public double CalcLogK2
        {
            get
            {
                return DecarbonationCalculations.CalcLogK2(Temperature);
            }
            set
            {
                ChangeAndNotify(ref _calcLogK2, value, nameof(CalcLogK2));
            }
        }
        private double _calcLogK2;

        // CalcHCO3 Field
        public double CalcHCO3
        {
            get
            {
                // In alkalinity mode HCO3 comes from Alkalinity, and the initial H2CO3 is derived
                // from it. In total inorganic carbon mode the order is reversed. In each mode only
                // one of the two getters reads the other. Making both read each other in the same
                // mode would recurse until the stack overflows.
                if (ShowAlkalinity == true)
                {
                    return DecarbonationCalculations.CalcHCO3(Alkalinity);
                }
                else
                {
                    return DecarbonationCalculations.CalcHCO3_TIC(CalcInitialH2CO3Concentration, CalcLogK1, RawpH);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcHCO3, value, nameof(CalcHCO3));
            }
        }
        private double _calcHCO3;

        // CalCH2CO3 Field 
        public double CalcInitialH2CO3Concentration
        {
            get
            {
                if (ShowAlkalinity == true)
                {
                    // In total inorganic carbon mode the H2CO3 value comes from
                    // TotalInorganicCarbon, LogK1, raw pH and LogK2, without reading CalcHCO3.
                    return DecarbonationCalculations.CalcInitialH2CO3Concentration(RawpH, CalcHCO3, CalcLogK1);
                }
                else
                {
                    return DecarbonationCalculations.CalcH2CO3_TIC(TotalInorganicCarbon, CalcLogK1, RawpH, CalcLogK2);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcInitialH2CO3Concentration, value, nameof(CalcInitialH2CO3Concentration));
            }
        }
        private double _calcInitialH2CO3Concentration;

        // CalcCO2Sat Field
        public double CalcCO2Sat
        {
            get
            {
                return DecarbonationCalculations.CalcCO2Sat(Temperature);
            }
            set
            {
                ChangeAndNotify(ref _calcCO2Sat, value, nameof(CalcCO2Sat));
            }
        }
        private double _calcCO2Sat;

        // CalcFinalH2CO3ConcentrationCSTR Field
        public double CalcFinalH2CO3ConcentrationCSTR
        {
            get
            {
                // The stirred-tank path serves the surface aerator and the custom stirred reactor.
                // The other reactors get 0 here and use the plug flow figure instead.
                if(ShowSurfaceAerator == true || ShowCustomContinuousStirredReactor == true)
                {
                    _calcFinalH2CO3ConcentrationCSTR = DecarbonationCalculations.CalcFinalH2CO3ConcentrationCSTR(CalcInitialH2CO3Concentration, 
                        CalcGasTransferCoefficient, CalcCO2Sat, CalcRetentionTime);
                }
                else
                {
                    _calcFinalH2CO3ConcentrationCSTR = 0;
                }

                return _calcFinalH2CO3ConcentrationCSTR;
            }
            set
            {
                ChangeAndNotify(ref _calcFinalH2CO3ConcentrationCSTR, value, nameof(CalcFinalH2CO3ConcentrationCSTR));
            }
        }
        private double _calcFinalH2CO3ConcentrationCSTR;

        // CalcFinalH2CO3ConcentrationPlugFlow Field
        public double CalcFinalH2CO3ConcentrationPlugFlow
        {
            get
            {
                // The plug flow path serves the fine bubble, Maelstrom and custom plug flow
                // reactors. It takes AtmOfH2CO3 where the stirred path takes CalcCO2Sat.
                if (ShowFineBubbleDiffuserAerator == true || ShowMaelstromAerator == true || ShowCustomPlugFlowReactor == true)
                {
                    _calcFinalH2CO3ConcentrationPlugFlow = DecarbonationCalculations.CalcFinalH2CO3ConcentrationPlugFlow(AtmOfH2CO3, CalcGasTransferCoefficient, 
                        CalcRetentionTime, CalcInitialH2CO3Concentration);
                }
                else
                {
                    _calcFinalH2CO3ConcentrationPlugFlow = 0;
                }

                return _calcFinalH2CO3ConcentrationPlugFlow;
            }
            set
            {
                ChangeAndNotify(ref _calcFinalH2CO3ConcentrationPlugFlow, value, nameof(CalcFinalH2CO3ConcentrationPlugFlow));
            }
        }
        private double _calcFinalH2CO3ConcentrationPlugFlow;

        // CalcFinalH2CO3Concentration Field
        public double CalcFinalH2CO3Concentration
        {
            get
            {
                // Both ifs are checked, but because the reactor flags are exclusive, at most one
                // assigns. With no flag set, the cached value from an earlier read is returned.
                if (ShowSurfaceAerator == true || ShowCustomContinuousStirredReactor == true)
                {
                    _calcFinalH2CO3Concentration = CalcFinalH2CO3ConcentrationCSTR;
                }
                if (ShowFineBubbleDiffuserAerator == true || ShowMaelstromAerator == true || ShowCustomPlugFlowReactor == true)
                {
                    _calcFinalH2CO3Concentration = CalcFinalH2CO3ConcentrationPlugFlow;
                }

                return _calcFinalH2CO3Concentration;
            }
            set
            {
                ChangeAndNotify(ref _calcFinalH2CO3Concentration, value, nameof(CalcFinalH2CO3Concentration));
            }
        }
        private double _calcFinalH2CO3Concentration;

        // CalcPostDecarbonationCO2Concentration Field
        public double CalcPostDecarbonationCO2Concentration
        {
            get
            {
                return DecarbonationCalculations.CalcFinalCO2Concentration(CalcFinalH2CO3Concentration);
            }
            set
            {
                ChangeAndNotify(ref _calcPostDecarbonationCO2Concentration, value, nameof(CalcPostDecarbonationCO2Concentration));
            }
        }
        private double _calcPostDecarbonationCO2Concentration;

        // CalcPercentCO2Removed Field
        public double CalcPercentCO2Removed
        {
            get
            {
                // The removal percentage is derived from the initial and final H2CO3
                // concentrations, so it changes with either the water chemistry or the reactor
                // choice.
                return DecarbonationCalculations.CalcPercentCO2Removed(CalcInitialH2CO3Concentration, CalcFinalH2CO3Concentration);
            }
            set
            {
                ChangeAndNotify(ref _calcPercentCO2Removed, value, nameof(CalcPercentCO2Removed));
            }
        }
        private double _calcPercentCO2Removed;

        // CalcCO3 Field
        public double CalcCO3
        {
            get
            {
                // Carbonate at the raw pH. CalcCO3_2 repeats the same call at the predicted pH
                // after decarbonation.
                return DecarbonationCalculations.CalcCO3(CalcLogK2, CalcHCO3, RawpH);
            }
            set
            {
                ChangeAndNotify(ref _calcCO3, value, nameof(CalcCO3));
            }
        }
        private double _calcCO3;

        // CalcCO3_2 Field
        public double CalcCO3_2
        {
            get
            {
                // Reads CalcPredictedpHAfterDecarb, which depends on the final H2CO3, HCO3 and
                // LogK1 but not on CO3, so there is no loop.
                return DecarbonationCalculations.CalcCO3(CalcLogK2, CalcHCO3, CalcPredictedpHAfterDecarb);
            }
            set
            {
                ChangeAndNotify(ref _calcCO3_2, value, nameof(CalcCO3_2));
            }
        }
        private double _calcCO3_2;

        // CalcInitialTIC Field
        public double CalcInitialTIC
        {
            get
            {
                // Initial TIC combines HCO3, the initial H2CO3 and CO3. CalcFinalTIC swaps in the
                // final H2CO3 but keeps the raw pH CO3.
                return DecarbonationCalculations.CalcInitialTIC(CalcHCO3, CalcInitialH2CO3Concentration, CalcCO3);
            }
            set
            {
                ChangeAndNotify(ref _calcInitialTIC, value, nameof(CalcInitialTIC));
            }
        }
        private double _calcInitialTIC;

        // CalcInitialConcentrationOfCO2
        public double CalcInitialConcentrationOfCO2
        {
            get
            {
                return DecarbonationCalculations.CalcInitialConcentrationOfCO2(CalcInitialH2CO3Concentration);
            }
            set
            {
                ChangeAndNotify(ref _calcInitialConcentrationOfCO2, value, nameof(CalcInitialConcentrationOfCO2));
            }
        }
        private double _calcInitialConcentrationOfCO2;

        // CalcRawAlkalinity
        public double CalcRawAlkalinity
        {
            get
            {
                return DecarbonationCalculations.CalcRawAlkalinity(CalcHCO3, CalcCO3);
            }
            set
            {
                ChangeAndNotify(ref _calcRawAlkalinity, value, nameof(CalcRawAlkalinity));
            }
        }
        private double _calcRawAlkalinity;

        // CalcPredictedpHAfterDecarb
        public double CalcPredictedpHAfterDecarb
        {
            get
            {
                // The predicted pH is derived from the final H2CO3 concentration, the initial HCO3
                // and LogK1.
                return DecarbonationCalculations.CalcPredictedpHAfterDecarb(CalcFinalH2CO3Concentration, CalcHCO3, CalcLogK1);
            }
            set
            {
                ChangeAndNotify(ref _calcPredictedpHAfterDecarb, value, nameof(CalcPredictedpHAfterDecarb));
            }
        }
        private double _calcPredictedpHAfterDecarb;

        // CalcFinalTIC
        public double CalcFinalTIC
        {
            get
            {
                return DecarbonationCalculations.CalcFinalTIC(CalcFinalH2CO3Concentration, CalcHCO3, CalcCO3);
            }
            set
            {
                ChangeAndNotify(ref _calcFinalTIC, value, nameof(CalcFinalTIC));
            }
        }
        private double _calcFinalTIC;

        // CalcFinalConcentrationOfCO2
        public double CalcFinalConcentrationOfCO2
        {
            get
            {
                return DecarbonationCalculations.CalcFinalConcentrationOfCO2(CalcFinalH2CO3Concentration);
            }
            set
            {
                ChangeAndNotify(ref _calcFinalConcentrationOfCO2, value, nameof(CalcFinalConcentrationOfCO2));
            }
        }
        private double _calcFinalConcentrationOfCO2;

        // CalcH2CO3Treatment Field
        public double CalcH2CO3Treatment
        {
            get
            {
                // The unsuffixed treatment chain starts from the raw water's H2CO3 and CO3. The _2
                // chain starts from the final H2CO3 and CO3_2. Both chains use CalcTreatmentpH.
                return DecarbonationCalculations.CalcH2CO3Treatment(CalcInitialH2CO3Concentration, CalcHCO3, CalcCO3, CalcLogK1, CalcLogK2, CalcTreatmentpH);
            }
            set
            {
                ChangeAndNotify(ref _calcH2CO3Treatment, value, nameof(CalcH2CO3Treatment));
            }
        }
        private double _calcH2CO3Treatment;

        // CalcH2CO3Treatment_2 Field
        public double CalcH2CO3Treatment_2
        {
            get
            {
                // In the _2 chain HCO3 is the same CalcHCO3 as in the first chain; only the H2CO3
                // and CO3 inputs change.
                return DecarbonationCalculations.CalcH2CO3Treatment(CalcFinalH2CO3Concentration, CalcHCO3, CalcCO3_2, CalcLogK1, CalcLogK2, CalcTreatmentpH);
            }
            set
            {
                ChangeAndNotify(ref _calcH2CO3Treatment_2, value, nameof(CalcH2CO3Treatment_2));
            }
        }
        private double _calcH2CO3Treatment_2;

        // CalcHCO3Treatment Field
        public double CalcHCO3Treatment
        {
            get
            {
                return DecarbonationCalculations.CalcHCO3Treatment(CalcH2CO3Treatment, CalcLogK1, CalcTreatmentpH);
            }
            set
            {
                ChangeAndNotify(ref _calcHCO3Treatment, value, nameof(CalcHCO3Treatment));
            }
        }
        private double _calcHCO3Treatment;

        // CalcHCO3Treatment_2 Field
        public double CalcHCO3Treatment_2
        {
            get
            {
                return DecarbonationCalculations.CalcHCO3Treatment(CalcH2CO3Treatment_2, CalcLogK1, CalcTreatmentpH);
            }
            set
            {
                ChangeAndNotify(ref _calcHCO3Treatment_2, value, nameof(CalcHCO3Treatment_2));
            }
        }
        private double _calcHCO3Treatment_2;

        // CalcCO3Treatment Field
        public double CalcCO3Treatment
        {
            get
            {
                return DecarbonationCalculations.CalcCO3Treatment(CalcHCO3Treatment, CalcLogK2, CalcTreatmentpH);
            }
            set
            {
                ChangeAndNotify(ref _calcCO3Treatment, value, nameof(CalcCO3Treatment));
            }
        }
        private double _calcCO3Treatment;

        // CalcCO3Treatment_2 Field
        public double CalcCO3Treatment_2
        {
            get
            {
                return DecarbonationCalculations.CalcCO3Treatment(CalcHCO3Treatment_2, CalcLogK2, CalcTreatmentpH);
            }
            set
            {
                ChangeAndNotify(ref _calcCO3Treatment_2, value, nameof(CalcCO3Treatment_2));
            }
        }
        private double _calcCO3Treatment_2;

        // CalcHCO3Acidity Field
        public double CalcHCO3Acidity
        {
            get
            {
                // Compares the treated HCO3 with the raw HCO3. The _2 variant compares its own
                // treated value against the same raw HCO3.
                return DecarbonationCalculations.CalcHCO3Acidity(CalcHCO3Treatment, CalcHCO3);
            }
            set
            {
                ChangeAndNotify(ref _calcHCO3Acidity, value, nameof(CalcHCO3Acidity));
            }
        }
        private double _calcHCO3Acidity;

        // CalcHCO3Acidity_2 Field
        public double CalcHCO3Acidity_2
        {
            get
            {
                return DecarbonationCalculations.CalcHCO3Acidity(CalcHCO3Treatment_2, CalcHCO3);
            }
            set
            {
                ChangeAndNotify(ref _calcHCO3Acidity_2, value, nameof(CalcHCO3Acidity_2));
            }
        }
        private double _calcHCO3Acidity_2;

        // CalcCO3Acidity Field
        public double CalcCO3Acidity
        {
            get
            {
                return DecarbonationCalculations.CalcCO3Acidity(CalcCO3Treatment, CalcCO3);
            }
            set
            {
                ChangeAndNotify(ref _calcCO3Acidity, value, nameof(CalcCO3Acidity));
            }
        }
        private double _calcCO3Acidity;

        // CalcCO3Acidity_2 Field
        public double CalcCO3Acidity_2
        {
            get
            {
                // The _2 carbonate acidity compares against CO3_2 rather than the raw pH CO3.
                return DecarbonationCalculations.CalcCO3Acidity(CalcCO3Treatment_2, CalcCO3_2);
            }
            set
            {
                ChangeAndNotify(ref _calcCO3Acidity_2, value, nameof(CalcCO3Acidity_2));
            }
        }
        private double _calcCO3Acidity_2;

        // CalcCO2Acidityreleased Field
        public double CalcCO2AcidityReleased
        {
            get
            {
                // Combines the HCO3 and CO3 acidity for the raw water chain; the _2 property does
                // the same for the decarbonated chain.
                return DecarbonationCalculations.CalcCO2AcidityReleased(CalcHCO3Acidity, CalcCO3Acidity);
            }
            set
            {
                ChangeAndNotify(ref _calcCO2AcidityReleased, value, nameof(CalcCO2AcidityReleased));
            }
        }
        private double _calcCO2AcidityReleased;

        // CalcCO2Acidityreleased_2 Field
        public double CalcCO2AcidityReleased_2
        {
            get
            {
                return DecarbonationCalculations.CalcCO2AcidityReleased(CalcHCO3Acidity_2, CalcCO3Acidity_2);
            }
            set
            {
                ChangeAndNotify(ref _calcCO2AcidityReleased_2, value, nameof(CalcCO2AcidityReleased_2));
            }
        }
        private double _calcCO2AcidityReleased_2;

        // CalcCO2Acidityoutgassed Field
        public double CalcCO2AcidityOutgassed
        {
            get
            {
                // The outgassed acidity combines the released figures from the raw chain and the
                // decarbonated chain. It is the chemistry input to the lime tonnage.
                return DecarbonationCalculations.CalcCO2AcidityOutgassed(CalcCO2AcidityReleased, CalcCO2AcidityReleased_2);
            }
            set
            {
                ChangeAndNotify(ref _calcCO2AcidityOutgassed, value, nameof(CalcCO2AcidityOutgassed));
            }
        }
        private double _calcCO2AcidityOutgassed;

        public double CalcCaOH2SavingsTonsPerDay
        {
            get
            {
                // Takes CaOH2Purity directly, not the gated CalcCaOH2Purity, so the tonnage is
                // computed whether or not the assessment is on.
                return DecarbonationCalculations.CalcCaOH2SavingsTonsPerDay(CalcCO2AcidityOutgassed, CaOH2Purity, DesignFlow, AeratorSystemOperationalTimeHrsPerDay);
            }
            set
            {
                ChangeAndNotify(ref _calcCaOH2SavingsTonsPerDay, value, nameof(CalcCaOH2SavingsTonsPerDay));
            }
        }
        private double _calcCaOH2SavingsTonsPerDay;

        public double CalcCaOH2SavingsTonsPerYear
        {
            get
            {
                // Turns the daily tonnage into a yearly figure using the days of operation per
                // year.
                return DecarbonationCalculations.CalcCaOH2SavingsTonsPerYear(CalcCaOH2SavingsTonsPerDay, AeratorSystemOperationalTimeDaysPerYear);
            }
            set
            {
                ChangeAndNotify(ref _calcCaOH2SavingsTonsPerYear, value, nameof(CalcCaOH2SavingsTonsPerYear));
            }
        }
        private double _calcCaOH2SavingsTonsPerYear;

        public double CalcCaOH2SavingsCostPerDay
        {
            get
            {
                // Condition: IsHydratedLimeCostSavingAssessment == true, then calculate
                if (IsHydratedLimeCostSavingAssessment == true)
                {
                    // Gated by the assessment flag. The daily cost is derived from the daily
                    // tonnage and the raw lime unit cost.
                    return DecarbonationCalculations.CalcCaOH2SavingsCostPerDay(CalcCaOH2SavingsTonsPerDay, CaOH2UnitCost);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcCaOH2SavingsCostPerDay, value, nameof(CalcCaOH2SavingsCostPerDay));
            }
        }
        private double _calcCaOH2SavingsCostPerDay;

        public double CalcCaOH2SavingsCostPerYear
        {
            get
            {
                // Condition: IsHydratedLimeCostSavingAssessment == true, then calculate
                if (IsHydratedLimeCostSavingAssessment == true)
                {
                    // The yearly cost is built from the daily cost, not from the yearly tonnage.
                    return DecarbonationCalculations.CalcCaOH2SavingsCostPerYear(CalcCaOH2SavingsCostPerDay, AeratorSystemOperationalTimeDaysPerYear);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcCaOH2SavingsCostPerYear, value, nameof(CalcCaOH2SavingsCostPerYear));
            }
        }
        private double _calcCaOH2SavingsCostPerYear;

        public double CalcWaterVolumeInCubicFeet
        {
            get
            {
                // Water volume is derived from retention time and design flow. It is the base for
                // tank area, the non-Maelstrom total water volume, and the surface and fine bubble
                // horsepower estimates.
                return DecarbonationCalculations.CalcWaterVolumeInCubicFeet(CalcRetentionTime, DesignFlow);
            }
            set
            {
                ChangeAndNotify(ref _calcWaterVolumeInCubicFeet, value, nameof(CalcWaterVolumeInCubicFeet));
            }
        }
        private double _calcWaterVolumeInCubicFeet;

        public double CalcSAEstimatedBlowerHP
        {
            get
            {
                // Horsepower estimate used for the surface aerator in blower cost, equipment cost
                // and electric cost.
                return DecarbonationCalculations.CalcSAEstimatedBlowerHP(CalcWaterVolumeInCubicFeet);
            }
            set
            {
                ChangeAndNotify(ref _calcSAEstimatedBlowerHP, value, nameof(CalcSAEstimatedBlowerHP));
            }
        }
        private double _calcSAEstimatedBlowerHP;

        public double CalcFBDEstimatedBlowerHP
        {
            get
            {
                // Horsepower estimate used for the fine bubble diffuser in the same three cost
                // figures.
                return DecarbonationCalculations.CalcFBDEstimatedBlowerHP(CalcWaterVolumeInCubicFeet);
            }
            set
            {
                ChangeAndNotify(ref _calcFBDEstimatedBlowerHP, value, nameof(CalcFBDEstimatedBlowerHP));
            }
        }
        private double _calcFBDEstimatedBlowerHP;

        // CalcCostToOperateDecarbonationBlowerPerDay
        public double CalcCostToOperateDecarbonationBlowerPerDay
        {
            get
            {
                // Each reactor has its own horsepower source. Surface and fine bubble use
                // estimates, and the two custom reactors use entered values. Maelstrom uses a
                // routine that takes DesignFlow instead of a horsepower. With no flag set, the
                // cached value is returned.
                if ( ShowSurfaceAerator == true )
                {
                    _calcCostToOperateDecarbonationBlowerPerDay = DecarbonationCalculations.CalcBlowerCost(CalcSAEstimatedBlowerHP, AeratorSystemOperationalTimeHrsPerDay, ElectricalUnitCost);
                }
                else if (ShowCustomContinuousStirredReactor == true)
                {
                    _calcCostToOperateDecarbonationBlowerPerDay = DecarbonationCalculations.CalcBlowerCost(HorsepowerOfAerator, AeratorSystemOperationalTimeHrsPerDay, ElectricalUnitCost);
                }
                else if (ShowFineBubbleDiffuserAerator == true)
                {
                    _calcCostToOperateDecarbonationBlowerPerDay = DecarbonationCalculations.CalcBlowerCost(CalcFBDEstimatedBlowerHP, AeratorSystemOperationalTimeHrsPerDay, ElectricalUnitCost);
                }
                else if ( ShowMaelstromAerator == true)
                {
                    _calcCostToOperateDecarbonationBlowerPerDay = DecarbonationCalculations.CalcBlowerCostForMaelstromPerDay(DesignFlow, AeratorSystemOperationalTimeHrsPerDay, ElectricalUnitCost);
                }
                else if (ShowCustomPlugFlowReactor == true)
                {
                    _calcCostToOperateDecarbonationBlowerPerDay = DecarbonationCalculations.CalcBlowerCost(PlugFlowHorsepowerOfAerator, AeratorSystemOperationalTimeHrsPerDay, ElectricalUnitCost);
                }

                return _calcCostToOperateDecarbonationBlowerPerDay;
            }
            set
            {
                ChangeAndNotify(ref _calcCostToOperateDecarbonationBlowerPerDay, value, nameof(CalcCostToOperateDecarbonationBlowerPerDay));
            }
        }
        private double _calcCostToOperateDecarbonationBlowerPerDay;

        public double CalcBlowerCostPerYear
        {
            get
            {
                // The yearly blower cost is the daily blower cost carried over the days of
                // operation per year.
                return DecarbonationCalculations.CalcBlowerCostPerYear(CalcCostToOperateDecarbonationBlowerPerDay, AeratorSystemOperationalTimeDaysPerYear);
            }
            set
            {
                ChangeAndNotify(ref _calcBlowerCostPerYear, value, nameof(CalcBlowerCostPerYear));
            }
        }
        private double _calcBlowerCostPerYear;

        // CalcNetSavingsPerDay
        public double CalcNetSavingsPerDay
        {
            get
            {
                // Combines the gated lime savings per day with the blower cost per day. With the
                // assessment off, the lime side is 0.
                return DecarbonationCalculations.CalcNetSavingsPerDay(CalcCaOH2SavingsCostPerDay, CalcCostToOperateDecarbonationBlowerPerDay);
            }
            set
            {
                ChangeAndNotify(ref _calcNetSavingsPerDay, value, nameof(CalcNetSavingsPerDay));
            }
        }
        private double _calcNetSavingsPerDay;

        // CalcNetSavingsPerYear
        public double CalcNetSavingsPerYear
        {
            get
            {
                // The yearly figure combines the gated yearly lime savings with the yearly blower
                // cost.
                return DecarbonationCalculations.CalcNetSavingsPerYear(CalcCaOH2SavingsCostPerYear, CalcBlowerCostPerYear);
            }
            set
            {
                ChangeAndNotify(ref _calcNetSavingsPerYear, value, nameof(CalcNetSavingsPerYear));
            }
        }
        private double _calcNetSavingsPerYear;

        // CalcTotalTankHeight
        public double CalcTotalTankHeight
        {
            get
            {
                // Height is derived from depth and freeboard. It feeds the tank volume, the
                // coating cost and the stairs cost.
                return DecarbonationCalculations.CalcTotalTankHeight(CalcTankWaterDepth, CalcTankFreeboard);
            }
            set
            {
                ChangeAndNotify(ref _calcTotalTankHeight, value, nameof(CalcTotalTankHeight));
            }
        }
        private double _calcTotalTankHeight;

        // CalcTankArea
        public double CalcTankArea
        {
            get
            {
                // Area is derived from the water volume and the depth; the side length and then
                // the foundation areas build on it.
                return DecarbonationCalculations.CalcTankArea(CalcWaterVolumeInCubicFeet, CalcTankWaterDepth);
            }
            set
            {
                ChangeAndNotify(ref _calcTankArea, value, nameof(CalcTankArea));
            }
        }
        private double _calcTankArea;

        // CalcTotalWaterVolume
        public double CalcTotalWaterVolume
        {
            get
            {
                // Maelstrom reports its tank-count volume. The other reactors pass
                // CalcWaterVolumeInCubicFeet through
                // DecarbonationCalculations.CalcTotalWaterVolume.
                if (ShowMaelstromAerator == true)
                {
                    return CalcTotalWaterVolumeMaelstrom;
                }
                else
                {
                    return DecarbonationCalculations.CalcTotalWaterVolume(CalcWaterVolumeInCubicFeet);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcTotalWaterVolume, value, nameof(CalcTotalWaterVolume));
            }
        }
        private double _calcTotalWaterVolume;

        // CalcTotalTankVolume
        public double CalcTotalTankVolume
        {
            get
            {
                // Tank volume comes from area and total height, and sets the tank cost outside
                // Maelstrom.
                return DecarbonationCalculations.CalcTotalTankVolume(CalcTankArea, CalcTotalTankHeight);
            }
            set
            {
                ChangeAndNotify(ref _calcTotalTankVolume, value, nameof(CalcTotalTankVolume));
            }
        }
        private double _calcTotalTankVolume;

        // CalcTankSideLength
        public double CalcTankSideLength
        {
            get
            {
                // The side length feeds the foundation areas, the coating cost and the catwalk
                // cost.
                return DecarbonationCalculations.CalcTankSideLength(CalcTankArea);
            }
            set
            {
                ChangeAndNotify(ref _calcTankSideLength, value, nameof(CalcTankSideLength));
            }
        }
        private double _calcTankSideLength;

        // CalcFoundationArea1
        public double CalcFoundationArea1
        {
            get
            {
                // The first foundation area is derived from the side length and the soil
                // multiplier.
                return DecarbonationCalculations.CalcFoundationArea1(CalcTankSideLength, FoundationAreaMultiplier);
            }
            set
            {
                ChangeAndNotify(ref _calcFoundationArea1, value, nameof(CalcFoundationArea1));
            }
        }
        private double _calcFoundationArea1;

        // CalcFoundationArea2
        public double CalcFoundationArea2
        {
            get
            {
                // Average and Excellent reuse CalcFoundationArea1. Poor, and any other name, call
                // CalcFoundationArea with the same two inputs.
                if (SelectedSiteSoilsLoadBearingName == "Average" || SelectedSiteSoilsLoadBearingName == "Excellent")
                {
                    return CalcFoundationArea1;
                }
                else
                {
                    return DecarbonationCalculations.CalcFoundationArea(CalcTankSideLength, FoundationAreaMultiplier);
                }
                
            }
            set
            {
                ChangeAndNotify(ref _calcFoundationArea2, value, nameof(CalcFoundationArea2));
            }
        }
        private double _calcFoundationArea2;

        // CalcFoundationThickness
        public double CalcFoundationThickness
        {
            get
            {
                // Mirrors FoundationThickness on each read.
                return FoundationThickness;
            }
            set
            {
                ChangeAndNotify(ref _calcFoundationThickness, value, nameof(CalcFoundationThickness));
            }
        }
        private double _calcFoundationThickness;

        // CalcFoundationVolume
        public double CalcFoundationVolume
        {
            get
            {
                // Maelstrom has no foundation volume. CalcFoundationCost checks Maelstrom on its
                // own as well.
                if (ShowMaelstromAerator == true)
                {
                    return 0;
                }
                else
                {
                    return DecarbonationCalculations.CalcFoundationVolume(CalcFoundationArea2, CalcFoundationThickness);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcFoundationVolume, value, nameof(CalcFoundationVolume));
            }
        }
        private double _calcFoundationVolume;

        // CalcEstimatedAeratorHorsepower
        public double CalcEstimatedAeratorHorsepower
        {
            get
            {
                // Follows the same reactor-to-horsepower choice as the blower cost per day, except
                // that Maelstrom uses a total blower horsepower derived from design flow. The
                // result feeds equipment, VFD and electric cost.
                if (ShowSurfaceAerator == true)
                {
                    _calcEstimatedAeratorHorsepower = CalcSAEstimatedBlowerHP;
                }
                else if (ShowCustomContinuousStirredReactor == true)
                {
                    _calcEstimatedAeratorHorsepower = HorsepowerOfAerator;
                }
                else if (ShowFineBubbleDiffuserAerator == true)
                {
                    _calcEstimatedAeratorHorsepower = CalcFBDEstimatedBlowerHP;
                }
                else if (ShowMaelstromAerator == true)
                {
                    _calcEstimatedAeratorHorsepower = DecarbonationCalculations.CalcTotalBlowerHPMaelstrom(DesignFlow);
                }
                else if (ShowCustomPlugFlowReactor == true)
                {
                    _calcEstimatedAeratorHorsepower = PlugFlowHorsepowerOfAerator;
                }

                return _calcEstimatedAeratorHorsepower;
            }
            set
            {
                ChangeAndNotify(ref _calcEstimatedAeratorHorsepower, value, nameof(CalcEstimatedAeratorHorsepower));
            }
        }
        private double _calcEstimatedAeratorHorsepower;

        public double CalcTotalAirFlowCFMMaelstrom
        {
            get
            {
                // Outside Maelstrom every tank count is 0, so this is computed from five zeros and
                // is only read under Maelstrom.
                return DecarbonationCalculations.CalcTotalAirFlowCFMMaelstrom(CalcNumOf300GalTank, CalcNumOf600GalTank, CalcNumOf1200GalTank, CalcNumOf1200To1850GalTank, CalcNumOf1850GalTank);
            }
            set
            {
                ChangeAndNotify(ref _calcTotalAirFlowCFMMaelstrom, value, nameof(CalcTotalAirFlowCFMMaelstrom));
            }
        }
        private double _calcTotalAirFlowCFMMaelstrom;

        // CalcEstimatedAirFlow
        public double CalcEstimatedAirFlow
        {
            get
            {
                // Surface aerators need no air flow, and Maelstrom uses its tank-count air flow.
                // The other three reactors, both custom ones included, use FBDAirToWaterRatio with
                // design flow.
                if (ShowSurfaceAerator == true)
                {
                    return 0;
                }
                else if (ShowMaelstromAerator == true)
                {
                    return CalcTotalAirFlowCFMMaelstrom;
                }
                else
                {
                    return DecarbonationCalculations.CalcEstimatedAirFlow(FBDAirToWaterRatio, DesignFlow);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcEstimatedAirFlow, value, nameof(CalcEstimatedAirFlow));
            }
        }
        private double _calcEstimatedAirFlow;

        // FBDAirToWaterRatio field
        public double FBDAirToWaterRatio
        {
            get
            {
                return _FBDAirToWaterRatio;
            }
            set
            {
                // Despite its name, this ratio is also used for the two custom reactors; see
                // CalcEstimatedAirFlow.
                ChangeAndNotify(ref _FBDAirToWaterRatio, value, nameof(FBDAirToWaterRatio), CalcPropertiesStringArray);
            }
        }
        private double _FBDAirToWaterRatio;

        // CalcTotalNumOfTanks
        public double CalcTotalNumOfTanks
        {
            get
            {
                // Non-Maelstrom designs count as a single tank, so every per-tank cost call below
                // receives a count of 1.
                if (ShowMaelstromAerator == true)
                {
                    return DecarbonationCalculations.CalcTotalNumOfTanks(CalcNumOf300GalTank, CalcNumOf600GalTank, CalcNumOf1200GalTank, CalcNumOf1200To1850GalTank, CalcNumOf1850GalTank);
                }
                else
                {
                    return 1;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcTotalNumOfTanks, value, nameof(CalcTotalNumOfTanks));
            }
        }
        private double _calcTotalNumOfTanks;

        // CalcFoundationCost
        public double CalcFoundationCost
        {
            get
            {
                // Under Maelstrom the foundation cost is 0. Otherwise it is derived from the
                // foundation volume, the concrete unit cost and the tank count.
                if (ShowMaelstromAerator == true)
                {
                    return 0;
                }
                else
                {
                    return DecarbonationCalculations.CalcFoundationCost(CalcFoundationVolume, ConcreteUnitCost, CalcTotalNumOfTanks);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcFoundationCost, value, nameof(CalcFoundationCost));
            }
        }
        private double _calcFoundationCost;

        // CalcDecarbonationTankCost
        public double CalcDecarbonationTankCost
        {
            get
            {
                // Under Maelstrom the tank cost is the whole Maelstrom capital total. The
                // Maelstrom recap rows and the concrete tank recap use this figure as their base.
                if (ShowMaelstromAerator == true)
                {
                    return CalcTotalCapitalCostMaelstrom;
                }
                else
                {
                    return DecarbonationCalculations.CalcDecarbonationTankCost(CalcTotalTankVolume, TankMaterialUnitCost, CalcTotalNumOfTanks);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcDecarbonationTankCost, value, nameof(CalcDecarbonationTankCost));
            }
        }
        private double _calcDecarbonationTankCost;

        // CalcTankProtectiveCoatingCost
        public double CalcTankProtectiveCoatingCost
        {
            get
            {
                // Under Maelstrom the coating cost is 0. Otherwise it comes from the side length,
                // the height, the coating unit cost and the tank count; it is 0 for None when that
                // unit cost is 0.
                if (ShowMaelstromAerator == true)
                {
                    return 0;
                }
                else
                {
                    return DecarbonationCalculations.CalcTankProtectiveCoatingCost(CalcTankSideLength, CalcTotalTankHeight, UnitCostOfCostingMaterial, CalcTotalNumOfTanks);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcTankProtectiveCoatingCost, value, nameof(CalcTankProtectiveCoatingCost));
            }
        }
        private double _calcTankProtectiveCoatingCost;

        // CalcAeratorAndSupportEquipmentCost
        public double CalcAeratorAndSupportEquipmentCost
        {
            get
            {
                // Under Maelstrom the equipment cost is 0. Otherwise it is derived from the
                // estimated aerator horsepower and the tank count.
                if (ShowMaelstromAerator == true)
                {
                    return 0;
                }
                else
                {
                    return DecarbonationCalculations.CalcAeratorAndSupportEquipmentCost(CalcEstimatedAeratorHorsepower, CalcTotalNumOfTanks);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcAeratorAndSupportEquipmentCost, value, nameof(CalcAeratorAndSupportEquipmentCost));
            }
        }
        private double _calcAeratorAndSupportEquipmentCost;

        // CalcStairsAndHandrailCost
        public double CalcStairsAndHandrailCost
        {
            get
            {
                // Stairs need both a non-Maelstrom reactor and the stair option. Handrailing
                // enters as CalcHandRailing, which is 0 when unchecked.
                if (ShowMaelstromAerator == true)
                {
                    return 0;
                }
                else if (IsStairSectionToReach12ft == true)
                {
                    return DecarbonationCalculations.CalcStairsAndHandrailCost(CalcStairSectionToReach12ft, CalcHandRailing, CalcTotalTankHeight, CalcTotalNumOfTanks);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcStairsAndHandrailCost, value, nameof(CalcStairsAndHandrailCost));
            }
        }
        private double _calcStairsAndHandrailCost;

        // CalcCatwalkCost
        public double CalcCatwalkCost
        {
            get
            {
                // A catwalk needs a non-Maelstrom reactor and the catwalk option. The side length
                // and handrailing enter the cost.
                if (ShowMaelstromAerator == true)
                {
                    return 0;
                }
                else if (IsSixftWideCatwalk == true)
                {
                    return DecarbonationCalculations.CalcCatwalkCost(CalcSixftWideCatwalk, CalcHandRailing, CalcTankSideLength, CalcTotalNumOfTanks);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcCatwalkCost, value, nameof(CalcCatwalkCost));
            }
        }
        private double _calcCatwalkCost;

        // CalcVariableFrequencyBlowerCost
        public double CalcVariableFrequencyBlowerCost
        {
            get
            {
                // A VFD needs a non-Maelstrom reactor and the VFD option, and is priced from the
                // estimated aerator horsepower.
                if (ShowMaelstromAerator == true)
                {
                    return 0;
                }
                else if (IsVariableFrequencyDrive == true)
                {
                    return DecarbonationCalculations.CalcVariableFrequencyBlowerCost(CalcEstimatedAeratorHorsepower, CalcVariableFrequencyDrive, CalcTotalNumOfTanks);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcVariableFrequencyBlowerCost, value, nameof(CalcVariableFrequencyBlowerCost));
            }
        }
        private double _calcVariableFrequencyBlowerCost;

        public double CalcTotalCapitalCostMaelstrom
        {
            get
            {
                // Five tank counts and four per-size tank prices go in, together with the other
                // capital items converted to double and the blower total. Outside Maelstrom the
                // figure is 0.
                if (ShowMaelstromAerator == true)
                {
                    return DecarbonationCalculations.CalcTotalCapitalCostMaelstrom((double)CalcOtherCapitalItemsCost, CalcNumOf300GalTank, CalcNumOf600GalTank, CalcNumOf1200GalTank, CalcNumOf1200To1850GalTank, CalcNumOf1850GalTank,
                        Maelstrom300gpmTankCapitalCost, Maelstrom600gpmTankCapitalCost, Maelstrom1200gpmTankCapitalCost, Maelstrom1850gpmTankCapitalCost, CalcTotalMaelstormBlowerlCost);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcTotalCapitalCostMaelstrom, value, nameof(CalcTotalCapitalCostMaelstrom));
            }
        }
        private double _calcTotalCapitalCostMaelstrom;

        public decimal CalcTotalMaelstormBlowerlCost
        {
            get
            {
                // Under Maelstrom, the four blower prices are combined into one decimal; otherwise
                // the result is zero. It feeds the Maelstrom capital total, the blower recap
                // figure and the blower row's default cost.
                if (ShowMaelstromAerator == true)
                {
                    return DecarbonationCalculations.CalcTotalMaelstormBlowerlCost(Blower300gpmTankCapitalCost, Blower600gpmTankCapitalCost,
                        Blower1200gpmTankCapitalCost, Blower1850gpmTankCapitalCost);
                }
                else
                {
                    return decimal.Zero;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcTotalMaelstormBlowerlCost, value, nameof(CalcTotalMaelstormBlowerlCost));
            }
        }
        private decimal _calcTotalMaelstormBlowerlCost;

        // CalcCapitalSubTotal
        public decimal CalcCapitalSubTotal
        {
            get
            {
                // The seven double costs are summed and cast to decimal, and then the decimal
                // other items are added. The explicit cast throws OverflowException if the sum is
                // NaN, infinite or beyond the decimal range. Example: foundation 1000, tank 5000,
                // coating 2000, aerator 3000, the other three 0 and other items 500 give 11500.
                return (decimal)(CalcFoundationCost + CalcDecarbonationTankCost + CalcTankProtectiveCoatingCost
                    + CalcAeratorAndSupportEquipmentCost + CalcStairsAndHandrailCost + CalcCatwalkCost
                    + CalcVariableFrequencyBlowerCost) + CalcOtherCapitalItemsCost;
            }
            set
            {
                ChangeAndNotify(ref _calcCapitalSubTotal, value, nameof(CalcCapitalSubTotal));
            }
        }
        private decimal _calcCapitalSubTotal;

        // Radio Buttons 3 System Installation
        public enum RadioButtonsSystemInstallationOptionsEnum
        {
            OptionCostMultiplier = 0,
            OptionUserSpecified
        }
        /// <summary>
        /// The install choice selects between the multiplier figure and the user-specified amount
        /// in CalcSystemInstallCost. Under Maelstrom neither is used.
        /// </summary>
        public RadioButtonsSystemInstallationOptionsEnum SystemInstallCostOptionsProperty
        {
            get
            {
                return _systemInstallCostOptionsProperty;
            }
            set
            {
                ChangeAndNotify(ref _systemInstallCostOptionsProperty, value, nameof(SystemInstallCostOptionsProperty), CalcPropertiesStringArray);
            }
        }
        private RadioButtonsSystemInstallationOptionsEnum _systemInstallCostOptionsProperty;

        // SystemInstallCostMultiplier field
        public decimal SystemInstallCostMultiplier
        {
            get
            {
                return _systemInstallCostMultiplier;
            }
            set
            {
                ChangeAndNotify(ref _systemInstallCostMultiplier, value, nameof(SystemInstallCostMultiplier), CalcPropertiesStringArray);
            }
        }
        private decimal _systemInstallCostMultiplier;

        // CalcSystemInstallCostMultiplier Field
        public decimal CalcSystemInstallCostMultiplier
        {
            get
            {
                // The multiplier install cost is computed by PolymerCalculations from the
                // multiplier and the capital subtotal.
                return PolymerCalculations.CalcTotalSystemInstallationCost(SystemInstallCostMultiplier,
                    CalcCapitalSubTotal);
            }
            set
            {
                ChangeAndNotify(ref _calcSystemInstallCostMultiplier, value, nameof(CalcSystemInstallCostMultiplier));
            }
        }
        private decimal _calcSystemInstallCostMultiplier;

        // SystemInstallCostUserSpecified Field
        public decimal SystemInstallCostUserSpecified
        {
            get
            {
                return _systemInstallCostUserSpecified;
            }
            set
            {
                ChangeAndNotify(ref _systemInstallCostUserSpecified, value, nameof(SystemInstallCostUserSpecified), CalcPropertiesStringArray);
            }
        }
        private decimal _systemInstallCostUserSpecified;

        // CalcSystemInstallCost Field
        public decimal CalcSystemInstallCost
        {
            get
            {
                // A value outside the two defined options falls to default and returns the install
                // cost from the previous read.
                switch (SystemInstallCostOptionsProperty)
                {
                    case RadioButtonsSystemInstallationOptionsEnum.OptionCostMultiplier:
                        _calcSystemInstallCost = CalcSystemInstallCostMultiplier;
                        break;
                    case RadioButtonsSystemInstallationOptionsEnum.OptionUserSpecified:
                        _calcSystemInstallCost = SystemInstallCostUserSpecified;
                        break;
                    default:
                        break;
                }

                return _calcSystemInstallCost;
            }
            set
            {
                ChangeAndNotify(ref _calcSystemInstallCost, value, nameof(CalcSystemInstallCost));
            }
        }
        private decimal _calcSystemInstallCost;

        // CalcCapitalCostTotal Field
        public decimal CalcCapitalCostTotal
        {
            get
            {
                // Maelstrom takes its own capital total and skips both the subtotal and the
                // install cost. The other reactors add the install cost to the subtotal.
                if (ShowMaelstromAerator == true)
                {
                    _calcCapitalCostTotal = (decimal)CalcTotalCapitalCostMaelstrom;
                }
                else
                {
                    _calcCapitalCostTotal = CalcCapitalSubTotal + CalcSystemInstallCost;
                }

                // capital cost data for shared data
                CapitalCostData = _calcCapitalCostTotal;

                // The assignment above copies the total into CapitalCostData on every read, so
                // CapitalCostData is current only once this getter has run.
                return _calcCapitalCostTotal;
            }
            set
            {
                ChangeAndNotify(ref _calcCapitalCostTotal, value, nameof(CalcCapitalCostTotal));
            }
        }
        private decimal _calcCapitalCostTotal;

        /// <summary>
        /// Written as a side effect of reading CalcCapitalCostTotal. Reading
        /// CalcAnnualCostOperationAndMaintanenceMultiplier also reads that total, so it refreshes
        /// this value too.
        /// </summary>
        public decimal CapitalCostData
        {
            get
            {
                return _capitalCostData;
            }
            set
            {
                ChangeAndNotify(ref _capitalCostData, value, nameof(CapitalCostData));
            }
        }
        private decimal _capitalCostData;

        // Radio Buttons 4 Annual Cost Electric
        public enum RadioButtonsAnnualCostElectricOptionsEnum
        {
            OptionAnnualCostElectricEstimate = 0,
            OptionAnnualCostElectricUserSpecified
        }
        /// <summary>
        /// The electric choice selects between the horsepower-based estimate and the user-specified
        /// amount in CalcAnnualCostElectric.
        /// </summary>
        public RadioButtonsAnnualCostElectricOptionsEnum AnnualCostElectricOptionsProperty
        {
            get
            {
                return _annualCostElectricOptionsProperty;
            }
            set
            {
                ChangeAndNotify(ref _annualCostElectricOptionsProperty, value, nameof(AnnualCostElectricOptionsProperty), CalcPropertiesStringArray);
            }
        }
        private RadioButtonsAnnualCostElectricOptionsEnum _annualCostElectricOptionsProperty;

        // CalcAnnualElectricCostEstimated
        public double CalcAnnualCostElectricEstimated
        {
            get
            {
                // Maelstrom and the other reactors use different routines. The non-Maelstrom one
                // also takes the tank count, which is 1.
                if (ShowMaelstromAerator == true)
                {
                    return DecarbonationCalculations.CalcAnnualElectricCostMaelstrom(CalcEstimatedAeratorHorsepower,
                        AeratorSystemOperationalTimeHrsPerDay, AeratorSystemOperationalTimeDaysPerYear, ElectricalUnitCost);
                }
                else
                {
                    return DecarbonationCalculations.CalcAnnualElectricCostNonMaelstrom(CalcEstimatedAeratorHorsepower,
                        CalcTotalNumOfTanks, AeratorSystemOperationalTimeHrsPerDay, AeratorSystemOperationalTimeDaysPerYear, ElectricalUnitCost);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcAnnualCostElectricEstimated, value, nameof(CalcAnnualCostElectricEstimated));
            }
        }
        private double _calcAnnualCostElectricEstimated;

        // AnnualElectricCostUserSpecified Field
        public decimal AnnualCostElectricUserSpecified
        {
            get
            {
                return _annualCostElectricUserSpecified;
            }
            set
            {
                ChangeAndNotify(ref _annualCostElectricUserSpecified, value, nameof(AnnualCostElectricUserSpecified), CalcPropertiesStringArray);
            }
        }
        private decimal _annualCostElectricUserSpecified;

        // CalcAnnualCostElectric Field
        public decimal CalcAnnualCostElectric
        {
            get
            {
                // The estimate is cast from double to decimal, which throws OverflowException for
                // NaN or infinity. An undefined option keeps the value from the previous read.
                switch (AnnualCostElectricOptionsProperty)
                {
                    case RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate:
                        _calcAnnualCostElectric = (decimal)CalcAnnualCostElectricEstimated;
                        break;

                    case RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricUserSpecified:
                        _calcAnnualCostElectric = AnnualCostElectricUserSpecified;
                        break;

                    default:
                        break;
                }

                return _calcAnnualCostElectric;
            }
            set
            {
                ChangeAndNotify(ref _calcAnnualCostElectric, value, nameof(CalcAnnualCostElectric));
            }
        }
        private decimal _calcAnnualCostElectric;


        // CalcOtherAnnualItemsCost
        public decimal CalcOtherAnnualItemsCost
        {
            get
            {
                // Combines the five annual slot costs through
                // SharedCalculations.CalcOtherItemsCost.
                return SharedCalculations.CalcOtherItemsCost(CalcOtherAnnualItem1Cost, CalcOtherAnnualItem2Cost,
                    CalcOtherAnnualItem3Cost, CalcOtherAnnualItem4Cost, CalcOtherAnnualItem5Cost);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherAnnualItemsCost, value, nameof(CalcOtherAnnualItemsCost));
            }
        }
        private decimal _calcOtherAnnualItemsCost;

        public decimal CalcOtherAnnualItem1Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity1, OtherAnnualItemUnitCost1);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherAnnualItem1Cost, value, nameof(CalcOtherAnnualItem1Cost));
            }
        }
        private decimal _calcOtherAnnualItem1Cost;

        public decimal CalcOtherAnnualItem2Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity2, OtherAnnualItemUnitCost2);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherAnnualItem2Cost, value, nameof(CalcOtherAnnualItem2Cost));
            }
        }
        private decimal _calcOtherAnnualItem2Cost;

        public decimal CalcOtherAnnualItem3Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity3, OtherAnnualItemUnitCost3);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherAnnualItem3Cost, value, nameof(CalcOtherAnnualItem3Cost));
            }
        }
        private decimal _calcOtherAnnualItem3Cost;

        public decimal CalcOtherAnnualItem4Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity4, OtherAnnualItemUnitCost4);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherAnnualItem4Cost, value, nameof(CalcOtherAnnualItem4Cost));
            }
        }
        private decimal _calcOtherAnnualItem4Cost;

        public decimal CalcOtherAnnualItem5Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity5, OtherAnnualItemUnitCost5);
            }
            set
            {
                ChangeAndNotify(ref _calcOtherAnnualItem5Cost, value, nameof(CalcOtherAnnualItem5Cost));
            }
        }
        private decimal _calcOtherAnnualItem5Cost;

        // CalcAnnualCost Field
        public decimal CalcAnnualCost
        {
            get
            {
                // The annual total adds O and M, electricity and the other annual items. Reading
                // it also stores the result into AnnualCostData.
                _calcAnnualCost = CalcAnnualCostOperationAndMaintanence + CalcAnnualCostElectric + CalcOtherAnnualItemsCost;

                // annual cost data for shared data
                AnnualCostData = _calcAnnualCost;

                return _calcAnnualCost;
            }
            set
            {
                ChangeAndNotify(ref _calcAnnualCost, value, nameof(CalcAnnualCost));
            }
        }
        private decimal _calcAnnualCost;

        /// <summary>
        /// Current only once CalcAnnualCost has been read.
        /// </summary>
        public decimal AnnualCostData
        {
            get
            {
                return _annualCostData;
            }
            set
            {
                ChangeAndNotify(ref _annualCostData, value, nameof(AnnualCostData));
            }
        }
        private decimal _annualCostData;

        // CalcRecapitalizationCostAnnual
        public decimal CalcRecapitalizationCostAnnual
        {
            get
            {
                // Treats the annual cost as an item with a 1-year life and 100 percent
                // replacement, then adds one year's cost on top. RecapMaterialPropertyChanged
                // applies the same shape to the Annual row, using that row's own life and
                // percentage.
                return PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, 1, CalcAnnualCost,
                    100) + CalcAnnualCost;
            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostAnnual, value, nameof(CalcRecapitalizationCostAnnual));
            }
        }
        private decimal _calcRecapitalizationCostAnnual;

        // CalcDosingSkid
        public decimal CalcDosingSkid
        {
            get
            {
                // Gated like the other yes or no inputs: the unit cost when checked, and zero
                // otherwise.
                if (IsDosingSkidUnitCost == true)
                {
                    return DosingSkidUnitCost;
                }
                else
                { return decimal.Zero; }
            }
            set
            {
                ChangeAndNotify(ref _calcDosingSkid, value, nameof(CalcDosingSkid));
            }
        }
        private decimal _calcDosingSkid;

        // Radio Buttons 2 Annual Cost Operation And Maintanence
        public enum RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum
        {
            OptionCostMultiplier = 0,
            OptionUserSpecified
        }
        public RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum AnnualCostOperationAndMaintanenceOptionsProperty
        {
            get
            {
                return _annualCostOperationAndMaintanenceOptionsProperty;
            }
            set
            {
                ChangeAndNotify(ref _annualCostOperationAndMaintanenceOptionsProperty, value, nameof(AnnualCostOperationAndMaintanenceOptionsProperty), CalcPropertiesStringArray);
            }
        }
        private RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum _annualCostOperationAndMaintanenceOptionsProperty;

        // AnnualCostOperationAndMaintanenceMultiplier field
        public decimal AnnualCostOperationAndMaintanenceMultiplier
        {
            get
            {
                return _annualCostOperationAndMaintanenceMultiplier;
            }
            set
            {
                ChangeAndNotify(ref _annualCostOperationAndMaintanenceMultiplier, value, nameof(AnnualCostOperationAndMaintanenceMultiplier), CalcPropertiesStringArray);
            }
        }
        private decimal _annualCostOperationAndMaintanenceMultiplier;

        // CalcAnnualCostOperationAndMaintanenceMultiplier Field
        public decimal CalcAnnualCostOperationAndMaintanenceMultiplier
        {
            get
            {
                // The O and M multiplier applies to the full capital total, Maelstrom or not.
                // Reading this also refreshes CapitalCostData.
                return PolymerCalculations.CalcAnnualOandMCost(AnnualCostOperationAndMaintanenceMultiplier,
                    CalcCapitalCostTotal);
            }
            set
            {
                ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanenceMultiplier, value, nameof(CalcAnnualCostOperationAndMaintanenceMultiplier));
            }
        }
        private decimal _calcAnnualCostOperationAndMaintanenceMultiplier;

        // AnnualCostOperationAndMaintanenceUserSpecified Field
        public decimal AnnualCostOperationAndMaintanenceUserSpecified
        {
            get
            {
                return _annualCostOperationAndMaintanenceUserSpecified;
            }
            set
            {
                ChangeAndNotify(ref _annualCostOperationAndMaintanenceUserSpecified, value, nameof(AnnualCostOperationAndMaintanenceUserSpecified), CalcPropertiesStringArray);
            }
        }
        private decimal _annualCostOperationAndMaintanenceUserSpecified;

        // CalcAnnualCostOperationAndMaintanence Field
        public decimal CalcAnnualCostOperationAndMaintanence
        {
            get
            {
                // A value outside the two defined options keeps the O and M cost from the previous
                // read.
                switch (AnnualCostOperationAndMaintanenceOptionsProperty)
                {
                    case RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionCostMultiplier:
                        _calcAnnualCostOperationAndMaintanence = CalcAnnualCostOperationAndMaintanenceMultiplier;
                        break;
                    case RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionUserSpecified:
                        _calcAnnualCostOperationAndMaintanence = AnnualCostOperationAndMaintanenceUserSpecified;
                        break;
                    default:
                        break;
                }

                return _calcAnnualCostOperationAndMaintanence;
            }
            set
            {
                ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanence, value, nameof(CalcAnnualCostOperationAndMaintanence));
            }
        }
        private decimal _calcAnnualCostOperationAndMaintanence;

        // RECAP MATERIALS

        // Recap Life Cycle and Recap  Percent Replacement Properties
        // CONCRETE - has 2 sets
        public double RecapitalizationCostLifeCycleProtectiveConcreteTank
        {
            get
            {
                return _recapitalizationCostLifeCycleProtectiveConcreteTank;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleProtectiveConcreteTank, value, nameof(RecapitalizationCostLifeCycleProtectiveConcreteTank), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleProtectiveConcreteTank;

        /// <summary>
        /// The life cycle used for a concrete tank with the coating None. For any other coating,
        /// the protective value applies.
        /// </summary>
        public double RecapitalizationCostLifeCycleNonProtectiveConcreteTank
        {
            get
            {
                return _recapitalizationCostLifeCycleNonProtectiveConcreteTank;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleNonProtectiveConcreteTank, value, nameof(RecapitalizationCostLifeCycleNonProtectiveConcreteTank), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleNonProtectiveConcreteTank;

        /// <summary>
        /// One replacement percentage serves both concrete life cycles.
        /// </summary>
        public double RecapitalizationCostPercentReplacementConcreteTank
        {
            get
            {
                return _recapitalizationCostPercentReplacementConcreteTank;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementConcreteTank, value, nameof(RecapitalizationCostPercentReplacementConcreteTank), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementConcreteTank;

        public decimal CalcRecapitalizationCostConcreteTank
        {
            get
            {
                // Maelstrom defaults for concrete tank
                if (ShowMaelstromAerator == true)
                {
                    // Maelstrom uses a fixed 50-year life and 100 percent replacement, applied to
                    // the tank cost, which under Maelstrom is the Maelstrom capital total. The
                    // concrete life cycle properties are ignored in this case.
                    var lifeCycle = 50;
                    var recapReplacement = 100;

                    return DecarbonationCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate, lifeCycle, (decimal)CalcDecarbonationTankCost, recapReplacement);
                }

                // The coating None selects the non-protective life cycle; any other coating
                // selects the protective one.
                if (SelectedTankProtectiveCoatingName == "None")
                {
                    return DecarbonationCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleNonProtectiveConcreteTank, (decimal)CalcDecarbonationTankCost,
                        RecapitalizationCostPercentReplacementConcreteTank);
                }
                else
                {
                    return DecarbonationCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleProtectiveConcreteTank, (decimal)CalcDecarbonationTankCost,
                        RecapitalizationCostPercentReplacementConcreteTank);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostConcreteTank, value, nameof(CalcRecapitalizationCostConcreteTank));
            }
        }
        private decimal _calcRapitalizationCostConcreteTank;

        // STEEL - has 2 sets
        public double RecapitalizationCostLifeCycleProtectiveSteelTank
        {
            get
            {
                return _recapitalizationCostLifeCycleProtectiveSteelTank;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleProtectiveSteelTank, value, nameof(RecapitalizationCostLifeCycleProtectiveSteelTank), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleProtectiveSteelTank;

        public double RecapitalizationCostLifeCycleNonProtectiveSteelTank
        {
            get
            {
                return _recapitalizationCostLifeCycleNonProtectiveSteelTank;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleNonProtectiveSteelTank, value, nameof(RecapitalizationCostLifeCycleNonProtectiveSteelTank), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleNonProtectiveSteelTank;

        public double RecapitalizationCostPercentReplacementSteelTank
        {
            get
            {
                return _recapitalizationCostPercentReplacementSteelTank;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementSteelTank, value, nameof(RecapitalizationCostPercentReplacementSteelTank), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementSteelTank;

        public decimal CalcRecapitalizationCostSteelTank
        {
            get
            {
                // Steel follows the concrete rule without a Maelstrom branch: the coating None
                // selects the non-protective life, and the percentage is shared.
                if (SelectedTankProtectiveCoatingName == "None")
                {
                    return DecarbonationCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleNonProtectiveSteelTank, (decimal)CalcDecarbonationTankCost,
                        RecapitalizationCostPercentReplacementSteelTank);
                }
                else
                {
                    return DecarbonationCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleProtectiveSteelTank, (decimal)CalcDecarbonationTankCost,
                        RecapitalizationCostPercentReplacementSteelTank);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostSteelTank, value, nameof(CalcRecapitalizationCostSteelTank));
            }
        }
        private decimal _calcRapitalizationCostSteelTank;

        // Recap Life Cycle and Recap  Percent Replacement Properties
        // AERATOR
        public double RecapitalizationCostLifeCycleAerator
        {
            get
            {
                return _recapitalizationCostLifeCycleAerator;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleAerator, value, nameof(RecapitalizationCostLifeCycleAerator), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleAerator;

        public double RecapitalizationCostPercentReplacementAerator
        {
            get
            {
                return _recapitalizationCostPercentReplacementAerator;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementAerator, value, nameof(RecapitalizationCostPercentReplacementAerator), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementAerator;

        public decimal CalcRepitalizationCostBlower
        {
            get
            {
                if (ShowMaelstromAerator == true)
                {
                    // The blower row is built with a life of 10 and 100 percent. This figure,
                    // however, reads RecapitalizationCostLifeCycleBlower and
                    // RecapitalizationCostPercentReplacementBlower.
                    return DecarbonationCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                        RecapitalizationCostLifeCycleBlower, CalcTotalMaelstormBlowerlCost, RecapitalizationCostPercentReplacementBlower);
                }
                else
                {
                    return decimal.Zero;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcRepitalizationCostBlower, value, nameof(CalcRepitalizationCostBlower));
            }
        }
        private decimal _calcRepitalizationCostBlower;

        public decimal CalcRecapitalizationCostTankAndInternals
        {
            get
            {
                // Under Maelstrom the tank-and-internals figure uses its own life and percentage
                // properties on the Maelstrom tank cost; otherwise it is zero.
                if (ShowMaelstromAerator == true)
                {
                    return DecarbonationCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                        RecapitalizationCostLifeCycleTankAndInternals, (decimal)CalcDecarbonationTankCost, RecapitalizationCostPercentReplacementTankAndInternals);
                }
                else
                {
                    return decimal.Zero;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostTankAndInternals, value, nameof(CalcRecapitalizationCostTankAndInternals));
            }
        }
        private decimal _calcRapitalizationCostTankAndInternals;


        public decimal CalcRecapitalizationCostAerator
        {
            get
            {
                // The aerator recap is computed with a cost of 0 under Maelstrom, since the
                // equipment cost is 0 there.
                return DecarbonationCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleAerator, (decimal)CalcAeratorAndSupportEquipmentCost, 
                    RecapitalizationCostPercentReplacementAerator);
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostAerator, value, nameof(CalcRecapitalizationCostAerator));
            }
        }
        private decimal _calcRapitalizationCostAerator;

        // Recap Life Cycle and Recap  Percent Replacement Properties
        // VFD
        public double RecapitalizationCostLifeCycleVFD
        {
            get
            {
                return _recapitalizationCostLifeCycleVFD;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleVFD, value, nameof(RecapitalizationCostLifeCycleVFD), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleVFD;

        public double RecapitalizationCostPercentReplacementVFD
        {
            get
            {
                return _recapitalizationCostPercentReplacementVFD;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementVFD, value, nameof(RecapitalizationCostPercentReplacementVFD), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementVFD;


        // Recap Life Cycle and Recap  Percent Replacement Properties
        // Maelstrom Tank
        public double RecapitalizationCostLifeCycleMaelstormTank
        {
            get
            {
                return _recapitalizationCostLifeCycleMaelstormTank;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleMaelstormTank, value, nameof(RecapitalizationCostLifeCycleMaelstormTank), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleMaelstormTank;

        public double RecapitalizationCostPercentReplacementMaelstormTank
        {
            get
            {
                return _recapitalizationCostPercentReplacementMaelstormTank;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementMaelstormTank, value, nameof(RecapitalizationCostPercentReplacementMaelstormTank), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementMaelstormTank;

        public decimal CalcRecapitalizationCostVFD
        {
            get
            {
                // The VFD, stairs, catwalk and coating recap figures call PolymerCalculations,
                // while the tank, aerator and Maelstrom figures call DecarbonationCalculations.
                return PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleVFD, (decimal)CalcVariableFrequencyBlowerCost,
                    RecapitalizationCostPercentReplacementVFD);
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostVFD, value, nameof(CalcRecapitalizationCostVFD));
            }
        }
        private decimal _calcRapitalizationCostVFD;

        public double RecapitalizationCostLifeCycleTankProtectiveCoating
        {
            get
            {
                return _recapitalizationCostLifeCycleTankProtectiveCoating;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleTankProtectiveCoating, value, nameof(RecapitalizationCostLifeCycleTankProtectiveCoating), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleTankProtectiveCoating;

        public double RecapitalizationCostPercentReplacementTankProtectiveCoating
        {
            get
            {
                return _recapitalizationCostPercentReplacementTankProtectiveCoating;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementTankProtectiveCoating, value, nameof(RecapitalizationCostPercentReplacementTankProtectiveCoating), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementTankProtectiveCoating;

        public decimal CalcRecapitalizationCostTankProtectiveCoating
        {
            get
            {
                // The coating None gives zero, matching the coating row being left out of the
                // recap list.
                if (SelectedTankProtectiveCoatingName == "None")
                {
                    return decimal.Zero;
                }

                var recapLifeCycle = RecapitalizationCostLifeCycleProtectiveConcreteTank;
                var recapReplacement = RecapitalizationCostPercentReplacementTankProtectiveCoating;

                // The life is fixed by coating: Epoxy 14 years, Alkyd 5, and any other name 22.
                // The replacement percentage comes from the coating property.
                if (SelectedTankProtectiveCoatingName == "Epoxy")
                {
                    recapLifeCycle = 14;
                }
                else if (SelectedTankProtectiveCoatingName == "Alkyd")
                {
                    recapLifeCycle = 5;
                }
                else {
                    recapLifeCycle = 22;
                }


                return PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, recapLifeCycle,
                    (decimal)CalcTankProtectiveCoatingCost, recapReplacement);
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostTankProtectiveCoating, value, nameof(CalcRecapitalizationCostTankProtectiveCoating));
            }
        }
        private decimal _calcRapitalizationCostTankProtectiveCoating;

        public double RecapitalizationCostLifeCycleStairsHandRail
        {
            get
            {
                return _recapitalizationCostLifeCycleStairsHandRail;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleStairsHandRail, value, nameof(RecapitalizationCostLifeCycleStairsHandRail), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleStairsHandRail;

        public double RecapitalizationCostLifeCycleBlower
        {
            get
            {
                return _recapitalizationCostLifeCycleBlower;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleBlower, value, nameof(RecapitalizationCostLifeCycleBlower), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleBlower;

        public double RecapitalizationCostPercentReplacementBlower
        {
            get
            {
                return _recapitalizationCostPercentReplacementBlower;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementBlower, value, nameof(RecapitalizationCostPercentReplacementBlower), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementBlower;

        public double RecapitalizationCostLifeCycleTankAndInternals
        {
            get
            {
                return _recapitalizationCostLifeCycleTankAndInternals;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleTankAndInternals, value, nameof(RecapitalizationCostLifeCycleTankAndInternals), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleTankAndInternals;

        public double RecapitalizationCostPercentReplacementTankAndInternals
        {
            get
            {
                return _recapitalizationCostPercentReplacementTankAndInternals;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementTankAndInternals, value, nameof(RecapitalizationCostPercentReplacementTankAndInternals), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementTankAndInternals;

        public double RecapitalizationCostPercentReplacementStairsHandRail
        {
            get
            {
                return _recapitalizationCostPercentReplacementStairsHandRail;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementStairsHandRail, value, nameof(RecapitalizationCostPercentReplacementStairsHandRail), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementStairsHandRail;

        public decimal CalcRecapitalizationCostStairsHandRail
        {
            get
            {
                // The stairs recap is derived from the stairs and handrail cost, using the stairs
                // life and percentage.
                return PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleStairsHandRail, (decimal)CalcStairsAndHandrailCost,
                    RecapitalizationCostPercentReplacementStairsHandRail);
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostStairsHandRail, value, nameof(CalcRecapitalizationCostStairsHandRail));
            }
        }
        private decimal _calcRapitalizationCostStairsHandRail;

        // Recap Life Cycle and Recap  Percent Replacement Properties
        // Catwalk
        public double RecapitalizationCostLifeCycleCatwalk
        {
            get
            {
                return _recapitalizationCostLifeCycleCatwalk;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostLifeCycleCatwalk, value, nameof(RecapitalizationCostLifeCycleCatwalk), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleCatwalk;

        public double RecapitalizationCostPercentReplacementCatwalk
        {
            get
            {
                return _recapitalizationCostPercentReplacementCatwalk;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostPercentReplacementCatwalk, value, nameof(RecapitalizationCostPercentReplacementCatwalk), CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementCatwalk;

        public decimal CalcRecapitalizationCostCatwalk
        {
            get
            {
                // The catwalk recap is derived from the catwalk cost, using the catwalk life and
                // percentage.
                return PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleCatwalk, (decimal)CalcCatwalkCost,
                    RecapitalizationCostPercentReplacementCatwalk);
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostCatwalk, value, nameof(CalcRecapitalizationCostCatwalk));
            }
        }
        private decimal _calcRapitalizationCostCatwalk;

        // UpdateRecapMaterialLifeCycleAndReplacementPercentage
        // 
        public void UpdateRecapMaterialLifeCycleAndReplacementPercentage(RecapMaterial item)
        {
            // Copies a row's life cycle and replacement percentage back onto the properties that
            // the Calc recap figures read, keyed by NameFixed. For the tank row, the material
            // decides between concrete and steel. The protective life is always written, and the
            // non-protective one is also written when the coating is None. Maelstrom rows, Annual
            // and user rows match no case and change nothing.
            switch (item.NameFixed)
            {
                case "DecarbTank":
                    if (SelectedDecarbonationTankMaterialName == "Concrete")
                    {
                        RecapitalizationCostLifeCycleProtectiveConcreteTank = item.LifeCycle;
                        if (SelectedTankProtectiveCoatingName == "None")
                        {
                            RecapitalizationCostLifeCycleNonProtectiveConcreteTank = item.LifeCycle;
                        }
                        RecapitalizationCostPercentReplacementConcreteTank = item.PercentReplacement;
                    }
                    else
                    {
                        RecapitalizationCostLifeCycleProtectiveSteelTank = item.LifeCycle;
                        if (SelectedTankProtectiveCoatingName == "None")
                        {
                            RecapitalizationCostLifeCycleNonProtectiveSteelTank = item.LifeCycle;
                        }
                        RecapitalizationCostPercentReplacementSteelTank = item.PercentReplacement;
                    }
                    break;
                case "Aerator":
                    RecapitalizationCostLifeCycleAerator = item.LifeCycle;
                    RecapitalizationCostPercentReplacementAerator = item.PercentReplacement;
                    break;
                case "VFD":
                    RecapitalizationCostLifeCycleVFD = item.LifeCycle;
                    RecapitalizationCostPercentReplacementVFD = item.PercentReplacement;
                    break;
                case "TankProtectiveCoating":
                    RecapitalizationCostLifeCycleTankProtectiveCoating = item.LifeCycle;
                    RecapitalizationCostPercentReplacementTankProtectiveCoating = item.PercentReplacement;
                    break;
                case "StairsHandRail":
                    RecapitalizationCostLifeCycleStairsHandRail = item.LifeCycle;
                    RecapitalizationCostPercentReplacementStairsHandRail = item.PercentReplacement;
                    break;
                case "Catwalk":
                    RecapitalizationCostLifeCycleCatwalk = item.LifeCycle;
                    RecapitalizationCostPercentReplacementCatwalk = item.PercentReplacement;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes only MaterialCostDefault on the built-in rows; TotalCost is refreshed
        /// separately by UpdateRecapMaterialCostTotal. It runs from the constructor, the open
        /// routine, UpdateAll and the CalcUpdateRecapMaterialCostDefault getter.
        /// </summary>
        public void UpdateRecapMaterialCostDefault()
        {
            // JUST IN CASE - Recap Materials isn't initialized
            if(RecapMaterials == null) { return; }

            // Replace recap costs
            foreach (var item in RecapMaterials)
            {
                // Refreshes each row's default cost from the current capital and annual figures.
                // User rows have no case, so they keep their stored default.
                switch (item.NameFixed)
                {
                    // The Maelstrom tank row and the standard tank row share the tank cost, which
                    // under Maelstrom is the whole Maelstrom capital total.
                    case "MaelstromTankInternal":
                    case "DecarbTank":
                        item.MaterialCostDefault = (decimal)CalcDecarbonationTankCost;
                        break;
                    case "MaelstromBlowers":
                        item.MaterialCostDefault = CalcTotalMaelstormBlowerlCost;
                        break;
                    case "Aerator":
                        item.MaterialCostDefault = (decimal)CalcAeratorAndSupportEquipmentCost;
                        break;
                    case "VFD":
                        item.MaterialCostDefault = (decimal)CalcVariableFrequencyBlowerCost;
                        break;
                    case "TankProtectiveCoating":
                        item.MaterialCostDefault = (decimal)CalcTankProtectiveCoatingCost;
                        break;
                    case "StairsHandRail":
                        item.MaterialCostDefault = (decimal)CalcStairsAndHandrailCost;
                        break;
                    case "Catwalk":
                        item.MaterialCostDefault = (decimal)CalcCatwalkCost;
                        break;
                    // The Annual row follows CalcAnnualCost, and reading it also refreshes
                    // AnnualCostData.
                    case "Annual":
                        item.MaterialCostDefault = CalcAnnualCost;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Overwrites each built-in row's TotalCost with the matching Calc recap figure. These
        /// figures read the class's life cycle and percentage properties, not the row's own
        /// LifeCycle and PercentReplacement, and they ignore UseCustomCost. Row edits are applied
        /// by RecapMaterialPropertyChanged instead.
        /// </summary>
        public void UpdateRecapMaterialCostTotal()
        {
            // JUST IN CASE - Recap Materials isn't initialized
            if (RecapMaterials == null) { return; }

            // Update recap Costs
            foreach (var item in RecapMaterials)
            {
                switch (item.NameFixed)
                {
                    case "DecarbTank":
                        // The tank row has the same NameFixed for both materials, so the material
                        // name decides which recap figure applies.
                        if (SelectedDecarbonationTankMaterialName == "Concrete")
                        {
                            item.TotalCost = CalcRecapitalizationCostConcreteTank;
                        }
                        else
                        {
                            item.TotalCost = CalcRecapitalizationCostSteelTank;
                        }
                        break;
                    case "MaelstromTankInternal":
                        item.TotalCost = CalcRecapitalizationCostTankAndInternals;
                        break;
                    case "MaelstromBlowers":
                        item.TotalCost = CalcRepitalizationCostBlower;
                        break;
                    case "Aerator":
                        item.TotalCost = CalcRecapitalizationCostAerator;
                        break;
                    case "VFD":
                        item.TotalCost = CalcRecapitalizationCostVFD;
                        break;
                    case "TankProtectiveCoating":
                        item.TotalCost = CalcRecapitalizationCostTankProtectiveCoating;
                        break;
                    case "StairsHandRail":
                        item.TotalCost = CalcRecapitalizationCostStairsHandRail;
                        break;
                    case "Catwalk":
                        item.TotalCost = CalcRecapitalizationCostCatwalk;
                        break;
                    case "Annual":
                        item.TotalCost = CalcRecapitalizationCostAnnual;
                        break;
                    default:
                        break;
                }
            }
        }

        // InitRecapMaterials
        //
        public void InitRecapMaterials()
        {
            // While a file is being opened the rows come from the file, so no rebuild happens.
            // Outside that mode, every call replaces the whole collection, which drops any user
            // rows and custom costs.
            if (InOpenFileMode == true) { return; }

            // Default adding new materials - sets up rows to be added
            RecapMaterials = new ObservableCollection<RecapMaterial>();
            // The new collection gets the change handler before any row is added. Each added row
            // is therefore subscribed, and a life cycle of 0 becomes 1.
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

            // RECAP MATERIALS
            // Decarbonation Tank
            // Concrete, Bolted Steel, or Welded Steel
            if (ShowMaelstromAerator == true)
            {
                // Maelstrom Tank
                // Maelstorm Defaults, no input fields for user, this is the only way to enter these numbers now
                var maelstromBlowerLifeCycle = 10;
                // Maelstrom gets just two built-in rows: tank and internals with a 30-year life,
                // and blowers with 10 years, both at 100 percent. No tank material row is added.
                var maelstromBlowerRecapReplacement = 100;

                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Maelstrom tank & Internals",
                    NameFixed = "MaelstromTankInternal",
                    LifeCycle = 30,
                    PercentReplacement = 100,
                    MaterialCostDefault = (decimal)CalcDecarbonationTankCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostTankAndInternals
                });

                // Maelstrom Blower
                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Maelstrom Blower(s)",
                    NameFixed = "MaelstromBlowers",
                    LifeCycle = maelstromBlowerLifeCycle,
                    PercentReplacement = maelstromBlowerRecapReplacement,
                    MaterialCostDefault = CalcTotalMaelstormBlowerlCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRepitalizationCostBlower
                });
            }
            //
            // NON-MAELSTROM SETTINGS
            // CONCRETE - has 2 sets
            else if (SelectedDecarbonationTankMaterialName == "Concrete")
            {
                // The concrete row takes the protective life unless the coating is None. The
                // replacement percentage is the same either way.
                double lifeCycle = RecapitalizationCostLifeCycleProtectiveConcreteTank;
                double recapReplacement = RecapitalizationCostPercentReplacementConcreteTank;
                if (SelectedTankProtectiveCoatingName == "None")
                {
                    lifeCycle = RecapitalizationCostLifeCycleNonProtectiveConcreteTank;
                }

                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Concrete Tank",
                    NameFixed = "DecarbTank",
                    LifeCycle = lifeCycle,
                    PercentReplacement = recapReplacement,
                    MaterialCostDefault = (decimal)CalcDecarbonationTankCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostConcreteTank
                });
            }
            // STEEL - has 2 sets
            else
            {
                // Bolted and welded steel share one row, which takes the protective steel life
                // unless the coating is None.
                double lifeCycle = RecapitalizationCostLifeCycleProtectiveSteelTank;
                double recapReplacement = RecapitalizationCostPercentReplacementSteelTank;
                if (SelectedTankProtectiveCoatingName == "None")
                {
                    lifeCycle = RecapitalizationCostLifeCycleNonProtectiveSteelTank;
                }

                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Bolted or Welded Steel Tank",
                    NameFixed = "DecarbTank",
                    LifeCycle = lifeCycle,
                    PercentReplacement = recapReplacement,
                    MaterialCostDefault = (decimal)CalcDecarbonationTankCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostSteelTank
                });
            }


            // Aerator and Non-Maelstrom
            if (ShowMaelstromAerator == false)
            {
                // Aerator
                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Aerator",
                    NameFixed = "Aerator",
                    LifeCycle = RecapitalizationCostLifeCycleAerator,
                    PercentReplacement = RecapitalizationCostPercentReplacementAerator,
                    MaterialCostDefault = (decimal)CalcAeratorAndSupportEquipmentCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostAerator
                });

                // VFD
                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "VFD",
                    NameFixed = "VFD",
                    LifeCycle = RecapitalizationCostLifeCycleVFD,
                    PercentReplacement = RecapitalizationCostPercentReplacementVFD,
                    MaterialCostDefault = (decimal)CalcVariableFrequencyBlowerCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostVFD
                });

                // Stairs & HandRail
                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Stairs & HandRail",
                    NameFixed = "StairsHandRail",
                    LifeCycle = RecapitalizationCostLifeCycleStairsHandRail,
                    PercentReplacement = RecapitalizationCostPercentReplacementStairsHandRail,
                    MaterialCostDefault = (decimal)CalcStairsAndHandrailCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostStairsHandRail
                });

                // Tank Protective Coating
                if (SelectedTankProtectiveCoatingName != "None")
                {
                    // The coating row's life is fixed by coating name, matching
                    // CalcRecapitalizationCostTankProtectiveCoating: Epoxy 14, Alkyd 5, otherwise
                    // 22.
                    double recapLifeCycle = RecapitalizationCostLifeCycleProtectiveConcreteTank;
                    double recapReplacement = RecapitalizationCostPercentReplacementTankProtectiveCoating;
                    if (SelectedTankProtectiveCoatingName == "Epoxy")
                    {
                        recapLifeCycle = 14;
                    }
                    else if (SelectedTankProtectiveCoatingName == "Alkyd")
                    {
                        recapLifeCycle = 5;
                    }
                    else
                    {
                        recapLifeCycle = 22;
                    }

                    RecapMaterials.Add(new RecapMaterial
                    {
                        IsSelected = true,
                        IsNameEnabled = false,
                        IsDeleteEnabled = false,
                        Name = "Tank Protective Coating",
                        NameFixed = "TankProtectiveCoating",
                        LifeCycle = recapLifeCycle,
                        PercentReplacement = recapReplacement,
                        MaterialCostDefault = (decimal)CalcTankProtectiveCoatingCost,
                        UseCustomCost = false,
                        MaterialCostCustom = decimal.Zero,
                        TotalCost = CalcRecapitalizationCostTankProtectiveCoating
                    });
                }

                // Catwalk
                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Catwalk",
                    NameFixed = "Catwalk",
                    LifeCycle = RecapitalizationCostLifeCycleCatwalk,
                    PercentReplacement = RecapitalizationCostPercentReplacementCatwalk,
                    MaterialCostDefault = (decimal)CalcCatwalkCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostCatwalk
                });
            }

            // Annual
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Annual",
                NameFixed = "Annual",
                LifeCycle = 1,
                PercentReplacement = 100,
                MaterialCostDefault = CalcAnnualCost,
                UseCustomCost = false,
                MaterialCostCustom = decimal.Zero,
                TotalCost = CalcRecapitalizationCostAnnual
            });

            // Final 
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            // The total is computed before this nameless row is appended, and
            // RecapMaterialPropertyChanged ignores rows without a name. Row counts: Maelstrom
            // gives 3 named rows plus this one. A non-Maelstrom design gives 7 named rows plus
            // this one, or 6 when the coating is None.
            RecapMaterials.Add(new RecapMaterial());
        }

        // RecapMaterialsItemCollectionChanged
        // subscribes new rows to property changes and recalculates when rows are removed
        private void RecapMaterialsItemCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // New rows from the builder, the loader or the grid are subscribed here.
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    newItem.PropertyChanged += RecapMaterialPropertyChanged;

                    // a row starts with a life cycle of at least one year
                    if (newItem.LifeCycle == 0)
                    {
                        newItem.LifeCycle = 1;
                    }
                }
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    RecapMaterials.Remove(oldItem);
                }
            }

            // Removed or replaced rows stop being watched, and the grand total is recomputed
            // without them.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    oldItem.PropertyChanged -= RecapMaterialPropertyChanged;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
        }

        // RecapMaterialPropertyChanged
        // recalculates the total cost of a row when one of its values changes
        private void RecapMaterialPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The sender is always a RecapMaterial, because only rows added to RecapMaterials are
            // subscribed.
            RecapMaterial material = (RecapMaterial)sender;

            // A row with no name, such as the trailing blank row or a grid row still being typed,
            // is left alone until it gets a name.
            if (string.IsNullOrEmpty(material.Name)) { return; }

            // the annual row is always fully replaced
            if (material.NameFixed == "Annual")
            {
                material.PercentReplacement = 100;
            }

            // rows added by the user can be deleted
            if (material.Name != null && material.NameFixed == null)
            {
                material.IsDeleteEnabled = true;
            }

            // The custom cost replaces the default only while UseCustomCost is set; otherwise the
            // default, refreshed by UpdateRecapMaterialCostDefault, is used.
            decimal materialCost;
            if (material.UseCustomCost == true)
            {
                materialCost = material.MaterialCostCustom;
            }
            else
            {
                materialCost = material.MaterialCostDefault;
            }

            if (material.NameFixed == "Annual")
            {
                // The Annual row adds one year's cost to its recap figure. Example: with a cost of
                // 12000, the total is the recap result for 12000 plus 12000.
                material.TotalCost = PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, material.LifeCycle,
                    materialCost, material.PercentReplacement) + materialCost;
            }
            else
            {
                // Other rows use their own LifeCycle and PercentReplacement. A grid edit therefore
                // shows here until UpdateRecapMaterialCostTotal next overwrites the built-in rows
                // from the class properties.
                material.TotalCost = PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, material.LifeCycle,
                    materialCost, material.PercentReplacement);
            }

            // Each row edit refreshes the grand total, and with it RecapCostData.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }

        // CalcRecapitalizationCostTotal
        public decimal CalcRecapitalizationCostTotal
        {
            get
            {
                return _calcRecapitalizationCostTotal;
            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostTotal, value, nameof(CalcRecapitalizationCostTotal));
            }
        }
        private decimal _calcRecapitalizationCostTotal;

        // Sums the total cost of the selected recap materials
        public decimal CalcRecapMaterialsTotalCost()
        {
            // Returns 0 without touching RecapCostData when no collection exists. Example:
            // selected rows at 1000 and 250.5 and an unselected row at 400 give 1250.5.
            if (RecapMaterials == null) { return decimal.Zero; }

            List<decimal> selectedCosts = new List<decimal>();
            foreach (var item in RecapMaterials)
            {
                if (item.IsSelected == true)
                {
                    selectedCosts.Add(item.TotalCost);
                }
            }

            // recap cost data for shared data
            RecapCostData = selectedCosts.Sum();

            return selectedCosts.Sum();
        }

        /// <summary>
        /// Written as a side effect of CalcRecapMaterialsTotalCost, so it matches the most recently
        /// computed recap total.
        /// </summary>
        public decimal RecapCostData
        {
            get
            {
                return _recapCostData;
            }
            set
            {
                ChangeAndNotify(ref _recapCostData, value, nameof(RecapCostData));
            }
        }
        private decimal _recapCostData;

        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get
            {
                return _recapMaterials;
            }
            set
            {
                // Assigning a new collection does not move the change handler. Each place that
                // creates one attaches RecapMaterialsItemCollectionChanged itself before adding
                // rows.
                ChangeAndNotify(ref _recapMaterials, value, nameof(RecapMaterials), CalcPropertiesStringArray);
            }
        }
        private ObservableCollection<RecapMaterial> _recapMaterials;

        // First page of named and selected recap materials for printing
        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                // Reading the first page resets the two later page flags, then sets them from the
                // raw row count, which includes blank and unselected rows. The page itself holds
                // only named, selected rows. Example: 31 rows, one of them blank, give
                // RecapMaterialGrid2 true while the second page is empty.
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;

                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;
                    int take = 30;

                    _recapMaterials1 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected).ToList().Take(take).ToList();

                    if (RecapMaterials.Count > 30)
                    {
                        RecapMaterialGrid2 = true;
                    }
                    if (RecapMaterials.Count > 60)
                    {
                        RecapMaterialGrid3 = true;
                    }
                }

                return _recapMaterials1;
            }
        }
        private List<RecapMaterial> _recapMaterials1;

        // Second page of named and selected recap materials for printing
        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                // With 30 or fewer rows, the list from an earlier read is returned, or null before
                // any such read.
                int skip = 30;
                int take = 30;

                if (RecapMaterials.Count > 30)
                {
                    RecapMaterialGrid2 = true;
                    _recapMaterials2 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected).ToList().Skip(skip).Take(take).ToList();
                }

                return _recapMaterials2;
            }
        }
        private List<RecapMaterial> _recapMaterials2;

        // Third page of named and selected recap materials for printing
        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                // Same rule as page two, skipping 60 rows. With 60 or fewer rows, the earlier list
                // or null is returned.
                int skip = 60;
                int take = 30;

                if (RecapMaterials.Count > 60)
                {
                    RecapMaterialGrid3 = true;
                    _recapMaterials3 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected).ToList().Skip(skip).Take(take).ToList();
                }

                return _recapMaterials3;
            }
        }
        private List<RecapMaterial> _recapMaterials3;

        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get
            {
                return _recapMaterials;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterials_Data, value, nameof(RecapMaterials_Data));
            }
        }
        private ObservableCollection<RecapMaterial> _recapMaterials_Data;

        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                // Reading this property runs UpdateRecapMaterialCostDefault as a side effect. The
                // double returned is only the backing field.
                UpdateRecapMaterialCostDefault();

                return _calcUpdateRecapMaterialCostDefault;
            }
            set
            {
                ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value, nameof(CalcUpdateRecapMaterialCostDefault));
            }
        }
        private double _calcUpdateRecapMaterialCostDefault;

        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                // Reading this property runs UpdateRecapMaterialCostTotal as a side effect. The
                // double returned is only the backing field.
                UpdateRecapMaterialCostTotal();

                return _calcUpdateRecapMaterialCostTotal;
            }
            set
            {
                ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value, nameof(CalcUpdateRecapMaterialCostTotal));
            }
        }
        private double _calcUpdateRecapMaterialCostTotal;

        // CalcClearAndGrubArea
        public double CalcClearAndGrubArea
        {
            get
            {
                if (ShowMaelstromAerator == true)
                {
                    // Maelstrom derives the cleared area from its five tank counts; the other
                    // reactors derive it from CalcFoundationArea2.
                    return DecarbonationCalculations.CalcMaelstromClearAndGrubArea(CalcNumOf300GalTank, CalcNumOf600GalTank,
                        CalcNumOf1200GalTank, CalcNumOf1200To1850GalTank, CalcNumOf1850GalTank);
                }
                else
                {
                    return DecarbonationCalculations.CalcNonMaelstromClearAndGrubArea(CalcFoundationArea2);
                }
            }
            set
            {
                ChangeAndNotify(ref _calcClearAndGrubArea, value, nameof(CalcClearAndGrubArea));
            }
        }
        private double _calcClearAndGrubArea;

        // CalcTotalMaelstromArea
        public double CalcTotalMaelstromArea
        {
            get
            {
                // The total Maelstrom area is derived from the five tank counts, and is 0 for the
                // other reactors.
                if (ShowMaelstromAerator == true)
                {
                    return DecarbonationCalculations.CalcTotalMaelstromArea(CalcNumOf300GalTank, CalcNumOf600GalTank,
                        CalcNumOf1200GalTank, CalcNumOf1200To1850GalTank, CalcNumOf1850GalTank);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ChangeAndNotify(ref _calcTotalMaelstromArea, value, nameof(CalcTotalMaelstromArea));
            }
        }
        private double _calcTotalMaelstromArea;

        // clear and grub area for shared data
        public double ClearAndGrubAreaData
        {
            get
            {
                // The getter reports the live clear-and-grub figure, while the setter stores into
                // a separate field that the getter does not read.
                return CalcClearAndGrubArea;
            }
            set
            {
                ChangeAndNotify(ref _clearAndGrubAreaData, value, nameof(ClearAndGrubAreaData));
            }
        }
        private double _clearAndGrubAreaData;

        // Maelstrom tank capital costs
        public decimal Maelstrom300gpmTankCapitalCost
        {
            // Per-size Maelstrom tank prices, passed to CalcTotalCapitalCostMaelstrom alongside
            // the tank counts.
            get
            {
                return _maelstrom300gpmTankCapitalCost;
            }
            set
            {
                ChangeAndNotify(ref _maelstrom300gpmTankCapitalCost, value, nameof(Maelstrom300gpmTankCapitalCost), CalcPropertiesStringArray);
            }
        }
        private decimal _maelstrom300gpmTankCapitalCost;

        public decimal Maelstrom600gpmTankCapitalCost
        {
            get
            {
                return _maelstrom600gpmTankCapitalCost;
            }
            set
            {
                ChangeAndNotify(ref _maelstrom600gpmTankCapitalCost, value, nameof(Maelstrom600gpmTankCapitalCost), CalcPropertiesStringArray);
            }
        }
        private decimal _maelstrom600gpmTankCapitalCost;

        public decimal Maelstrom1200gpmTankCapitalCost
        {
            get
            {
                return _maelstrom1200gpmTankCapitalCost;
            }
            set
            {
                ChangeAndNotify(ref _maelstrom1200gpmTankCapitalCost, value, nameof(Maelstrom1200gpmTankCapitalCost), CalcPropertiesStringArray);
            }
        }
        private decimal _maelstrom1200gpmTankCapitalCost;

        public decimal Maelstrom1850gpmTankCapitalCost
        {
            get
            {
                return _maelstrom1850gpmTankCapitalCost;
            }
            set
            {
                ChangeAndNotify(ref _maelstrom1850gpmTankCapitalCost, value, nameof(Maelstrom1850gpmTankCapitalCost), CalcPropertiesStringArray);
            }
        }
        private decimal _maelstrom1850gpmTankCapitalCost;

        // Blower capital costs
        public decimal Blower300gpmTankCapitalCost
        {
            get
            {
                // Per-size blower prices, combined into CalcTotalMaelstormBlowerlCost under
                // Maelstrom.
                return _blower300gpmTankCapitalCost;
            }
            set
            {
                ChangeAndNotify(ref _blower300gpmTankCapitalCost, value, nameof(Blower300gpmTankCapitalCost), CalcPropertiesStringArray);
            }
        }
        private decimal _blower300gpmTankCapitalCost;

        public decimal Blower600gpmTankCapitalCost
        {
            get
            {
                return _blower600gpmTankCapitalCost;
            }
            set
            {
                ChangeAndNotify(ref _blower600gpmTankCapitalCost, value, nameof(Blower600gpmTankCapitalCost), CalcPropertiesStringArray);
            }
        }
        private decimal _blower600gpmTankCapitalCost;

        public decimal Blower1200gpmTankCapitalCost
        {
            get
            {
                return _blower1200gpmTankCapitalCost;
            }
            set
            {
                ChangeAndNotify(ref _blower1200gpmTankCapitalCost, value, nameof(Blower1200gpmTankCapitalCost), CalcPropertiesStringArray);
            }
        }
        private decimal _blower1200gpmTankCapitalCost;

        public decimal Blower1850gpmTankCapitalCost
        {
            get
            {
                return _blower1850gpmTankCapitalCost;
            }
            set
            {
                ChangeAndNotify(ref _blower1850gpmTankCapitalCost, value, nameof(Blower1850gpmTankCapitalCost), CalcPropertiesStringArray);
            }
        }
        private decimal _blower1850gpmTankCapitalCost;

        // Dosing skid Field Yes or No
        public bool IsDosingSkidUnitCost
        {
            get
            {
                return _isDosingSkidUnitCost;
            }
            set
            {
                ChangeAndNotify(ref _isDosingSkidUnitCost, value, nameof(IsDosingSkidUnitCost), CalcPropertiesStringArray);
            }
        }
        private bool _isDosingSkidUnitCost;

        /// <summary>
        /// The amount reported by CalcDosingSkid when its box is checked.
        /// </summary>
        public decimal DosingSkidUnitCost
        {
            get
            {
                return _dosingSkidUnitCost;
            }
            set
            {
                ChangeAndNotify(ref _dosingSkidUnitCost, value, nameof(DosingSkidUnitCost), CalcPropertiesStringArray);
            }
        }
        private decimal _dosingSkidUnitCost;

        // RecapitalizationCostCalculationPeriod
        public double RecapitalizationCostCalculationPeriod
        {
            get
            {
                return _recapitalizationCostCalculationPeriod;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, nameof(RecapitalizationCostCalculationPeriod), CalcPropertiesStringArray);

                // Changing the period reruns UpdateAll. Every built-in row's default and total,
                // and the grand total, then reflect the new period.
                UpdateAll();
            }
        }
        private double _recapitalizationCostCalculationPeriod;

        public double CalcRecapitalizationCostCalculationPeriod
        {
            get
            {
                // Mirror of the input, refreshed on each read.
                _calcRecapitalizationCostCalculationPeriod = RecapitalizationCostCalculationPeriod;

                return _calcRecapitalizationCostCalculationPeriod;

            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value, nameof(CalcRecapitalizationCostCalculationPeriod));
            }
        }
        private double _calcRecapitalizationCostCalculationPeriod;

        // RecapitalizationCostInflationRate
        public double RecapitalizationCostInflationRate
        {
            get
            {
                return _recapitalizationCostInflationRate;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostInflationRate, value, nameof(RecapitalizationCostInflationRate), CalcPropertiesStringArray);

                // Changing the inflation rate reruns UpdateAll, just as the period does.
                UpdateAll();
            }
        }
        private double _recapitalizationCostInflationRate;

        public double CalcRecapitalizationCostInflationRate
        {
            get
            {
                _calcRecapitalizationCostInflationRate = RecapitalizationCostInflationRate;

                return _calcRecapitalizationCostInflationRate;
            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value, nameof(CalcRecapitalizationCostInflationRate));
            }
        }
        private double _calcRecapitalizationCostInflationRate;


        // RecapitalizationCostNetRateOfReturn
        public double RecapitalizationCostNetRateOfReturn
        {
            get
            {
                return _recapitalizationCostNetRateOfReturn;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, nameof(RecapitalizationCostNetRateOfReturn), CalcPropertiesStringArray);

                // Changing the rate of return reruns UpdateAll, just as the period does.
                UpdateAll();
            }
        }
        private double _recapitalizationCostNetRateOfReturn;

        /// <summary>
        /// The order matters: defaults first, then totals from the Calc figures, then the sum of
        /// the selected rows. With no collection, the first two steps return at once and the total
        /// becomes 0.
        /// </summary>
        private void UpdateAll()
        {
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }

        public double CalcRecapitalizationCostNetRateOfReturn
        {
            get
            {
                _calcRecapitalizationCostNetRateOfReturn = RecapitalizationCostNetRateOfReturn;

                return _calcRecapitalizationCostNetRateOfReturn;
            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value, nameof(CalcRecapitalizationCostNetRateOfReturn));
            }
        }
        private double _calcRecapitalizationCostNetRateOfReturn;

        // ICommand files for class
        public ICommand OpenCommand { get; }
        /// <summary>
        /// These commands are get-only and assigned once in the constructor.
        /// </summary>
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }
        public ICommand SyncCommand { get; }
        public ICommand SetDecarbonationTankMaterialCommand { get; }
        public ICommand SetTankProtectiveCoatingCommand { get; }
        public ICommand SetSiteSoilsLoadBearingCommand { get; }

        // Show Message Dialog Commands
        private ICommand _showMessageDialogCommandAbout;
        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                // Created on first read and cached, so every later read returns the same command
                // object. The dialog commands below follow the same pattern.
                return _showMessageDialogCommandAbout ?? (_showMessageDialogCommandAbout = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => RunCustomDialog()
                });
            }
        }

        // Custom Dialog
        private async void RunCustomDialog()
        {
            // RunCustomDialog is async void, so exceptions from showing the dialog do not reach a
            // caller.
            var customDialog = new CustomDialog { Title = "About Decarbonation" };

            var dataContext = new CustomDialogViewModel(instance =>
            {
                // The dialog's callback hides this same dialog through the coordinator, with this
                // view model as its context.
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                // Input message info
                Message = Properties.Resources.infoDecarbonation
            };

            // custom dialog content info
            customDialog.Content = new Views.CustomDialogInfo { DataContext = dataContext };

            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        // Show Message Dialog Commands
        private ICommand _showMessageDialogCommandTbd;
        public ICommand ShowMessageDialogCommandTbd
        {
            get
            {
                return _showMessageDialogCommandTbd ?? (_showMessageDialogCommandTbd = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        var message = "To Be Determined";
                        // A placeholder message titled with the module type.
                        await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
                    }
                });
            }
        }

        /// <summary>
        /// These info commands share one shape: built once, each shows a resource text in an
        /// affirmative dialog under a fixed title.
        /// </summary>
        private ICommand _showMessageDialogCommandWaterQuality;
        public ICommand ShowMessageDialogCommandWaterQuality
        {
            get
            {
                return _showMessageDialogCommandWaterQuality ?? (_showMessageDialogCommandWaterQuality = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        var message = Properties.Resources.infoWaterQualityDecarbonation;
                        await _dialogCoordinator.ShowMessageAsync(this, "Water Quality & Flow Input", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandPolymerFlocculantInformation;
        public ICommand ShowMessageDialogCommandPolymerFlocculantInformation
        {
            get
            {
                return _showMessageDialogCommandPolymerFlocculantInformation ?? (_showMessageDialogCommandPolymerFlocculantInformation = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input message info
                        var message = Properties.Resources.infoAnionicPolymerFlocculant;
                        await _dialogCoordinator.ShowMessageAsync(this, "Anionic Polymer Flocculant Information", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandChemicalConsumption;
        public ICommand ShowMessageDialogCommandChemicalConsumption
        {
            get
            {
                return _showMessageDialogCommandChemicalConsumption ?? (_showMessageDialogCommandChemicalConsumption = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input Message Info
                        var message = Properties.Resources.infoChemicalConsumptionLS;
                        await _dialogCoordinator.ShowMessageAsync(this, "Chemical Consumption", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandEquipment;
        public ICommand ShowMessageDialogCommandEquipment
        {
            get
            {
                return _showMessageDialogCommandEquipment ?? (_showMessageDialogCommandEquipment = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input Message Info
                        var message = Properties.Resources.infoEquipmentDecarbonation;

                        await _dialogCoordinator.ShowMessageAsync(this, "Equipment & System Installation", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandAnnualCostInput;
        public ICommand ShowMessageDialogCommandAnnualCostInput
        {
            get
            {
                return _showMessageDialogCommandAnnualCostInput ?? (_showMessageDialogCommandAnnualCostInput = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input message annual
                        var message = Properties.Resources.infoAnnualInputDecarbonation;

                        await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost Input", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogHPDosingSystem;
        public ICommand ShowMessageDialogHPDosingSystem
        {
            get
            {
                return _showMessageDialogHPDosingSystem ?? (_showMessageDialogHPDosingSystem = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input Message Info
                        var message = Properties.Resources.infoHydrogenPeroxideDosingSystem;

                        await _dialogCoordinator.ShowMessageAsync(this, "Hydrogen Peroxide Dosing System", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogHPTankStorage;
        public ICommand ShowMessageDialogHPTankStorage
        {
            get
            {
                return _showMessageDialogHPTankStorage ?? (_showMessageDialogHPTankStorage = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input Message
                        var message = Properties.Resources.infoHPTankStorageBuilding;

                        await _dialogCoordinator.ShowMessageAsync(this, "Hydrogen Peroxide Tank Storage Building, Concrete Pad & Safety Items", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandOtherCapitalItems;
        public ICommand ShowMessageDialogCommandOtherCapitalItems
        {
            get
            {
                return _showMessageDialogCommandOtherCapitalItems ?? (_showMessageDialogCommandOtherCapitalItems = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input message info
                        var message = Properties.Resources.infoOtherCapitalPolymer;
                        await _dialogCoordinator.ShowMessageAsync(this, "Other Capital Cost Items", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandOtherAnnualItems;
        public ICommand ShowMessageDialogCommandOtherAnnualItems
        {
            get
            {
                return _showMessageDialogCommandOtherAnnualItems ?? (_showMessageDialogCommandOtherAnnualItems = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input message info
                        var message = Properties.Resources.infoOtherAnnualPolymer;
                        await _dialogCoordinator.ShowMessageAsync(this, "Other Annual Cost Items", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandSizingSummary;
        public ICommand ShowMessageDialogCommandSizingSummary
        {
            get
            {
                return _showMessageDialogCommandSizingSummary ?? (_showMessageDialogCommandSizingSummary = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input message info
                        var message = Properties.Resources.infoSizingSummaryDecarbonation;
                        await _dialogCoordinator.ShowMessageAsync(this, "Sizing Summary", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandCapitalCost;
        public ICommand ShowMessageDialogCommandCapitalCost
        {
            get
            {
                return _showMessageDialogCommandCapitalCost ?? (_showMessageDialogCommandCapitalCost = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input message info
                        var message = Properties.Resources.infoCapitalCostDecarbonation;
                        await _dialogCoordinator.ShowMessageAsync(this, "Captial Cost", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandAnnualCost;
        public ICommand ShowMessageDialogCommandAnnualCost
        {
            get
            {
                return _showMessageDialogCommandAnnualCost ?? (_showMessageDialogCommandAnnualCost = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input message info
                        var message = Properties.Resources.infoAnnualCostDecarbonation;
                        await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandRecapitalizationCost;
        public ICommand ShowMessageDialogCommandRecapitalizationCost
        {
            get
            {
                return _showMessageDialogCommandRecapitalizationCost ?? (_showMessageDialogCommandRecapitalizationCost = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => {
                        // Input message info
                        var message = Properties.Resources.infoRecapitalizationCostHP;

                        await _dialogCoordinator.ShowMessageAsync(this, "Recapitalization Cost", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }

        /// <summary>
        /// Kept as fields so the windows created by the print commands stay reachable from this
        /// view model.
        /// </summary>
        public PrintDialogDecarbonation printWindow;
        public PrintDialogDecarbonationPreview printWindowPreview;

        // Show Print Pdf Commands
        private ICommand _showMessageDialogCommandPrintPreview;
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => {

                        // The preview flag is cleared before the preview window is built.
                        IsInModulePreview = false;

                        // The custom format's slashes are replaced by the current culture's date
                        // separator.
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        // The preview window receives this view model, and the module flyout
                        // closes once the window is shown.
                        printWindowPreview = new PrintDialogDecarbonationPreview(this);
                        printWindowPreview.Show();
                        IsOpenFlyoutModule = false;
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandPrint;
        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new SimpleCommand()
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => {

                        var currentGuid = CurrentGuid;

                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        printWindow = new PrintDialogDecarbonation(this, null, null); // uses default printer
                        IsOpenFlyoutModule = false;
                    }
                });
            }
        }

        // Get current date
        public string GetCurrentDate { get; set; }

        // Show Help
        public void ShowHelp()
        {
            // The help page path comes from PathHelper. If Process.Start throws, the flyout is
            // left open because the next line never runs.
            Process.Start( PathHelper.GetHelpPath("TestHtmlPage.html") );
            
            IsOpenFlyoutModule = false;
        }

        public bool IsError
        {
            get
            {
                return _isError;
            }
            set
            {
                ChangeAndNotify(ref _isError, value, nameof(IsError));
            }
        }
        private bool _isError;

        public bool IsMajorError
        {
            get
            {
                return _isMajorError;
            }
            set
            {
                ChangeAndNotify(ref _isMajorError, value, nameof(IsMajorError));
            }
        }
        private bool _isMajorError;

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                ChangeAndNotify(ref _errorMessage, value, nameof(ErrorMessage));
            }
        }
        private string _errorMessage;

        public string ErrorMessageShort
        {
            get
            {
                return _errorMessageShort;
            }
            set
            {
                ChangeAndNotify(ref _errorMessageShort, value, nameof(ErrorMessageShort));
            }
        }
        private string _errorMessageShort;

        // Show No Error
        //
        private void ShowNoError()
        {
            // Clears the flags and messages, but leaves IsOpenFlyoutError as it was.
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        // Show Error
        //
        private void ShowError()
        {
            // Marks a plain error and opens the error flyout with empty messages.
            IsError = true;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        // Show Error
        //
        private void ShowError(string message, bool isError = true)
        {
            // The isError flag lets a caller post a notice that opens the flyout without counting
            // as an error, as the RawpH setter does. The message goes into ErrorMessageShort, and
            // ErrorMessage is cleared.
            IsError = isError;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = message;
        }

        // Show Major Error - RED
        //
        private void ShowMajorError()
        {
            // Marks both the error and the major error and opens the flyout with empty messages.
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        public async void ErrorMessageAsync(string message)
        {
            // ErrorMessageAsync is async void, so callers cannot await it or catch its failures.
            await _dialogCoordinator.ShowMessageAsync(
                this as object, 
                ModuleType, 
                message, 
                MessageDialogStyle.Affirmative);
        }

        // Flyout controls
        public bool IsOpenFlyoutError
        {
            get
            {
                return _isOpenFlyoutError;
            }
            set
            {
                ChangeAndNotify(ref _isOpenFlyoutError, value, nameof(IsOpenFlyoutError));
            }
        }
        private bool _isOpenFlyoutError;

        /// <summary>
        /// Commands started from the module flyout set this to false when they finish, closing it.
        /// </summary>
        public bool IsOpenFlyoutModule
        {
            get
            {
                return _isOpenFlyoutModule;
            }
            set
            {
                ChangeAndNotify(ref _isOpenFlyoutModule, value, nameof(IsOpenFlyoutModule));
            }
        }
        private bool _isOpenFlyoutModule;


        // IObserver
        private IDisposable unsubscriber;

        // Implements the Subscribe method that the provider uses to supply 
        // the observer with access to its data.
        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            // Subscribe has to run before Unsubscribe, which disposes this reference and would
            // throw on null.
            unsubscriber = provider.Subscribe(this);
        }

        // Unsubscribe from the observable collection
        //
        public virtual void Unsubscribe()
        {
            // Ends the subscription made by Subscribe.
            unsubscriber.Dispose();
        }

        // Observer Pattern OnNext
        // Listens for changes called from other view model updates and handles it here
        public void OnNext(SharedData data)
        {
            // Checks to see if the shared data collection has items to start
            // further checks to see if it doesn't exist or has different data
            // and plugs them into the shared data collection
            if (SharedDataCollection.Count > 0)
            {
                // Entries are matched by ModuleId, and only the first match is replaced. A new
                // ModuleId is appended, after which UpdateRecapitalizationValues runs.
                int i = 0;
                foreach (SharedData sharedData in SharedDataCollection)
                {
                    // if the module id's match then update the shared item
                    if (sharedData.ModuleId == data.ModuleId)
                    {
                        // The replacement returns at once, so the enumeration is not continued
                        // after the collection changes.
                        SharedDataCollection[i] = data;
                        return;
                    }
                    i++;
                }
            }
            
            // if we reach this point then there is no item so add it
            SharedDataCollection.Add(data);

            // after there is an update to the shared data collection,
            // recalculate any reliant values
            UpdateRecapitalizationValues();
        }

        // Observer OnError
        //
        public void OnError(Exception error)
        {
            // Provider errors are only written to the console; no state changes.
            Console.Write("OnError()!");
        }

        // Observer OnCompleted
        //
        public void OnCompleted()
        {
            Console.Write("OnCompleted()");
        }

        // OnPropertyChanged ShareDataCollectionChanged
        //
        private void SharedDataCollectionChanged(object sender, 
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the shared data collection reruns UpdateRecapitalizationValues.
            UpdateRecapitalizationValues();
        }

        // UpdateRecapitalizationValues from Shared Data
        //
        public void UpdateRecapitalizationValues()
        {
            // Compiles a list of Shared Data because we can't query the observable collection
            // directly without updating with ToList
            var SharedDataCollectionList = SharedDataCollection.ToList();

            // Loop through the shared data, no module data is used by this module yet
            foreach (SharedData sharedData in SharedDataCollectionList)
            {
            }
        }

        // Sync Command UpdateMainUi
        //
        public void SyncWithMainUi()
        {
            // Dummy's setter passes the Calc name array, so writing a new value here is what
            // announces the Calc figures again; the shared data pass follows.
            Dummy = random.Next(1000);

            UpdateRecapitalizationValues();
        }
        /// <summary>
        /// A filler value written only by SyncWithMainUi and the constructor.
        /// </summary>
        public double Dummy
        {
            get
            {
                return _dummy;
            }
            set
            {
                ChangeAndNotify(ref _dummy, value, nameof(Dummy), CalcPropertiesStringArray);
            }
        }
        private double _dummy;

        // Custom ICommand
        public ICommand DeleteCommand { get; }

        // selecteditem
        public void SelecteditemMethod(object parameter)
        {
            // Null and WPF's new-row placeholder, whose ToString is {NewItemPlaceholder}, are
            // ignored. Any other parameter must be a RecapMaterial, or the cast throws.
            if (parameter != null)
            {
                if (parameter.ToString() != "{NewItemPlaceholder}")
                {
                    RecapMaterial selecteditem = (RecapMaterial)parameter;
                    RecapMaterials.Remove(selecteditem);
                }
            }
        }


        public RecapMaterial SelectedItems
        {
            get
            {
                return _SelectedItems;
            }
            set
            {
                // Stores the value and raises PropertyChanged by name, without the Calc array.
                _SelectedItems = value;
                OnPropertyChanged("SelectedItems");
            }
        }
        private RecapMaterial _SelectedItems;


        // Save Current File
        //
        public void SaveCurrentFile()
        {
            // GetProperties returns every public property, so saving runs each getter in
            // reflection order. That includes Calc getters with side effects, such as
            // CalcCapitalCostTotal, CalcUpdateRecapMaterialCostDefault and the three print pages.
            List<Item> itemsList = new List<Item>();

            // Loop through the properties automatically, takes all the data on the main module page
            foreach (var property in GetType().GetProperties())
            {
                itemsList.Add(new Item(property.Name, property.GetValue(this)));
            }

            // Cancelling the dialog writes nothing, though the flyout still closes.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "AMD Treat Decarbonation Module file (*.DecarbModule)|*.DecarbModule";

            // kick off file name
            dlg.FileName = ModuleType;

            if (dlg.ShowDialog() == true)
            {
                // XElement and XAttribute write numbers, decimals and booleans in invariant
                // XmlConvert form. A null Name or NameFixed is written as an empty string, and
                // every row is saved, the trailing blank row included.
                var xmlDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("module",
                        new XElement("items",
                            from item in itemsList
                            select new XElement("item",
                                       new XElement("name", item.Name),
                                       new XElement("value", item.Value))),
                        new XElement("RecapMaterials", from x in RecapMaterials
                                                         select new XElement("RecapMaterial", 
                                                         new XAttribute("Name", (x.Name == null) ? "" : x.Name),
                                                         new XAttribute("NameFixed", (x.NameFixed == null) ? "" : x.NameFixed),
                                                         new XAttribute("YearInstalled", x.YearInstalled),
                                                         new XAttribute("PercentReplacement", x.PercentReplacement),
                                                         new XAttribute("LifeCycle", x.LifeCycle),
                                                         new XAttribute("MaterialCostDefault", x.MaterialCostDefault),
                                                         new XAttribute("MaterialCostCustom", x.MaterialCostCustom),
                                                         new XAttribute("IsNameEnabled", x.IsNameEnabled),                                         
                                                         new XAttribute("IsSelected", x.IsSelected),
                                                         new XAttribute("Installation", x.Installation),
                                                         new XAttribute("IsDeleteEnabled", x.IsDeleteEnabled),
                                                         new XAttribute("IsInModulePreview", x.IsInModulePreview),
                                                         new XAttribute("UseCustomCost", x.UseCustomCost),
                                                         new XAttribute("TotalCost", x.TotalCost)))));
                // Saves to the path chosen in the dialog, replacing any file already there.
                xmlDoc.Save(dlg.FileName);
            }
            IsOpenFlyoutModule = false;
        }

        // AddModuleElement
        // called when a new module (used for the item within the shortcut menu) is
        // added and we need a module with a name and it's type properties
        public void AddModuleElement(XDocument xmlDoc)
        {
            // Passes this view model and its rows to AddModuleElementWithRecap to write this
            // module into the given document.
            AddModuleElementWithRecap(xmlDoc, this, RecapMaterials);
        }

        // Open Current File
        //
        public bool InOpenFileMode { get; set; } = false;

        public void OpenCurrentFile()
        {
            // The open mode goes on before the dialog, so setters fired by the loader cannot
            // rebuild the rows. It is cleared at the end whether the file opened, failed to load
            // or the dialog was cancelled.
            InOpenFileMode = true;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "AMD Treat Decarbonation Module file (*.DecarbModule)|*.DecarbModule";

            if (dlg.ShowDialog() == true)
            {
                // A missing or malformed file is reported, and the steps below still run, so
                // InOpenFileMode is cleared and later material or reactor changes rebuild the rows.
                try
                {
                    // A read or parse failure goes to the catch. If the failure comes after the
                    // collection was replaced, the rows loaded so far stay in place.
                    XDocument xmlDoc = XDocument.Load(dlg.FileName);

                    // RECAPITALIZATION INITIALIZE

                    // Default adding new materials - sets up rows to be added
                    RecapMaterials = new ObservableCollection<RecapMaterial>();
                    RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                    OpenXmlAndAssignXDocumentValues(ShortName, xmlDoc, RecapMaterials);
                    // The coating choices follow the loaded tank material.
                    InitiatializeDropDowns();
                }
                catch (Exception ex)
                {
                    // The message dialog call is not awaited, so the steps below run while the
                    // dialog is showing.
                    _dialogCoordinator.ShowMessageAsync(this, "Error Opening File", ex.Message);
                }
            }

            // Update Recap Material Costs
            UpdateRecapMaterialCostDefault();
            // These refreshes also run after a cancel, recomputing the rows that were already
            // there.
            UpdateRecapMaterialCostTotal();
            // Final calculation  AFTER open called
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            // From here on, reactor, material and coating changes rebuild the rows again.
            InOpenFileMode = false;
        }

        // InitiatializeDropDowns
        // 
        private void InitiatializeDropDowns()
        {
            // Decarbonation Tank Material List
            DecarbonationTankMaterialList = new List<GeneralItem>
                {new GeneralItem {Name = "Concrete", Value = 1},
                new GeneralItem {Name = "Bolted Steel", Value = 2},
                new GeneralItem {Name = "Welded Steel", Value = 3}};


            // Tank Protective Coating List - 1 EPOXY - 4 NONE
            TankProtectiveCoatingList = new List<GeneralItem>
                {new GeneralItem {Name = "Epoxy", Value = 1},
                    new GeneralItem {Name = "None", Value = 4}};

            // A steel tank (from an opened file) also takes Alkyd and Zinc/Urethane, as in
            // SetDecarbonationTankMaterialConstants.
            if (SelectedDecarbonationTankMaterialName != "Concrete")
            {
                TankProtectiveCoatingList = new List<GeneralItem>
                    {new GeneralItem {Name = "Epoxy", Value = 1},
                        new GeneralItem {Name = "Alkyd", Value = 2},
                        new GeneralItem {Name = "Zinc/Urethane", Value = 3},
                        new GeneralItem {Name = "None", Value = 4}};
            }

            // Site Soils Load Bearing List
            SiteSoilsLoadBearingList = new List<GeneralItem>
                {new GeneralItem {Name = "Poor", Value = 1},
                    new GeneralItem {Name = "Average", Value = 2},
                    new GeneralItem {Name = "Excellent", Value = 3}};
        }

        // Unsubscribers
        List<PropertyChangedBase.Unsubscriber> unsubscribers = new List<PropertyChangedBase.Unsubscriber>();
    }
}
