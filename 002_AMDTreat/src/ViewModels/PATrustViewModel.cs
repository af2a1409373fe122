/*
 * Prices recapitalization material rows for a trust-fund calculator, totals them per grid and per
 * named site, and derives a present value and a payout schedule from those totals. Edits arrive
 * through collection and item PropertyChanged handlers and through property setters; each path
 * re-prices the affected rows, then rebuilds the combined grid total, the present value and the
 * payout schedule in that order, since each step reads the one before. Three optional grids and
 * two named sites, each site with an optional review copy, hold the rows. State is saved to and
 * loaded from XML, and InOpenFileMode keeps the initializers from resetting collections during a
 * load.
 */
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Properties;
using AMDTreat.ViewModels;
using AMDTreat.Views;

using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;
using System.Diagnostics;
using System.Linq;
using System.Windows.Controls;
using System.Xml.Linq;
using System.Xml.XPath;
using AMDTreat.Utilities;
using System.Windows;
using System.Collections.Specialized;


namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Also observes SharedData from other modules: OnNext keeps one entry per ModuleId in
    /// SharedDataCollection, which the CompanyName, ProjectName and SiteName getters read whenever
    /// no local value has been stored.
    /// </summary>
    public class PATrustViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        #region Class Variables

        #region PATrust local variables
        private string _ModuleType;
        /// <summary>
        /// Stays DateTime.MinValue until something assigns a date, and DateSelected reports the
        /// current time in that state.
        /// </summary>
        private DateTime _dateSelected;
        #endregion

        #region Shared local variables
        /// <summary>
        /// The shared names stay null until set directly or until a getter copies a non-null value
        /// out of SharedDataCollection; once non-null, the shared data is no longer consulted for
        /// that name.
        /// </summary>
        private string _companyName;
        private string _projectName;
        private string _siteName;
        /// <summary>
        /// Sum of the shown sites' totals and the combined grid total, rebuilt only by
        /// UpdatePVRecapitalization.
        /// </summary>
        private decimal _pvRecapitalization;

        #endregion

        #region UI local varialbes
        /// <summary>
        /// True only while OpenCurrentFile runs; every Init method checks it and returns at once.
        /// </summary>
        private bool _inOpenFileMode;
        private bool _isOpenFlyoutModule;

        /// <summary>
        /// Visibility of the three grids, switched together with CreateSite, CreateSite2 and
        /// CreateSite3.
        /// </summary>
        private bool _showGrid;
        private bool _showGrid2;
        private bool _showGrid3;

        /// <summary>
        /// Rows of the three optional grids; each grid is priced with its own analysis year
        /// (AnalysisYear, AnalysisYear2, AnalysisYear3) and has its own collection and item
        /// handlers.
        /// </summary>
        private ObservableCollection<RecapMaterial> _recapMaterials;
        private ObservableCollection<RecapMaterial> _recapMaterialsGrid2;
        private ObservableCollection<RecapMaterial> _recapMaterialsGrid3;
        /// <summary>
        /// Selected rows of the three grids, held for the bindings only; no calculation here reads
        /// them.
        /// </summary>
        private RecapMaterial _selectedItems;
        private RecapMaterial _selectedItems2;
        private RecapMaterial _selectedItems3;
        /// <summary>
        /// Combined grid total from CalcRecapMaterialsTotalCost; it is one grid's sum chosen by
        /// priority, not the sum of all three grids.
        /// </summary>
        private decimal _calcRecapitalizationCostTotal;

        /// <summary>
        /// Per-grid sums from CalcTotalCostForSite1, 2 and 3; these are separate from
        /// Site1TotalCost and Site2TotalCost, which total the named sites' rows.
        /// </summary>
        private decimal _totalCostSite1;
        private decimal _totalCostSite2;
        private decimal _totalCostSite3;

        /// <summary>
        /// Which grids exist; the combined total, the payout schedule and the print-page selection
        /// all check these flags.
        /// </summary>
        private bool _createSite;
        private bool _createSite2;
        private bool _createSite3;

        /// <summary>
        /// When true, Site1TotalCost is added into PVRecapitalization; when false it is left out
        /// even if Site 1 still holds rows.
        /// </summary>
        private bool _showSite1;
        private ObservableCollection<RecapMaterial> _site1RecapMaterials;
        private RecapMaterial _site1SelectedItem;
        /// <summary>
        /// Sum of the selected Site 1 rows, written by UpdateSite1TotalCost and priced against
        /// AnalysisYear.
        /// </summary>
        private decimal _site1TotalCost;
        private bool _site1NewReview;
        /// <summary>
        /// Copies of the selected Site 1 rows, priced by review year into TotalBondCost; nothing in
        /// these lists feeds PVRecapitalization.
        /// </summary>
        private ObservableCollection<RecapMaterial> _site1ReviewRecapMaterials;
        private RecapMaterial _site1ReviewSelectedItem;

        private bool _showSite2;
        /// <summary>
        /// Site 2 mirrors the Site 1 fields above, with Site 2 rows priced against AnalysisYear2.
        /// </summary>
        private ObservableCollection<RecapMaterial> _site2RecapMaterials;
        private RecapMaterial _site2SelectedItem;
        private decimal _site2TotalCost;
        private bool _site2NewReview;
        private ObservableCollection<RecapMaterial> _site2ReviewRecapMaterials;
        private RecapMaterial _site2ReviewSelectedItem;

        /// <summary>
        /// Shows the MahApps message and custom dialogs, with this view model passed as the dialog
        /// context.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;
        /// <summary>
        /// Backing fields for the lazily built dialog and print commands; each is created on first
        /// read of its property and reused afterwards.
        /// </summary>
        private ICommand _showMessageDialogCommandAbout;
        private ICommand _showMessageDialogCommandCreateSite;
        private ICommand _showMessageDialogCommandNewReview;
        private ICommand _showMessageDialogCommandPayout;
        /// <summary>
        /// Replaced by a new window each time a print or preview command runs.
        /// </summary>
        public PrintDialogTrust printWindow;
        public PrintDialogPayoutSchedulePreview printWindowPreview;
        public PrintDialogPATrustCalculationPreview printWindowPATrustCalculationPreview;

        private ICommand _showMessageDialogCommandPrintPreview;
        private ICommand _showMessageDialogCommandPrint;
        /// <summary>
        /// Cleared by the print-preview command before the preview window is created.
        /// </summary>
        private bool _isInModulePreview;

        /// <summary>
        /// Error state bound to the error flyout; the ShowError family of methods sets these
        /// together.
        /// </summary>
        private bool _isError;
        private bool _isMajorError;
        private string _errorMessage;
        private string _errorMessageShort;
        private bool _isOpenFlyoutError;

        #endregion

        #region PA Trust calculation variables
        /// <summary>
        /// Calculation defaults used until a user or a loaded file changes them.
        /// </summary>
        private double _inflationRate = 3.1;
        private double _stockRatio = 80.0;
        private int _yearTrustInitiallyCalculated = 2019;
        private double _trustFees = 1.5;
        /// <summary>
        /// Overwritten during construction, because UpdateAllCalculations recomputes it from
        /// StockRatio, BondRatio and TrustFees.
        /// </summary>
        private double _effectiveRateOfReturn = 8.43;
        /// <summary>
        /// Always kept as 100 minus StockRatio by the setters that touch the rates.
        /// </summary>
        private double _bondRatio = 20.0;
        /// <summary>
        /// Analysis years of the three grids; a setter refuses a year below the latest
        /// YearInstalled in its grid.
        /// </summary>
        private int _analysisYear = 2025;
        private int _analysisYear2 = 2025;
        private int _analysisYear3 = 2025;
        private string _site1Name = "Trust Site 1";
        /// <summary>
        /// Review years of the named sites, passed to CalcTotalTrustCost for their review copies.
        /// </summary>
        private int _site1ReviewYear = 2020;
        private string _site2Name = "Trust Site 2";
        private int _site2ReviewYear = 2020;
        /// <summary>
        /// Passed as the first argument to every row-pricing call and to every payout-schedule
        /// call.
        /// </summary>
        private double _recapitalizationCostCalculationPeriod = 75;
        /// <summary>
        /// Written by the RecapitalizationCostInflationRate setter, while that property's getter
        /// returns InflationRate; the net-rate field below pairs the same way with
        /// EffectiveRateOfReturn.
        /// </summary>
        private double _recapitalizationCostInflationRate;
        private double _recapitalizationCostNetRateOfReturn;

        /// <summary>
        /// Full concatenated payout schedule; AllPayoutSchedule1 and AllPayoutSchedule2 are cut
        /// from it on each read, and their own fields are only written by their setters.
        /// </summary>
        private List<PayoutSchedule> _allPayoutSchedule;
        private List<PayoutSchedule> _allPayoutSchedule1;
        private List<PayoutSchedule> _allPayoutSchedule2;

        /// <summary>
        /// Last page lists built by RecapMaterials1 to 4; a page getter whose size test fails
        /// returns whatever list it stored before.
        /// </summary>
        private List<RecapMaterial> _recapMaterials1;
        private List<RecapMaterial> _recapMaterials2;
        private List<RecapMaterial> _recapMaterials3;
        private List<RecapMaterial> _recapMaterials4;
        /// <summary>
        /// Visibility flags for the print pages, set as a side effect of reading the page getters.
        /// </summary>
        private bool _recapMaterialGrid1;
        private bool _recapMaterialGrid2;
        private bool _recapMaterialGrid3;
        private bool _recapMaterialGrid4;
        private bool _recapMaterialGrid5;
        private string _saveFileName;

        private List<PropertyChangedBase.Unsubscriber> unsubscribers = new List<PropertyChangedBase.Unsubscriber>();
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Order matters here: commands and property-name lists first, then the defaults, then
        /// empty Site 1 and Site 2 collections with handlers so a supplied document has somewhere
        /// to load rows, and last a full recalculation that prices whatever was loaded.
        /// </summary>
        public PATrustViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            _dialogCoordinator = dialogCoordinator;
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SyncCommand = new RelayCommand(UpdateAllCalculations);
            DeleteSite1Command = new RelayCommand(DeleteSite1Method);
            DeleteSite2Command = new RelayCommand(DeleteSite2Method);
            DeleteSite1ItemCommand = new RelayCommandWithParameter(DeleteSite1ItemMethod);
            DeleteSite2ItemCommand = new RelayCommandWithParameter(DeleteSite2ItemMethod);
            DeleteSite1ReviewItemCommand = new RelayCommandWithParameter(DeleteSite1ReviewItemMethod);
            DeleteSite2ReviewItemCommand = new RelayCommandWithParameter(DeleteSite2ReviewItemMethod);
            DeleteCommand = new RelayCommandWithParameter(DeleteRecapMaterialMethod);
            DeleteCommand2 = new RelayCommandWithParameter(DeleteRecapMaterialGrid2Method);
            DeleteCommand3 = new RelayCommandWithParameter(DeleteRecapMaterialGrid3Method);

            // Class Properties
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);

            // Calc Properties
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            // Labels that identify this module; ModuleType is also the title of ErrorMessageAsync
            // dialogs.
            ModuleType = "PA Trust Calculator";
            ModuleName = "";
            ModuleTreatmentType = "Project";
            ShortName = "PATrust";
            // The id comes from random.Next(1000) and nothing here checks it against the ids of
            // other modules, although OnNext matches shared data by ModuleId.
            ModuleId = random.Next(1000);
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";

            // InOpenFileMode is false on a new instance, so InitSite1 and InitSite2 do create the
            // site lists; the two review lists start as plain empty collections with no handler
            // until a New Review replaces them through InitSite1Review or InitSite2Review.
            InitSite1();
            Site1ReviewRecapMaterials = new ObservableCollection<RecapMaterial>();
            InitSite2();
            Site2ReviewRecapMaterials = new ObservableCollection<RecapMaterial>();

            #region Opening a Saved Module
            if (xmlDocument != null)
            {
                // Element names found under items; they go to AssignPropertyValues with every
                // public property of this instance.
                List<string> elements = XmlHelper.GetElementNames(xmlDocument,
                       "items");

                // Items are loaded into the collections InitSite1 and InitSite2 created above, whose
                // handlers hook each loaded item and update that site's total.
                LoadRecapMaterials(xmlDocument, Site1RecapMaterials, "Site1RecapMaterials");
                LoadRecapMaterials(xmlDocument, Site2RecapMaterials, "Site2RecapMaterials");

                // Saved values are applied only after both sites' rows exist, the same order
                // OpenCurrentFile keeps.
                AssignPropertyValues(this.GetType().GetProperties(), elements, xmlDocument,
                    "items");
            }
            #endregion

            // Brings bond ratio, return rate, site totals, grid total, PV and payout in line, so a
            // new or loaded instance starts with consistent figures.
            UpdateAllCalculations();

            SharedDataCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(SharedDataCollectionChanged);
        }

        private void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }
        #endregion

        #region Parameters necessary to make PA Trust calculations
        public string ModuleType
        {
            get => _ModuleType;
            set => ChangeAndNotify(ref _ModuleType, value);
        }        
        public DateTime DateSelected
        {
            // While no date has been set, each read returns a fresh DateTime.Now, so the value
            // moves with the clock until something is assigned.
            get => (_dateSelected != DateTime.MinValue) ? _dateSelected : DateTime.Now;
            set => ChangeAndNotify(ref _dateSelected, value, nameof(DateSelected), CalcPropertiesStringArray);
        }
        /// <summary>
        /// Plain auto-property without change notification; it is saved and restored through the
        /// reflected property list like the others.
        /// </summary>
        public string UserNotes { get; set; }
        #endregion

        #region Parameters Shared Across Windows
        public string CompanyName
        {
            get
            {
                if (_companyName != null)
                    return _companyName;

                // With no local name, every shared entry is visited and the last one's
                // CompanyName_SharedData wins; e.g. entries from modules A then B give B's name. A
                // non-null result is cached in the field, so later shared updates are ignored,
                // while a null result leaves the field null and the next read tries again.
                if (SharedDataCollection.Count > 0)
                {
                    string sharedValue = null;
                    foreach (SharedData sd in SharedDataCollection)
                    {
                        // The cast needs the stored value to be a string or null; any other type
                        // throws InvalidCastException.
                        sharedValue = (string)sd.Data["CompanyName_SharedData"];
                    }
                    _companyName = sharedValue;
                }

                return _companyName;
            }
            set => ChangeAndNotify(ref _companyName, value, nameof(CompanyName), CalcPropertiesStringArray);
        }

        public string ProjectName
        {
            get
            {
                if (_projectName != null)
                    return _projectName;

                // Same lookup and caching as CompanyName, using the ProjectName_SharedData key.
                if (SharedDataCollection.Count > 0)
                {
                    string sharedValue = null;
                    foreach (SharedData sd in SharedDataCollection)
                    {
                        sharedValue = (string)sd.Data["ProjectName_SharedData"];
                    }
                    _projectName = sharedValue;
                }

                return _projectName;
            }
            set => ChangeAndNotify(ref _projectName, value, nameof(ProjectName), CalcPropertiesStringArray);
        }

        public string SiteName
        {
            get
            {
                if (_siteName != null)
                    return _siteName;

                // Same lookup and caching as CompanyName, using the SiteName_SharedData key.
                if (SharedDataCollection.Count > 0)
                {
                    string sharedValue = null;
                    foreach (SharedData sd in SharedDataCollection)
                    {
                        sharedValue = (string)sd.Data["SiteName_SharedData"];
                    }
                    _siteName = sharedValue;
                }

                return _siteName;
            }
            set => ChangeAndNotify(ref _siteName, value, nameof(SiteName), CalcPropertiesStringArray);
        }

        public double InflationRate
        {
            get => _inflationRate;
            set
            {
                ChangeAndNotify(ref _inflationRate, value, nameof(InflationRate), CalcPropertiesStringArray);
                // Every named grid row and every selected review row is re-priced before the
                // totals, because RecapitalizationCostInflationRate reads this property and so
                // already sees the new rate.
                UpdateRecapMaterialsForInflationRate();
                UpdateAllCalculations();
            }
        }

        public double StockRatio
        {
            get => _stockRatio;
            set
            {
                ChangeAndNotify(ref _stockRatio, value, nameof(StockRatio), CalcPropertiesStringArray);
                // The bond share is the remainder of the stock share, e.g. StockRatio 80 gives
                // BondRatio 20; the return rate is then recomputed from both shares, the fees and
                // the fixed arguments 11.1 and 5.25.
                BondRatio = 100.0 - StockRatio;
                EffectiveRateOfReturn = PATrustFundCalculations.CalcEffectiveRateOfReturn(StockRatio, BondRatio, TrustFees, 11.1, 5.25);
                // Rows are re-priced after the new return rate is stored, because
                // RecapitalizationCostNetRateOfReturn reads EffectiveRateOfReturn.
                UpdateRecapMaterialsForInflationRate();
                UpdateAllCalculations();
            }
        }

        public int YearTrustInitiallyCalculated
        {
            get => _yearTrustInitiallyCalculated;
            set
            {
                // No pricing call in this class takes this year as an argument; the setter only
                // refreshes all figures.
                ChangeAndNotify(ref _yearTrustInitiallyCalculated, value, nameof(YearTrustInitiallyCalculated), CalcPropertiesStringArray);
                UpdateAllCalculations();
            }
        }

        public double TrustFees
        {
            get => _trustFees;
            set
            {
                ChangeAndNotify(ref _trustFees, value, nameof(TrustFees), CalcPropertiesStringArray);
                // Repeats the StockRatio steps so a fee change flows into the return rate and from
                // there into every row price.
                BondRatio = 100.0 - StockRatio;
                EffectiveRateOfReturn = PATrustFundCalculations.CalcEffectiveRateOfReturn(StockRatio, BondRatio, TrustFees, 11.1, 5.25);
                UpdateRecapMaterialsForInflationRate();
                UpdateAllCalculations();
            }
        }

        public double EffectiveRateOfReturn
        {
            get => _effectiveRateOfReturn;
            // Derived value: the StockRatio and TrustFees setters and UpdateAllCalculations
            // overwrite whatever is assigned here directly.
            set => ChangeAndNotify(ref _effectiveRateOfReturn, value);
        }

        public double BondRatio
        {
            get => _bondRatio;
            // Derived as 100 minus StockRatio; a direct assignment lasts only until the next rate
            // change or full recalculation.
            set => ChangeAndNotify(ref _bondRatio, value);
        }

        public decimal PVRecapitalization
        {
            get => _pvRecapitalization;
            // Set only by UpdatePVRecapitalization in the code shown.
            set => ChangeAndNotify(ref _pvRecapitalization, value);
        }

        #endregion

        #region Shared UI properties
        public bool InOpenFileMode
        {
            get => _inOpenFileMode;
            // Read by InitSite1, InitSite2 and the three grid Init methods to skip their work
            // during a file load.
            set => ChangeAndNotify(ref _inOpenFileMode, value);
        }
        
        public bool IsOpenFlyoutModule
        {
            get => _isOpenFlyoutModule;
            // Closed after every save and open, whether or not the user picked a file.
            set => ChangeAndNotify(ref _isOpenFlyoutModule, value);
        }

        #endregion

        #region PA Trust UI properties
        #region Analysis Year(s)
        public int AnalysisYear
        {
            get => _analysisYear;
            // A year earlier than the latest YearInstalled in the grid is silently rejected and
            // the old value stays. Only an accepted year re-costs the grid's and Site 1's items.
            set
            {
                if (!ValidateAnalysisYear(value, RecapMaterials, "Analysis Year"))
                {
                    return;
                }

                ChangeAndNotify(ref _analysisYear, value);
                // Grid 1 rows are re-priced first, then Site 1 rows, which are also priced against
                // AnalysisYear.
                UpdateRecapMaterialsForAnalysisYear();
                UpdateSite1TotalCost();
            }
        }

        public int AnalysisYear2
        {
            get => _analysisYear2;
            set
            {
                // Same rule as AnalysisYear, checked against grid 2 and followed by re-pricing
                // grid 2 and Site 2, which both use AnalysisYear2.
                if (!ValidateAnalysisYear(value, RecapMaterialsGrid2, "Analysis Year 2"))
                {
                    return;
                }

                ChangeAndNotify(ref _analysisYear2, value);
                UpdateRecapMaterialsGrid2ForAnalysisYear();
                UpdateSite2TotalCost();
            }
        }

        public int AnalysisYear3
        {
            get => _analysisYear3;
            set
            {
                // Same rule as AnalysisYear, checked against grid 3.
                if (!ValidateAnalysisYear(value, RecapMaterialsGrid3, "Analysis Year 3"))
                {
                    return;
                }

                ChangeAndNotify(ref _analysisYear3, value);
                // Grid 3 has no named-site counterpart, so only its own rows are re-priced.
                UpdateRecapMaterialsGrid3ForAnalysisYear();
            }
        }
        #endregion

        #region DataGrids (and Site Names)
        public bool ShowGrid
        {
            get => _showGrid;
            // Set by CreateSite; the grid's rows stay in RecapMaterials while it is hidden.
            set => ChangeAndNotify(ref _showGrid, value);
        }

        public bool ShowGrid2
        {
            get => _showGrid2;
            set => ChangeAndNotify(ref _showGrid2, value);
        }

        public bool ShowGrid3
        {
            get => _showGrid3;
            set => ChangeAndNotify(ref _showGrid3, value);
        }

        #region Initial No Review DataGrid
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get => _recapMaterials;
            // Code that replaces the collection attaches RecapMaterials_CollectionChanged itself
            // right after setting it, so rows added later are hooked.
            set => ChangeAndNotify(ref _recapMaterials, value);
        }
        public ObservableCollection<RecapMaterial> RecapMaterialsGrid2
        {
            get => _recapMaterialsGrid2;
            // Replaced by InitRecapMaterialsGrid2 and OpenCurrentFile, which attach the grid 2
            // handler themselves.
            set => ChangeAndNotify(ref _recapMaterialsGrid2, value);
        }
        public ObservableCollection<RecapMaterial> RecapMaterialsGrid3
        {
            get => _recapMaterialsGrid3;
            // Replaced by InitRecapMaterialsGrid3 and OpenCurrentFile, which attach the grid 3
            // handler themselves.
            set => ChangeAndNotify(ref _recapMaterialsGrid3, value);
        }

        public RecapMaterial SelectedItems
        {
            get => _selectedItems;
            set => ChangeAndNotify(ref _selectedItems, value);
        }
        public RecapMaterial SelectedItems2
        {
            get => _selectedItems2;
            set => ChangeAndNotify(ref _selectedItems2, value);
        }
        public RecapMaterial SelectedItems3
        {
            get => _selectedItems3;
            set => ChangeAndNotify(ref _selectedItems3, value);
        }
        public decimal CalcRecapitalizationCostTotal
        {
            get => _calcRecapitalizationCostTotal;
            // Read by UpdatePVRecapitalization and passed to every payout-schedule call, so it
            // must be current before either runs.
            set => ChangeAndNotify(ref _calcRecapitalizationCostTotal, value);
        }
        #endregion

        #region Site 1
        public decimal TotalCostSite1
        {
            get => _totalCostSite1;
            // Sum of all grid 1 rows from CalcTotalCostForSite1; it is not part of
            // PVRecapitalization.
            set => ChangeAndNotify(ref _totalCostSite1, value);
        }

        public bool CreateSite
        {
            get => _createSite;
            set { 
                
                ChangeAndNotify(ref _createSite, value);
                // Outside a file load, turning the grid on starts a new grid with one blank row
                // and drops any rows it held; setting true again while already true also starts
                // over.
                if (value)
                {
                    ShowGrid = true;
                    InitRecapMaterialsGrid1();
                }
                else
                {
                    // Turning it off only hides the grid; its rows stay in RecapMaterials, but the
                    // total and payout skip them because CreateSite is now false.
                    ShowGrid = false;
                }

                // With no grid created, the total and schedule are cleared; otherwise the total is
                // rebuilt first because GetPayoutSchedule passes it to every schedule it builds.
                if (!CreateSite && !CreateSite2 && !CreateSite3)
                {
                    CalcRecapitalizationCostTotal = decimal.Zero;
                    AllPayoutSchedule = null;
                }
                else
                {
                    CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                    AllPayoutSchedule = GetPayoutSchedule();
                }

                // Runs last so PV adds the grid total just computed.
                UpdatePVRecapitalization();
            }
        }

        public bool CreateSite2
        {
            get => _createSite2;
            set
            {

                ChangeAndNotify(ref _createSite2, value);
                // Same sequence as CreateSite, applied to grid 2 and its visibility.
                if (value)
                {
                    ShowGrid2 = true;

                    InitRecapMaterialsGrid2();
                }
                else
                {
                    ShowGrid2 = false;
                }

                if (!CreateSite && !CreateSite2 && !CreateSite3)
                {
                    CalcRecapitalizationCostTotal = decimal.Zero;
                    AllPayoutSchedule = null;
                }
                else
                {
                    CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                    AllPayoutSchedule = GetPayoutSchedule();
                }

                UpdatePVRecapitalization();
            }
        }

        public bool CreateSite3
        {
            get => _createSite3;
            set
            {

                ChangeAndNotify(ref _createSite3, value);
                // Same sequence as CreateSite, applied to grid 3 and its visibility.
                if (value)
                {
                    ShowGrid3 = true;

                    InitRecapMaterialsGrid3();
                }
                else
                {
                    ShowGrid3 = false;
                }

                if (!CreateSite && !CreateSite2 && !CreateSite3)
                {
                    CalcRecapitalizationCostTotal = decimal.Zero;
                    AllPayoutSchedule = null;
                }
                else
                {
                    CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                    AllPayoutSchedule = GetPayoutSchedule();
                }

                UpdatePVRecapitalization();
            }
        }

        public bool ShowSite1
        {
            get => _showSite1;
            // PV is recomputed at once, adding or dropping Site1TotalCost.
            set { ChangeAndNotify(ref _showSite1, value); UpdatePVRecapitalization(); }
        }

        public string Site1Name
        {
            get => _site1Name;
            set => ChangeAndNotify(ref _site1Name, value);
        }

        public ObservableCollection<RecapMaterial> Site1RecapMaterials
        {
            get => _site1RecapMaterials;
            // Replaced only by InitSite1, which hooks the new list before any row is added.
            set => ChangeAndNotify(ref _site1RecapMaterials, value);
        }

        public RecapMaterial Site1SelectedItem
        {
            get => _site1SelectedItem;
            set => ChangeAndNotify(ref _site1SelectedItem, value);
        }

        /// <summary>
        /// Zeroed by DeleteSite1Method and otherwise written by UpdateSite1TotalCost.
        /// </summary>
        public decimal Site1TotalCost
        {
            get => _site1TotalCost;
            set => ChangeAndNotify(ref _site1TotalCost, value);
        }

        public bool Site1NewReview
        {
            get => _site1NewReview;
            set
            {
                ChangeAndNotify(ref _site1NewReview, value);

                // Copies are made only when switching on with an empty list; switching off keeps
                // the copies, and switching on again reuses them without copying the site rows
                // again.
                if (value && Site1ReviewRecapMaterials.Count == 0)
                {
                    InitSite1Review();
                }
            }
        }

        public int Site1ReviewYear
        {
            get => _site1ReviewYear;
            set
            {
                ChangeAndNotify(ref _site1ReviewYear, value);

                // Review prices depend on the review year, so they are refreshed only while a
                // review is active; a year changed while inactive is used by the next
                // UpdateSite1ReviewCalculations.
                if (Site1NewReview)
                    UpdateSite1ReviewCalculations();
            }
        }

        public ObservableCollection<RecapMaterial> Site1ReviewRecapMaterials
        {
            get => _site1ReviewRecapMaterials;
            // InitSite1Review replaces this list and hooks the new one; the list created in the
            // constructor has no handler attached.
            set => ChangeAndNotify(ref _site1ReviewRecapMaterials, value);
        }

        public RecapMaterial Site1ReviewSelectedItem
        {
            get => _site1ReviewSelectedItem;
            set => ChangeAndNotify(ref _site1ReviewSelectedItem, value);
        }
        #endregion
        #region Site 2
        public decimal TotalCostSite2
        {
            get => _totalCostSite2;
            set => ChangeAndNotify(ref _totalCostSite2, value);
        }

        public decimal TotalCostSite3
        {
            get => _totalCostSite3;
            // Sum of all grid 3 rows from CalcTotalCostForSite3; like the other grid sums it stays
            // out of PVRecapitalization.
            set => ChangeAndNotify(ref _totalCostSite3, value);
        }

        public bool ShowSite2
        {
            get => _showSite2;
            // PV is recomputed at once, adding or dropping Site2TotalCost.
            set { ChangeAndNotify(ref _showSite2, value); UpdatePVRecapitalization(); }
        }

        public string Site2Name
        {
            get => _site2Name;
            set => ChangeAndNotify(ref _site2Name, value);
        }

        public ObservableCollection<RecapMaterial> Site2RecapMaterials
        {
            get => _site2RecapMaterials;
            // Replaced only by InitSite2, which hooks the new list before any row is added.
            set => ChangeAndNotify(ref _site2RecapMaterials, value);
        }

        public RecapMaterial Site2SelectedItem
        {
            get => _site2SelectedItem;
            set => ChangeAndNotify(ref _site2SelectedItem, value);
        }

        public decimal Site2TotalCost
        {
            get => _site2TotalCost;
            // Zeroed by DeleteSite2Method and otherwise written by UpdateSite2TotalCost.
            set => ChangeAndNotify(ref _site2TotalCost, value);
        }

        public bool Site2NewReview
        {
            get => _site2NewReview;
            set
            {
                ChangeAndNotify(ref _site2NewReview, value);

                // Same copy rule as Site1NewReview, taking the selected Site 2 rows.
                if (value && Site2ReviewRecapMaterials.Count == 0)
                {
                    InitSite2Review();
                }
            }
        }

        public int Site2ReviewYear
        {
            get => _site2ReviewYear;
            set
            {
                ChangeAndNotify(ref _site2ReviewYear, value);

                // As with Site 1, the review copies are re-priced only while the Site 2 review is
                // active.
                if (Site2NewReview)
                    UpdateSite2ReviewCalculations();
            }
        }

        public ObservableCollection<RecapMaterial> Site2ReviewRecapMaterials
        {
            get => _site2ReviewRecapMaterials;
            set => ChangeAndNotify(ref _site2ReviewRecapMaterials, value);
        }

        public RecapMaterial Site2ReviewSelectedItem
        {
            get => _site2ReviewSelectedItem;
            set => ChangeAndNotify(ref _site2ReviewSelectedItem, value);
        }
        #endregion
        #endregion

        #endregion

        #region PA Trust supporting properties and methods

        #region  Misc Properties 
        #region This is meant to replace the "CalcPropertiesList" properties
        /// <summary>
        /// Filled once in the constructor from this instance's properties;
        /// CalcPropertiesStringArray is what Helpers.FilterPropertiesList returns for "Calc" and is
        /// passed to ChangeAndNotify by several setters.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }
        public string[] CalcPropertiesStringArray { get; set; }
        #endregion

        #region Commands
        /// <summary>
        /// Built once in the constructor; the item and grid delete commands receive the DataGrid
        /// row as their parameter.
        /// </summary>
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }
        public ICommand SyncCommand { get; }
        public ICommand DeleteSite1Command { get; }
        public ICommand DeleteSite2Command { get; }
        public ICommand DeleteSite1ItemCommand { get; }
        public ICommand DeleteSite2ItemCommand { get; }
        public ICommand DeleteSite1ReviewItemCommand { get; }
        public ICommand DeleteSite2ReviewItemCommand { get; }
        public ICommand DeleteCommand { get; }
        public ICommand DeleteCommand2 { get; }
        public ICommand DeleteCommand3 { get; }
        /// <summary>
        /// Each dialog command is built on first read and cached in its field, so bindings always
        /// get the same instance; every one of them can always execute.
        /// </summary>
        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                return _showMessageDialogCommandAbout ??
                    (_showMessageDialogCommandAbout = new SimpleCommand()
                    {
                        CanExecuteDelegate = x => { return true; },
                        ExecuteDelegate = x =>
                        {
                            // RunCustomDialog is async void, so Execute returns before the dialog
                            // is shown or closed.
                            RunCustomDialog();
                        }
                    });
            }
        }
        public ICommand ShowMessageDialogCommandCreateSite
        {
            get
            {
                return _showMessageDialogCommandCreateSite ??
                    (_showMessageDialogCommandCreateSite = new SimpleCommand()
                    {
                        CanExecuteDelegate = x => { return true; },
                        ExecuteDelegate = async x =>
                        {
                            string message = "Create a site that will be serviced by this trust. You can add multiple sites.";

                            await _dialogCoordinator.ShowMessageAsync(this, "About Create Site",
                                message, MessageDialogStyle.Affirmative);
                        }
                    });
            }
        }
        public ICommand ShowMessageDialogCommandNewReview
        {
            get
            {
                return _showMessageDialogCommandNewReview ??
                    (_showMessageDialogCommandNewReview = new SimpleCommand()
                    {
                        CanExecuteDelegate = x => { return true; },
                        ExecuteDelegate = async x =>
                        {
                            string message = "Create a new review for this site. The review will calculate updated recapitalization costs based on the review year.";

                            await _dialogCoordinator.ShowMessageAsync(this, "About New Review",
                                message, MessageDialogStyle.Affirmative);
                        }
                    });
            }
        }
        private async void RunCustomDialog()
        {
            var dialog = new CustomDialog() { Title = "About PA Trust Fund" };
            // The callback handed to CustomDialogViewModel closes this same dialog; it ignores the
            // instance it receives and does not wait for the hide to finish.
            var dataContext = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, dialog);
            });
            // Text comes from the resource strings, and the image from a path relative to the
            // application.
            dataContext.Message = Resources.infoLABOR;
            dataContext.Image = new Uri("/Images/vertical-flow-pond.png", UriKind.Relative);
            dialog.Content = new CustomDialogInfo() { DataContext = dataContext };
            await _dialogCoordinator.ShowMetroDialogAsync(this, dialog);
        }

        public ICommand ShowMessageDialogCommandPayout
        {
            get
            {
                return _showMessageDialogCommandPayout ??
                    (_showMessageDialogCommandPayout = new SimpleCommand()
                    {
                        CanExecuteDelegate = x => { return true; },
                        ExecuteDelegate = async x =>
                        {
                            // The message text comes from the resources, not from this class.
                            string message = Resources.infoPayoutSchedule;

                            await _dialogCoordinator.ShowMessageAsync(this, "About PA Trust Tool",
                                message, MessageDialogStyle.Affirmative);
                        }
                    });
            }
        }
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ??
                    (_showMessageDialogCommandPrintPreview = new SimpleCommand()
                    {
                        CanExecuteDelegate = x => { return true; },
                        ExecuteDelegate = x =>
                        {
                            // The preview flag is cleared before the window is created, so the
                            // preview opens with IsInModulePreview false.
                            IsInModulePreview = false;
                            // The "/" in a custom format is the current culture's date separator,
                            // so the stamp follows that separator rather than a fixed slash.
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                            printWindowPATrustCalculationPreview = new PrintDialogPATrustCalculationPreview(this);
                            // Show opens the preview without blocking; each run creates another
                            // window.
                            printWindowPATrustCalculationPreview.Show();

                        }
                    });
            }
        }
        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ??
                    (_showMessageDialogCommandPrint = new SimpleCommand()
                    {
                        CanExecuteDelegate = x => { return true; },
                        ExecuteDelegate = x =>
                        {
                            // Same date stamp as the preview; the new PrintDialogTrust gets this
                            // view model as its DataContext and is kept in printWindow.
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                            printWindow = new PrintDialogTrust(this);
                        }
                    });
            }
        }
        #endregion

        #region Print Properties
        /// <summary>
        /// No change notification; the print commands set it just before they construct a window.
        /// </summary>
        public string GetCurrentDate { get; set; }
        public bool IsInModulePreview
        {
            get => _isInModulePreview;
            set => ChangeAndNotify(ref _isInModulePreview, value);
        }
        #endregion

        #region Calculate Total Cost
        public double RecapitalizationCostCalculationPeriod
        {
            get => _recapitalizationCostCalculationPeriod;
            set
            {
                // Rows are re-priced only when ChangeAndNotify reports a change, so entering the
                // same period again does no work.
                if (ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value))
                {
                    UpdateRecapMaterialsForCalculationPeriod();
                }
            }
        }

        public double RecapitalizationCostInflationRate
        {
            // Reads through to InflationRate, so every pricing call uses the main inflation rate;
            // the setter stores into a field this getter does not return.
            get => InflationRate;
            set => ChangeAndNotify(ref _recapitalizationCostInflationRate, value);

        }

        public double RecapitalizationCostNetRateOfReturn
        {
            // Reads through to EffectiveRateOfReturn, so pricing follows the rate derived from the
            // stock ratio and fees.
            get => EffectiveRateOfReturn;
            set => ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value);

        }

        public List<PayoutSchedule> AllPayoutSchedule
        {
            get => _allPayoutSchedule;
            set => ChangeAndNotify(ref _allPayoutSchedule, value);

        }

        public List<PayoutSchedule> AllPayoutSchedule1
        {
            // First 50 entries of the full schedule, or null when it is null or empty; e.g. with
            // 80 entries this holds entries 1 to 50.
            get => (_allPayoutSchedule != null && _allPayoutSchedule.Count > 0) ? _allPayoutSchedule.Take(50).ToList() : null;
            set => ChangeAndNotify(ref _allPayoutSchedule1, value);
        }

        public List<PayoutSchedule> AllPayoutSchedule2
        {
            // Skips 50 and takes 51, so it holds entries 51 to 101, or null when there are 50 or
            // fewer; with 80 entries it holds the last 30, and entries past 101 appear in neither
            // list.
            get => (_allPayoutSchedule != null && _allPayoutSchedule.Count > 50) ? _allPayoutSchedule.Skip(50).Take(51).ToList() : null;
            set => ChangeAndNotify(ref _allPayoutSchedule2, value);
        }
        #endregion

        #region Recapitalization Materials
        /// <summary>
        /// Chooses the grid the print pages draw from: grid 3 if created and non-empty, else grid
        /// 2, else grid 1, else null. E.g. with grids 1 and 3 created and grid 3 holding only its
        /// blank row, grid 3 is chosen even though grid 1 has priced rows.
        /// </summary>
        private ObservableCollection<RecapMaterial> ActiveSiteRecapMaterials
        {
            get
            {
                if (CreateSite3 && (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0))
                {
                    return RecapMaterialsGrid3;
                }
                else if (CreateSite2 && (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0))
                {
                    return RecapMaterialsGrid2;
                }
                else if (CreateSite && (RecapMaterials != null && RecapMaterials.Count > 0))
                {
                    return RecapMaterials;
                }
                else
                {
                    return null;
                }
            }
        }

        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                // Reading the first page clears the page 2 and 3 flags; the later page getters set
                // them again when their pages exist.
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;
                int skipCount = 0;
                int takeCount = 20;

                var activeCollection = ActiveSiteRecapMaterials;
                // The test counts the whole grid, while Skip and Take run on the filtered list;
                // with no active grid the previously stored page is returned.
                if (activeCollection != null && activeCollection.Count() > 0)
                {
                    RecapMaterialGrid1 = true;

                    // Keeps rows with a non-empty Name, then only selected ones, then takes the
                    // first 20.
                    _recapMaterials1 = activeCollection?.Where(x => !string.IsNullOrEmpty(x.Name))?.ToList()?.
                        Where(y => y.IsSelected)?.ToList().Skip(skipCount).Take(takeCount)?.ToList();
                }

                return _recapMaterials1;
            }
        }

        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                int skipCount = 20;
                int takeCount = 25;

                var activeCollection = ActiveSiteRecapMaterials;
                // The more-than-20 test counts all rows, named or not; e.g. 25 rows of which 18
                // are named and selected pass the test, and the page comes out empty.
                if (activeCollection != null && activeCollection.Count() > 20)
                {

                    RecapMaterialGrid2 = true;

                    // Filtered rows 21 to 45 of the active grid.
                    _recapMaterials2 = activeCollection?.Where(x => !string.IsNullOrEmpty(x.Name))?.ToList()?.
                        Where(y => y.IsSelected)?.ToList().Skip(skipCount).Take(takeCount)?.ToList();
                }

                return _recapMaterials2;
            }
        }

        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                int skipCount = 45;
                int takeCount = 25;

                var activeCollection = ActiveSiteRecapMaterials;
                // Built once the grid holds more than 45 rows; it carries filtered rows 46 to 70.
                if (activeCollection != null && activeCollection.Count() > 45)
                {
                    RecapMaterialGrid3 = true;

                    _recapMaterials3 = activeCollection?.Where(x => !string.IsNullOrEmpty(x.Name))?.ToList()?.
                        Where(y => y.IsSelected)?.ToList().Skip(skipCount).Take(takeCount)?.ToList();

                }

                return _recapMaterials3;
            }
        }

        public List<RecapMaterial> RecapMaterials4
        {
            get
            {
                int skipCount = 70;
                int takeCount = 25;

                var activeCollection = ActiveSiteRecapMaterials;
                // Built once the grid holds more than 70 rows; it carries filtered rows 71 to 95,
                // and rows beyond that are in no page.
                if (activeCollection != null && activeCollection.Count() > 70)
                {


                    RecapMaterialGrid4 = true;

                    _recapMaterials4 = activeCollection?.Where(x => !string.IsNullOrEmpty(x.Name))?.ToList()?.
                        Where(y => y.IsSelected)?.ToList().Skip(skipCount).Take(takeCount)?.ToList();
                }

                return _recapMaterials4;
            }
        }

        public bool RecapMaterialGrid1
        {
            get => _recapMaterialGrid1;
            set => ChangeAndNotify(ref _recapMaterialGrid1, value);
        }
        public bool RecapMaterialGrid2
        {
            get => _recapMaterialGrid2;
            set => ChangeAndNotify(ref _recapMaterialGrid2, value);
        }
        public bool RecapMaterialGrid3
        {
            get => _recapMaterialGrid3;
            set => ChangeAndNotify(ref _recapMaterialGrid3, value);
        }
        public bool RecapMaterialGrid4
        {
            get => _recapMaterialGrid4;
            set => ChangeAndNotify(ref _recapMaterialGrid4, value);
        }
        public bool RecapMaterialGrid5
        {
            get => _recapMaterialGrid5;
            set => ChangeAndNotify(ref _recapMaterialGrid5, value);
        }
        #endregion

        #region Save
        public string SaveFileName
        {
            get => _saveFileName;
            // Backing for the saved file name binding; the save and open methods use the dialog's
            // FileName instead.
            set => ChangeAndNotify(ref _saveFileName, value);
        }
        #endregion
        #endregion

        #region Site RecapMaterials Datagrid Methods

        #region Site1 Datagrid Methods

        /// <summary>
        /// Creates the Site 1 list and hooks its handler before any row arrives, so each later Add
        /// is hooked and priced; with the list empty, UpdateSite1TotalCost sets Site1TotalCost to
        /// zero and refreshes PV.
        /// </summary>
        private void InitSite1()
        {
            // Don't update anything until done loading saved PATrust data
            if (InOpenFileMode) return;

            Site1RecapMaterials = new ObservableCollection<RecapMaterial>();
            Site1RecapMaterials.CollectionChanged += Site1RecapMaterials_CollectionChanged;
            UpdateSite1TotalCost();
        }

        /// <summary>
        /// The review works on copies, so review edits never change the Site 1 items. TotalCost is
        /// not copied; the review prices each copy again.
        /// </summary>
        private void InitSite1Review()
        {
            // A new list is created every time; the handler goes on before the copies are added so
            // that edits to any copy re-price the whole list.
            Site1ReviewRecapMaterials = new ObservableCollection<RecapMaterial>();
            Site1ReviewRecapMaterials.CollectionChanged += Site1ReviewRecapMaterials_CollectionChanged;

            // Add the items that are selected
            foreach (RecapMaterial item in Site1RecapMaterials)
            {
                // Only selected rows are copied, so unselected Site 1 rows have no counterpart and
                // every copy starts selected.
                if (item.IsSelected)
                {
                    RecapMaterial rm = new RecapMaterial()
                    {
                        IsSelected = item.IsSelected,
                        Name = item.Name,
                        YearInstalled = item.YearInstalled,
                        LifeCycle = item.LifeCycle,
                        PercentReplacement = item.PercentReplacement,
                        MaterialCostDefault = item.MaterialCostDefault,
                        MaterialCostCustom = item.MaterialCostCustom,
                        UseCustomCost = item.UseCustomCost,
                        IsNameEnabled = item.IsNameEnabled,
                        IsDeleteEnabled = item.IsDeleteEnabled
                    };

                    // Each Add fires Site1ReviewRecapMaterials_CollectionChanged, which re-prices
                    // the whole list; the call after the loop covers the case where nothing was
                    // copied.
                    Site1ReviewRecapMaterials.Add(rm);
                }
            }

            UpdateSite1ReviewCalculations();
        }

        #endregion
        #endregion
        #region Site2 Datagrid Methods
        /// <summary>
        /// Same as InitSite1 for Site 2, whose rows are priced against AnalysisYear2.
        /// </summary>
        private void InitSite2()
        {
            // Don't update anything until done loading saved PATrust data
            if (InOpenFileMode) return;

            Site2RecapMaterials = new ObservableCollection<RecapMaterial>();
            Site2RecapMaterials.CollectionChanged += Site2RecapMaterials_CollectionChanged;
            UpdateSite2TotalCost();
        }

        /// <summary>
        /// Same copying as InitSite1Review: selected Site 2 rows become separate copies without
        /// TotalCost, priced by Site2ReviewYear.
        /// </summary>
        private void InitSite2Review()
        {
            Site2ReviewRecapMaterials = new ObservableCollection<RecapMaterial>();
            Site2ReviewRecapMaterials.CollectionChanged += Site2ReviewRecapMaterials_CollectionChanged;

            // Add the items that are selected
            foreach (RecapMaterial item in Site2RecapMaterials)
            {
                if (item.IsSelected)
                {
                    RecapMaterial rm = new RecapMaterial()
                    {
                        IsSelected = item.IsSelected,
                        Name = item.Name,
                        YearInstalled = item.YearInstalled,
                        LifeCycle = item.LifeCycle,
                        PercentReplacement = item.PercentReplacement,
                        MaterialCostDefault = item.MaterialCostDefault,
                        MaterialCostCustom = item.MaterialCostCustom,
                        UseCustomCost = item.UseCustomCost,
                        IsNameEnabled = item.IsNameEnabled,
                        IsDeleteEnabled = item.IsDeleteEnabled
                    };

                    Site2ReviewRecapMaterials.Add(rm);
                }
            }

            UpdateSite2ReviewCalculations();
        }
        #endregion

        #region Initial No Review DataGrid Methods
        public void InitRecapMaterialsGrid1()
        {
            // Don't update anything until done loading saved PATrust data
            if (InOpenFileMode) return;

            // Replaces grid 1 with a new list; the previous collection and its rows are no longer
            // referenced by this property.
            RecapMaterials = new ObservableCollection<RecapMaterial>();


            // The handler is hooked before the Add so the blank row gets its PropertyChanged
            // handler, and the Add itself sets TotalCostSite1 and runs UpdateAllCalculations.
            RecapMaterials.CollectionChanged += RecapMaterials_CollectionChanged;
            // One blank row gives the DataGrid a row to edit; its empty Name keeps it out of the
            // print pages and the calculation-period and inflation re-pricing.
            RecapMaterials.Add(new RecapMaterial());
        }

        /// <summary>
        /// Same as InitRecapMaterialsGrid1 for grid 2 and its handler.
        /// </summary>
        public void InitRecapMaterialsGrid2()
        {
            // Don't update anything until done loading saved PATrust data
            if (InOpenFileMode) return;

            RecapMaterialsGrid2 = new ObservableCollection<RecapMaterial>();


            RecapMaterialsGrid2.CollectionChanged += RecapMaterialsGrid2_CollectionChanged;
            RecapMaterialsGrid2.Add(new RecapMaterial());
        }

        /// <summary>
        /// Same as InitRecapMaterialsGrid1 for grid 3 and its handler.
        /// </summary>
        public void InitRecapMaterialsGrid3()
        {
            // Don't update anything until done loading saved PATrust data
            if (InOpenFileMode) return;

            RecapMaterialsGrid3 = new ObservableCollection<RecapMaterial>();


            RecapMaterialsGrid3.CollectionChanged += RecapMaterialsGrid3_CollectionChanged;
            RecapMaterialsGrid3.Add(new RecapMaterial());
        }

        /// <summary>
        /// Keeps the current grid 1 rows hooked: added rows gain the item handler and removed ones
        /// lose it, so later edits on a removed row no longer touch the totals.
        /// </summary>
        private void RecapMaterials_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    //Add listener for each item on PropertyChanged event
                    newItem.PropertyChanged += RecapMaterial_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    //Remove listener for each item on PropertyChanged event
                    oldItem.PropertyChanged -= RecapMaterial_PropertyChanged;
                }
            }

            // Get Total Costo for all materials
            TotalCostSite1 = CalcTotalCostForSite1();

            // UpdateAllCalculations rebuilds the combined total, PV and payout but not
            // TotalCostSite1, which is why that sum is set just above.
            UpdateAllCalculations();
        }

        /// <summary>
        /// Re-prices only the row that changed, then rebuilds grid 1's sum, the combined total, PV
        /// and payout in that order, since PV reads the combined total and the payout schedule is
        /// built from it.
        /// </summary>
        private void RecapMaterial_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var objRecapMat = sender as RecapMaterial;

            if (objRecapMat != null)
            {
                // An install year after AnalysisYear is pulled back by ValidateYearInstalled and
                // this call stops without re-pricing; e.g. with AnalysisYear 2025, entering 2027
                // sets YearInstalled to 2024.
                if (e?.PropertyName == "YearInstalled" && !ValidateYearInstalled(objRecapMat, AnalysisYear, "New Review Year"))
                {
                    return;
                }

                // UseCustomCost picks the custom cost over the default one.
                var materialCost = objRecapMat.UseCustomCost ?
                    objRecapMat.MaterialCostCustom :
                    objRecapMat.MaterialCostDefault;

                // A zero cost, a zero life cycle or an unselected row is priced at zero, so such
                // rows add nothing to the sums.
                if (materialCost == decimal.Zero || objRecapMat.LifeCycle == 0 || !objRecapMat.IsSelected)
                {
                    objRecapMat.TotalCost = decimal.Zero;
                }
                else
                {
                    // Passes the grid's own analysis year along with the row's install year,
                    // replacement percentage and Installation amount.
                    objRecapMat.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                    RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    objRecapMat.LifeCycle,
                    materialCost,
                    objRecapMat.PercentReplacement,
                    AnalysisYear,
                    objRecapMat.YearInstalled,
                    objRecapMat.Installation);
                }

                TotalCostSite1 = CalcTotalCostForSite1();
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                UpdatePVRecapitalization();
                AllPayoutSchedule = GetPayoutSchedule();
            }
        }

        /// <summary>
        /// Re-prices every grid 1 row, named or not, with the current AnalysisYear; an empty or
        /// missing grid returns before any total is touched.
        /// </summary>
        private void UpdateRecapMaterialsForAnalysisYear()
        {
            if (RecapMaterials == null || RecapMaterials.Count == 0)
            {
                return;
            }
            else
            {


                foreach (RecapMaterial item in RecapMaterials)
                {
                    var materialCost = item.UseCustomCost ?
                        item.MaterialCostCustom :
                        item.MaterialCostDefault;

                    if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                    {
                        item.TotalCost = decimal.Zero;
                    }
                    else
                    {
                        item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                        RecapitalizationCostCalculationPeriod,
                        RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate,
                        item.LifeCycle,
                        materialCost,
                        item.PercentReplacement,
                        AnalysisYear,
                        item.YearInstalled,
                        item.Installation);
                    }
                }
            }

            TotalCostSite1 = CalcTotalCostForSite1();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            UpdatePVRecapitalization();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        /// <summary>
        /// Grid 2 counterpart of RecapMaterials_CollectionChanged, refreshing TotalCostSite2 before
        /// the full recalculation.
        /// </summary>
        private void RecapMaterialsGrid2_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    //Add listener for each item on PropertyChanged event
                    newItem.PropertyChanged += RecapMaterialGrid2_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    //Remove listener for each item on PropertyChanged event
                    oldItem.PropertyChanged -= RecapMaterialGrid2_PropertyChanged;
                }
            }

            // Get Total Costo for all materials
            TotalCostSite2 = CalcTotalCostForSite2();

            UpdateAllCalculations();
        }

        /// <summary>
        /// Grid 2 counterpart of RecapMaterial_PropertyChanged: the install year is checked and the
        /// row priced against AnalysisYear2.
        /// </summary>
        private void RecapMaterialGrid2_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var objRecapMat = sender as RecapMaterial;

            if (objRecapMat != null)
            {
                if (e?.PropertyName == "YearInstalled" && !ValidateYearInstalled(objRecapMat, AnalysisYear2, "New Review Year 2"))
                {
                    return;
                }

                var materialCost = objRecapMat.UseCustomCost ?
                    objRecapMat.MaterialCostCustom :
                    objRecapMat.MaterialCostDefault;

                if (materialCost == decimal.Zero || objRecapMat.LifeCycle == 0 || !objRecapMat.IsSelected)
                {
                    objRecapMat.TotalCost = decimal.Zero;
                }
                else
                {
                    objRecapMat.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                    RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    objRecapMat.LifeCycle,
                    materialCost,
                    objRecapMat.PercentReplacement,
                    AnalysisYear2,
                    objRecapMat.YearInstalled,
                    objRecapMat.Installation);
                }

                TotalCostSite2 = CalcTotalCostForSite2();
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                UpdatePVRecapitalization();
                AllPayoutSchedule = GetPayoutSchedule();
            }
        }

        /// <summary>
        /// Grid 2 counterpart of UpdateRecapMaterialsForAnalysisYear, pricing every row with
        /// AnalysisYear2.
        /// </summary>
        private void UpdateRecapMaterialsGrid2ForAnalysisYear()
        {
            if (RecapMaterialsGrid2 == null || RecapMaterialsGrid2.Count == 0)
            {
                return;
            }
            else
            {
                foreach (RecapMaterial item in RecapMaterialsGrid2)
                {


                    var materialCost = item.UseCustomCost ?
                        item.MaterialCostCustom :
                        item.MaterialCostDefault;

                    if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                    {
                        item.TotalCost = decimal.Zero;
                    }
                    else
                    {
                        item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                        RecapitalizationCostCalculationPeriod,
                        RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate,
                        item.LifeCycle,
                        materialCost,
                        item.PercentReplacement,
                        AnalysisYear2,
                        item.YearInstalled,
                        item.Installation);
                    }
                }
            }

            TotalCostSite2 = CalcTotalCostForSite2();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            UpdatePVRecapitalization();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        /// <summary>
        /// Grid 3 counterpart of RecapMaterials_CollectionChanged, refreshing TotalCostSite3 before
        /// the full recalculation.
        /// </summary>
        private void RecapMaterialsGrid3_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    //Add listener for each item on PropertyChanged event
                    newItem.PropertyChanged += RecapMaterialGrid3_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    //Remove listener for each item on PropertyChanged event
                    oldItem.PropertyChanged -= RecapMaterialGrid3_PropertyChanged;
                }
            }

            // Get Total Costo for all materials
            TotalCostSite3 = CalcTotalCostForSite3();

            UpdateAllCalculations();

        }

        /// <summary>
        /// Grid 3 counterpart of RecapMaterial_PropertyChanged: the install year is checked and the
        /// row priced against AnalysisYear3.
        /// </summary>
        private void RecapMaterialGrid3_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var objRecapMat = sender as RecapMaterial;

            if (objRecapMat != null)
            {
                if (e?.PropertyName == "YearInstalled" && !ValidateYearInstalled(objRecapMat, AnalysisYear3, "New Review Year 3"))
                {
                    return;
                }

                var materialCost = objRecapMat.UseCustomCost ?
                    objRecapMat.MaterialCostCustom :
                    objRecapMat.MaterialCostDefault;

                if (materialCost == decimal.Zero || objRecapMat.LifeCycle == 0 || !objRecapMat.IsSelected)
                {
                    objRecapMat.TotalCost = decimal.Zero;
                }
                else
                {
                    objRecapMat.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                    RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    objRecapMat.LifeCycle,
                    materialCost,
                    objRecapMat.PercentReplacement,
                    AnalysisYear3,
                    objRecapMat.YearInstalled,
                    objRecapMat.Installation);
                }

                TotalCostSite3 = CalcTotalCostForSite3();
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                UpdatePVRecapitalization();
                AllPayoutSchedule = GetPayoutSchedule();
            }
        }

        /// <summary>
        /// Grid 3 counterpart of UpdateRecapMaterialsForAnalysisYear, pricing every row with
        /// AnalysisYear3.
        /// </summary>
        private void UpdateRecapMaterialsGrid3ForAnalysisYear()
        {
            if (RecapMaterialsGrid3 == null || RecapMaterialsGrid3.Count == 0)
            {
                return;
            }
            else
            {
                foreach (RecapMaterial item in RecapMaterialsGrid3)
                {


                    var materialCost = item.UseCustomCost ?
                        item.MaterialCostCustom :
                        item.MaterialCostDefault;

                    if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                    {
                        item.TotalCost = decimal.Zero;
                    }
                    else
                    {
                        item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                        RecapitalizationCostCalculationPeriod,
                        RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate,
                        item.LifeCycle,
                        materialCost,
                        item.PercentReplacement,
                        AnalysisYear3,
                        item.YearInstalled,
                        item.Installation);
                    }
                }
            }

            TotalCostSite3 = CalcTotalCostForSite3();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            UpdatePVRecapitalization();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        /// <summary>
        /// Re-prices the named rows of all three grids with the new period, each against its own
        /// analysis year; rows with an empty Name keep their previous TotalCost.
        /// </summary>
        private void UpdateRecapMaterialsForCalculationPeriod()
        {
            // Update Site 1 cost collection
            if (RecapMaterials != null && RecapMaterials.Count > 0)
            {
                foreach (RecapMaterial item in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        var materialCost = item.UseCustomCost ?
                            item.MaterialCostCustom :
                            item.MaterialCostDefault;

                        if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                        {
                            item.TotalCost = decimal.Zero;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate,
                            item.LifeCycle,
                            materialCost,
                            item.PercentReplacement,
                            AnalysisYear,
                            item.YearInstalled,
                            item.Installation);
                        }
                    }
                }
            }

            // Update Site 2 cost collection
            if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
            {
                foreach (RecapMaterial item in RecapMaterialsGrid2)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        var materialCost = item.UseCustomCost ?
                            item.MaterialCostCustom :
                            item.MaterialCostDefault;

                        if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                        {
                            item.TotalCost = decimal.Zero;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate,
                            item.LifeCycle,
                            materialCost,
                            item.PercentReplacement,
                            AnalysisYear2,
                            item.YearInstalled,
                            item.Installation);
                        }
                    }
                }
            }

            // Update Site 3 cost collection
            if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
            {
                foreach (RecapMaterial item in RecapMaterialsGrid3)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        var materialCost = item.UseCustomCost ?
                            item.MaterialCostCustom :
                            item.MaterialCostDefault;

                        if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                        {
                            item.TotalCost = decimal.Zero;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate,
                            item.LifeCycle,
                            materialCost,
                            item.PercentReplacement,
                            AnalysisYear3,
                            item.YearInstalled,
                            item.Installation);
                        }
                    }
                }
            }

            // After the three grids are re-priced, grid 1's sum, the combined total, PV and payout
            // are rebuilt in that order.
            TotalCostSite1 = CalcTotalCostForSite1();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            UpdatePVRecapitalization();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        /// <summary>
        /// Re-prices named grid rows as the calculation-period update does, and also refreshes
        /// TotalBondCost on selected copies of both sites; it computes no totals, so its callers
        /// follow it with UpdateAllCalculations.
        /// </summary>
        private void UpdateRecapMaterialsForInflationRate()
        {
            if (RecapMaterials != null && RecapMaterials.Count > 0)
            {
                foreach (RecapMaterial item in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        var materialCost = item.UseCustomCost ? item.MaterialCostCustom : item.MaterialCostDefault;

                        if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                        {
                            item.TotalCost = decimal.Zero;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate,
                            item.LifeCycle,
                            materialCost,
                            item.PercentReplacement,
                            AnalysisYear,
                            item.YearInstalled,
                            item.Installation);
                        }
                    }
                }
            }

            if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
            {
                foreach (RecapMaterial item in RecapMaterialsGrid2)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        var materialCost = item.UseCustomCost ?
                            item.MaterialCostCustom :
                            item.MaterialCostDefault;

                        if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                        {
                            item.TotalCost = decimal.Zero;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate,
                            item.LifeCycle,
                            materialCost,
                            item.PercentReplacement,
                            AnalysisYear2,
                            item.YearInstalled,
                            item.Installation);
                        }
                    }
                }
            }
            if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
            {
                foreach (RecapMaterial item in RecapMaterialsGrid3)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        var materialCost = item.UseCustomCost ?
                            item.MaterialCostCustom :
                            item.MaterialCostDefault;

                        if (materialCost == decimal.Zero || item.LifeCycle == 0 || !item.IsSelected)
                        {
                            item.TotalCost = decimal.Zero;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate,
                            item.LifeCycle,
                            materialCost,
                            item.PercentReplacement,
                            AnalysisYear3,
                            item.YearInstalled,
                            item.Installation);
                        }
                    }
                }

            }

            if (Site1ReviewRecapMaterials != null && Site1ReviewRecapMaterials.Count > 0)
            {
                foreach (RecapMaterial item in Site1ReviewRecapMaterials)
                {
                    if (item.IsSelected)
                    {
                        var materialCost = item.UseCustomCost ? item.MaterialCostCustom : item.MaterialCostDefault;

                        // Copies are priced with CalcTotalTrustCost rather than the grid formula,
                        // using the review year and the main inflation and return rates.
                        item.TotalBondCost = PATrustFundCalculations.CalcTotalTrustCost(
                            materialCost,
                            item.LifeCycle,
                            Site1ReviewYear,
                            item.YearInstalled,
                            InflationRate,
                            EffectiveRateOfReturn,
                            item.PercentReplacement);
                    }
                }
            }

            if (Site2ReviewRecapMaterials != null && Site2ReviewRecapMaterials.Count > 0)
            {
                foreach (RecapMaterial item in Site2ReviewRecapMaterials)
                {
                    if (item.IsSelected)
                    {
                        var materialCost = item.UseCustomCost ? item.MaterialCostCustom : item.MaterialCostDefault;

                        item.TotalBondCost = PATrustFundCalculations.CalcTotalTrustCost(
                            materialCost,
                            item.LifeCycle,
                            Site2ReviewYear,
                            item.YearInstalled,
                            InflationRate,
                            EffectiveRateOfReturn,
                            item.PercentReplacement);
                    }
                }
            }
        }

        #endregion

        #region Site1 Datagrid Handlers

        /// <summary>
        /// Hooks new Site 1 rows and unhooks removed ones, then re-prices the whole list; during a
        /// load, each added row therefore re-prices all rows loaded so far.
        /// </summary>
        private void Site1RecapMaterials_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    //Add listener for each item on PropertyChanged event
                    newItem.PropertyChanged += Site1RecapMaterial_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    //Remove listener for each item on PropertyChanged event
                    oldItem.PropertyChanged -= Site1RecapMaterial_PropertyChanged;
                }
            }

            UpdateSite1TotalCost();
        }

        /// <summary>
        /// Any property change on a Site 1 row, whatever the property, re-prices the whole list and
        /// refreshes PV.
        /// </summary>
        private void Site1RecapMaterial_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateSite1TotalCost();
        }

        /// <summary>
        /// Each change to the Site 1 copy list re-prices all selected copies; no total or PV is
        /// touched.
        /// </summary>
        private void Site1ReviewRecapMaterials_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    //Add listener for each item on PropertyChanged event
                    newItem.PropertyChanged += Site1ReviewRecapMaterial_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    //Remove listener for each item on PropertyChanged event
                    oldItem.PropertyChanged -= Site1ReviewRecapMaterial_PropertyChanged;
                }
            }

            UpdateSite1ReviewCalculations();
        }

        /// <summary>
        /// Any edit to a copy re-prices every selected copy, not only the edited one.
        /// </summary>
        private void Site1ReviewRecapMaterial_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateSite1ReviewCalculations();
        }
        #endregion

        #region Site2 Datagrid Handlers
        /// <summary>
        /// Site 2 counterpart of Site1RecapMaterials_CollectionChanged, ending in
        /// UpdateSite2TotalCost.
        /// </summary>
        private void Site2RecapMaterials_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    //Add listener for each item on PropertyChanged event
                    newItem.PropertyChanged += Site2RecapMaterial_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    //Remove listener for each item on PropertyChanged event
                    oldItem.PropertyChanged -= Site2RecapMaterial_PropertyChanged;
                }
            }

            UpdateSite2TotalCost();
        }

        /// <summary>
        /// Any property change on a Site 2 row re-prices the whole Site 2 list and refreshes PV.
        /// </summary>
        private void Site2RecapMaterial_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateSite2TotalCost();
        }
        /// <summary>
        /// Site 2 counterpart of the copy-list handler, re-pricing with Site2ReviewYear.
        /// </summary>
        private void Site2ReviewRecapMaterials_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    //Add listener for each item on PropertyChanged event
                    newItem.PropertyChanged += Site2ReviewRecapMaterial_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    //Remove listener for each item on PropertyChanged event
                    oldItem.PropertyChanged -= Site2ReviewRecapMaterial_PropertyChanged;
                }
            }

            UpdateSite2ReviewCalculations();
        }

        /// <summary>
        /// Any edit to a Site 2 copy re-prices every selected Site 2 copy.
        /// </summary>
        private void Site2ReviewRecapMaterial_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateSite2ReviewCalculations();
        }

        #endregion

        #region Site1 Deleter
        /// <summary>
        /// Turns grid 1 off first, which hides it and rebuilds the total and payout without it,
        /// then empties Site 1 and its copies, zeroes its total and hides it so PV drops it; the
        /// closing UpdateAllCalculations brings every figure back in line.
        /// </summary>
        public void DeleteSite1Method()
        {
            CreateSite = false;

            if (Site1RecapMaterials != null)
            {
                // Clear passes through the collection handler, which re-prices the now empty list
                // and sets Site1TotalCost to zero before the explicit assignment below.
                Site1RecapMaterials.Clear();
            }

            if (Site1ReviewRecapMaterials != null)
            {
                Site1ReviewRecapMaterials.Clear();
            }

            Site1TotalCost = decimal.Zero;
            ShowSite1 = false;

            UpdateAllCalculations();
        }
        #endregion

        #region Site2 Deleter

        /// <summary>
        /// Same steps as DeleteSite1Method, for grid 2 and Site 2.
        /// </summary>
        public void DeleteSite2Method()
        {
            CreateSite2 = false;

            if (Site2RecapMaterials != null)
            {
                Site2RecapMaterials.Clear();
            }

            if (Site2ReviewRecapMaterials != null)
            {
                Site2ReviewRecapMaterials.Clear();
            }

            Site2TotalCost = decimal.Zero;
            ShowSite2 = false;

            UpdateAllCalculations();
        }
        #endregion

        #region Datagrid Deleters
        /// <summary>
        /// Removes the DataGrid row passed in. Null is ignored and the DataGrid's new-row
        /// placeholder, whose ToString is "{NewItemPlaceholder}", is skipped; any other value must
        /// be a RecapMaterial or the cast throws.
        /// </summary>
        public void DeleteSite1ItemMethod(object parameter)
        {
            if (parameter == null)
                return;

            if (parameter.ToString() != "{NewItemPlaceholder}")
            {
                RecapMaterial mat = (RecapMaterial)parameter;
                // A row not in the list is left alone, since Remove then returns false and raises
                // no change; otherwise the handler unhooks it and re-prices Site 1.
                Site1RecapMaterials.Remove(mat);
            }
        }

        /// <summary>
        /// Same guards as DeleteSite1ItemMethod; the removal re-prices Site 2 through its
        /// collection handler.
        /// </summary>
        public void DeleteSite2ItemMethod(object parameter)
        {
            if (parameter == null)
                return;

            if (parameter.ToString() != "{NewItemPlaceholder}")
            {
                RecapMaterial mat = (RecapMaterial)parameter;
                Site2RecapMaterials.Remove(mat);
            }
        }

        /// <summary>
        /// Same guards; the removal re-prices the remaining Site 1 copies and leaves the Site 1
        /// rows unchanged.
        /// </summary>
        public void DeleteSite1ReviewItemMethod(object parameter)
        {
            if (parameter == null)
                return;

            if (parameter.ToString() != "{NewItemPlaceholder}")
            {
                RecapMaterial mat = (RecapMaterial)parameter;
                Site1ReviewRecapMaterials.Remove(mat);
            }
        }

        /// <summary>
        /// Same guards; the removal re-prices the remaining Site 2 copies.
        /// </summary>
        public void DeleteSite2ReviewItemMethod(object parameter)
        {
            if (parameter == null)
                return;

            if (parameter.ToString() != "{NewItemPlaceholder}")
            {
                RecapMaterial mat = (RecapMaterial)parameter;
                Site2ReviewRecapMaterials.Remove(mat);
            }
        }

        /// <summary>
        /// Same guards; the removal unhooks the row, rebuilds grid 1's sum and runs the full
        /// recalculation through RecapMaterials_CollectionChanged.
        /// </summary>
        public void DeleteRecapMaterialMethod(object parameter)
        {
            if (parameter == null)
                return;

            if (parameter.ToString() != "{NewItemPlaceholder}")
                {
                RecapMaterial mat = (RecapMaterial)parameter;
                RecapMaterials.Remove(mat);
            }
        }

        /// <summary>
        /// Same guards for grid 2, whose handler rebuilds TotalCostSite2 and then everything
        /// derived from it.
        /// </summary>
        public void DeleteRecapMaterialGrid2Method(object parameter)
        {
            if (parameter == null)
                return;

            if (parameter.ToString() != "{NewItemPlaceholder}")
                {
                RecapMaterial mat = (RecapMaterial)parameter;
                RecapMaterialsGrid2.Remove(mat);
            }
        }

        /// <summary>
        /// Same guards for grid 3, whose handler rebuilds TotalCostSite3 and then everything
        /// derived from it.
        /// </summary>
        public void DeleteRecapMaterialGrid3Method(object parameter)
        {
            if (parameter == null)
                return;

            if (parameter.ToString() != "{NewItemPlaceholder}")
                {
                RecapMaterial mat = (RecapMaterial)parameter;
                RecapMaterialsGrid3.Remove(mat);
            }
        }

        #endregion

        #region Check for changes

        /// <summary>
        /// Prices every selected Site 1 row against AnalysisYear and sums them, setting unselected
        /// rows to zero; e.g. rows priced 1000 and 250 plus an unselected row give Site1TotalCost
        /// 1250. A missing list returns before PV is touched.
        /// </summary>
        private void UpdateSite1TotalCost()
        {
            if (Site1RecapMaterials == null)
            {
                return;
            }
            else
            {
                decimal tempTotalCost = default;

                foreach (RecapMaterial item in Site1RecapMaterials)
                {
                    if (item.IsSelected)
                    {
                        var materialCost = item.UseCustomCost ?
                            item.MaterialCostCustom :
                            item.MaterialCostDefault;

                        // Selection was checked above, so this test only covers a zero cost or a
                        // zero life cycle.
                        if (materialCost == decimal.Zero || item.LifeCycle == 0)
                        {
                            item.TotalCost = decimal.Zero;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate,
                            item.LifeCycle,
                            materialCost,
                            item.PercentReplacement,
                            AnalysisYear,
                            item.YearInstalled,
                            item.Installation);
                        }

                        // Only selected rows reach this sum.
                        tempTotalCost += item.TotalCost;
                    }
                    else
                    {
                        item.TotalCost = decimal.Zero;
                    }
                }

                // Site1TotalCost is assigned before PV is rebuilt, because
                // UpdatePVRecapitalization reads it.
                Site1TotalCost = tempTotalCost;
                UpdatePVRecapitalization();
            }
        }

        /// <summary>
        /// Site 2 counterpart of UpdateSite1TotalCost, priced against AnalysisYear2.
        /// </summary>
        private void UpdateSite2TotalCost()
        {
            if (Site2RecapMaterials == null)
            {
                return;
            }
            else
            {
                decimal tempTotalCost = default;

                foreach (RecapMaterial item in Site2RecapMaterials)
                {
                    if (item.IsSelected)
                    {
                        var materialCost = item.UseCustomCost ?
                            item.MaterialCostCustom :
                            item.MaterialCostDefault;

                        if (materialCost == decimal.Zero || item.LifeCycle == 0)
                        {
                            item.TotalCost = decimal.Zero;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCostWithAge(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate,
                            item.LifeCycle,
                            materialCost,
                            item.PercentReplacement,
                            AnalysisYear2,
                            item.YearInstalled,
                            item.Installation);
                        }

                        tempTotalCost += item.TotalCost;
                    }
                    else
                    {
                        item.TotalCost = decimal.Zero;
                    }
                }

                Site2TotalCost = tempTotalCost;
                UpdatePVRecapitalization();
            }
        }

        /// <summary>
        /// Sets TotalBondCost on each selected Site 1 copy from its chosen cost, life cycle,
        /// Site1ReviewYear, install year, the inflation and return rates and its replacement
        /// percentage; unselected copies keep the TotalBondCost they had.
        /// </summary>
        private void UpdateSite1ReviewCalculations()
        {
            if (Site1ReviewRecapMaterials == null)
            {
                return;
            }
            else
            {
                foreach (RecapMaterial item in Site1ReviewRecapMaterials)
                {
                    if (item.IsSelected)
                    {
                        var materialCost = item.UseCustomCost ? item.MaterialCostCustom : item.MaterialCostDefault;

                        item.TotalBondCost = PATrustFundCalculations.CalcTotalTrustCost(
                            materialCost,
                            item.LifeCycle,
                            Site1ReviewYear,
                            item.YearInstalled,
                            InflationRate,
                            EffectiveRateOfReturn,
                            item.PercentReplacement);
                    }
                }
            }
        }

        /// <summary>
        /// Site 2 counterpart, using Site2ReviewYear.
        /// </summary>
        private void UpdateSite2ReviewCalculations()
        {
            if (Site2ReviewRecapMaterials == null)
            {
                return;
            }
            else
            {
                foreach (RecapMaterial item in Site2ReviewRecapMaterials)
                {
                    if (item.IsSelected)
                    {
                        var materialCost = item.UseCustomCost ? item.MaterialCostCustom : item.MaterialCostDefault;

                        item.TotalBondCost = PATrustFundCalculations.CalcTotalTrustCost(
                            materialCost,
                            item.LifeCycle,
                            Site2ReviewYear,
                            item.YearInstalled,
                            InflationRate,
                            EffectiveRateOfReturn,
                            item.PercentReplacement);
                    }
                }
            }
        }
 
        /// <summary>
        /// Adds each named site's total only when that site is shown, plus the combined grid total;
        /// e.g. Site 1 shown at 500, Site 2 hidden at 300 and a grid total of 200 give 700.
        /// </summary>
        private void UpdatePVRecapitalization()
        {
            decimal temp = default;

            if (ShowSite1)
            {
                temp += Site1TotalCost;
            }

            if (ShowSite2)
            {
                temp += Site2TotalCost;
            }

            // The grid total is added whether or not any grid is created; with none created it has
            // been set to zero.
            temp += CalcRecapitalizationCostTotal;
            PVRecapitalization = temp;
        }

        /// <summary>
        /// Full recompute: the rates first, then the named sites' rows, then the combined grid
        /// total, then PV and payout, each step reading what the one before wrote. Grid rows are
        /// not re-priced here and TotalCostSite1 to 3 are not rebuilt.
        /// </summary>
        private void UpdateAllCalculations()
        {
            BondRatio = 100.0 - StockRatio;
            // The return rate must be current before the site rows are priced, since
            // RecapitalizationCostNetRateOfReturn reads it.
            EffectiveRateOfReturn = PATrustFundCalculations.CalcEffectiveRateOfReturn(StockRatio, BondRatio, TrustFees, 11.1, 5.25);
            UpdateSite1TotalCost();
            UpdateSite2TotalCost();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            UpdatePVRecapitalization();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        #endregion

        #region Calculation Methods
        /// <summary>
        /// Sums the TotalCost of selected rows in each created grid but returns one grid's sum:
        /// grid 3's if created and positive, else grid 2's if created and positive, else grid 1's,
        /// which is zero when grid 1 is not created. E.g. grid 1 at 100, grid 2 created with
        /// nothing selected and grid 3 at 50 give 50; with grid 3 off the result is 100.
        /// </summary>
        public decimal CalcRecapMaterialsTotalCost()
        {
            List<decimal> total1 = new List<decimal>();

            if (CreateSite && RecapMaterials != null)
            {
                foreach (RecapMaterial item in RecapMaterials)
                {
                    if (item.IsSelected)
                    {
                        total1.Add(item.TotalCost);
                    }
                }
            }

            List<decimal> total2 = new List<decimal>();

            if (CreateSite2 && RecapMaterialsGrid2 != null)
            {
                foreach (RecapMaterial item in RecapMaterialsGrid2)
                {
                    if (item.IsSelected)
                    {
                        total2.Add(item.TotalCost);
                    }
                }
            }

            List<decimal> total3 = new List<decimal>();

            if (CreateSite3 && RecapMaterialsGrid3 != null)
            {
                foreach (RecapMaterial item in RecapMaterialsGrid3)
                {
                    if (item.IsSelected)
                    {
                        total3.Add(item.TotalCost);
                    }
                }
            }

            // A created grid whose selected rows sum to zero falls through to the next grid down.
            if (CreateSite3 && total3.Sum() > 0)
            {
                return total3.Sum();
            }
            if (CreateSite2 && total2.Sum() > 0)
            {
                return total2.Sum();
            }
            else
            {
                return total1.Sum();
            }
        }

        /// <summary>
        /// Sums every grid 1 row without checking IsSelected, relying on the pricing code having
        /// zeroed unselected rows; rows loaded from a file keep their saved TotalCost until priced
        /// again.
        /// </summary>
        private decimal CalcTotalCostForSite1()
        {
            if (RecapMaterials == null || RecapMaterials.Count == 0)
            {
                return decimal.Zero;
            }
            else
            {
                decimal total = default;

                foreach (RecapMaterial item in RecapMaterials)
                {
                    total += item.TotalCost;
                }

                return total;
            }
        }

        /// <summary>
        /// Same unfiltered sum over grid 2.
        /// </summary>
        private decimal CalcTotalCostForSite2()
        {
            if (RecapMaterialsGrid2 == null || RecapMaterialsGrid2.Count == 0)
            {
                return decimal.Zero;
            }
            else
            {
                decimal total = default;

                foreach (RecapMaterial item in RecapMaterialsGrid2)
                {
                    total += item.TotalCost;
                }

                return total;
            }
        }

        /// <summary>
        /// Same unfiltered sum over grid 3.
        /// </summary>
        private decimal CalcTotalCostForSite3()
        {
            if (RecapMaterialsGrid3 == null || RecapMaterialsGrid3.Count == 0)
            {
                return decimal.Zero;
            }
            else
            {
                decimal total = default;

                foreach (RecapMaterial item in RecapMaterialsGrid3)
                {
                    total += item.TotalCost;
                }

                return total;
            }
        }

        /// <summary>
        /// Builds one schedule per created grid and concatenates them in grid order; each call gets
        /// the same period and rates, the combined CalcRecapitalizationCostTotal, zero as the fifth
        /// argument and that grid's rows, so the combined total must be current before this runs.
        /// </summary>
        private List<PayoutSchedule> GetPayoutSchedule()
        {
            List<PayoutSchedule> fullPayout = new List<PayoutSchedule>();

            if (CreateSite && RecapMaterials != null)
            {
                List<PayoutSchedule> ps = PATrustFundCalculations.BuildPayoutSchedule(
                       RecapitalizationCostCalculationPeriod,
                       RecapitalizationCostInflationRate,
                       RecapitalizationCostNetRateOfReturn,
                       CalcRecapitalizationCostTotal,
                       decimal.Zero,
                       RecapMaterials.ToList());
                // A null schedule from the calculation is skipped rather than added.
                if (ps != null)
                    fullPayout.AddRange(ps);
            }

            if (CreateSite2 && RecapMaterialsGrid2 != null)
            {
                List<PayoutSchedule> ps = PATrustFundCalculations.BuildPayoutSchedule(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostInflationRate,
                            RecapitalizationCostNetRateOfReturn,
                            CalcRecapitalizationCostTotal,
                            decimal.Zero,
                            RecapMaterialsGrid2.ToList());
                if (ps != null)
                    fullPayout.AddRange(ps);
            }
            if (CreateSite3 && RecapMaterialsGrid3 != null)
            {
                List<PayoutSchedule> ps = PATrustFundCalculations.BuildPayoutSchedule(
                            RecapitalizationCostCalculationPeriod,
                            RecapitalizationCostInflationRate,
                            RecapitalizationCostNetRateOfReturn,
                            CalcRecapitalizationCostTotal,
                            decimal.Zero,
                            RecapMaterialsGrid3.ToList());
                if (ps != null)
                    fullPayout.AddRange(ps);
            }

            // No schedule at all yields null rather than an empty list, which AllPayoutSchedule1
            // and AllPayoutSchedule2 then report as null.
            if (fullPayout.Count > 0)
            {
                return fullPayout;
            }

            return null;
        }

        #endregion
        #endregion

        #region File Methods
        public void ShowHelp()
        {
            // Passes the path PathHelper resolves for the help page to Process.Start; any failure
            // to start comes back as that call's exception.
            System.Diagnostics.Process.Start(PathHelper.GetHelpPath("TestHtmlPage.html"));
        }
        #region Error Handling
        public bool IsError
        {
            get => _isError;
            set => ChangeAndNotify(ref _isError, value);
        }

        public bool IsMajorError
        {
            get => _isMajorError;
            set => ChangeAndNotify(ref _isMajorError, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => ChangeAndNotify(ref _errorMessage, value);
        }

        public string ErrorMessageShort
        {
            get => _errorMessageShort;
            set => ChangeAndNotify(ref _errorMessageShort, value);
        }

        /// <summary>
        /// Resets the four error properties and leaves IsOpenFlyoutError as it is.
        /// </summary>
        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }
        /// <summary>
        /// Opens the error flyout with empty message text; IsMajorError stays false.
        /// </summary>
        private void ShowError()
        {
            IsError = true;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// The message goes into ErrorMessageShort while ErrorMessage is cleared; passing isError
        /// false opens the flyout with the message while IsError stays false.
        /// </summary>
        private void ShowError(string message, bool isError = true)
        {
            IsError = isError;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = message;
        }
        /// <summary>
        /// Like the parameterless ShowError, but also sets IsMajorError.
        /// </summary>
        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Accepts when the proposed year is not positive or the grid is empty or missing;
        /// otherwise it refuses only a year below the grid's latest YearInstalled. E.g. rows
        /// installed in 2010 and 2022 refuse 2021 and accept 2022 or later.
        /// </summary>
        private bool ValidateAnalysisYear(int proposedValue, ObservableCollection<RecapMaterial> materials, string label)
        {
            if (proposedValue <= 0 || materials == null || materials.Count == 0)
            {
                return true;
            }

            // Null rows count as year 0, so a grid whose YearInstalled values are all 0 accepts
            // any year through the check below.
            var maxYear = materials?.Select(item => item?.YearInstalled ?? 0)?.DefaultIfEmpty(0).Max() ?? 0;
            if (maxYear > 0 && proposedValue < maxYear)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// When a row's install year lies after the analysis year, it is moved to the year before
        /// the analysis year, never below 0, and false is returned; e.g. analysis year 2025 and
        /// YearInstalled 2030 give 2024. A null row or a non-positive analysis year passes
        /// unchecked.
        /// </summary>
        private bool ValidateYearInstalled(RecapMaterial material, int analysisYear, string label)
        {
            if (material == null || analysisYear <= 0)
            {
                return true;
            }

            if (material.YearInstalled > analysisYear)
            {
                var fallback = Math.Max(analysisYear - 1, 0);
                // Assigns only when the value differs, so a row already at the fallback year is
                // not set again.
                if (material.YearInstalled != fallback)
                {
                    material.YearInstalled = fallback;
                }

                return false;
            }

            return true;
        }

        public async void ErrorMessageAsync(string message)
        {
            // Shows a message dialog titled with ModuleType; being async void, callers cannot
            // await it or catch its exceptions.
            await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
        }

        public bool IsOpenFlyoutError
        {
            get => _isOpenFlyoutError;
            set => ChangeAndNotify(ref _isOpenFlyoutError, value);
        }
        #endregion

        #region Shared Methods for Opening and Saving Files

        /// <summary>
        /// Token returned by the last Subscribe; a second Subscribe replaces it without disposing
        /// the first.
        /// </summary>
        private IDisposable unsubscriber;

        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            unsubscriber = provider.Subscribe(this);
        }

        /// <summary>
        /// Needs a prior Subscribe: with no token stored, Dispose is called on null and throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        /// <summary>
        /// Keeps one SharedData per ModuleId: an entry with the same id is replaced in place at
        /// index i and the loop returns at once, so enumeration does not continue over the changed
        /// collection; an unseen id is appended.
        /// </summary>
        public void OnNext(SharedData data)
        {
            if (SharedDataCollection.Count > 0)
            {
                int i = 0;
                foreach (SharedData sd in SharedDataCollection)
                {
                    if (sd.ModuleId == data.ModuleId)
                    {
                        SharedDataCollection[i] = data;
                        return;
                    }

                    i++;
                }
            }

            SharedDataCollection.Add(data);
        }

        public void OnError(Exception error)
        {
            // Provider errors and completion are only written to the console; shared data already
            // received stays in SharedDataCollection.
            Console.Write("OnError()!");
        }

        public void OnCompleted()
        {
            Console.Write("OnCompleted()");
        }

        /// <summary>
        /// Collects every public property's name and value by reflection before the dialog opens,
        /// which runs each getter: the print-page getters change their RecapMaterialGrid flags, and
        /// the shared-name getters may cache values from SharedDataCollection.
        /// </summary>
        public void SaveCurrentFile()
        {
            List<Item> items = new List<Item>();

            foreach (System.Reflection.PropertyInfo prop in this.GetType().GetProperties())
            {
                items.Add(new Item(prop.Name, prop.GetValue(this)));
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PA Trust Tool file (*.PATrustTool)|*.PATrustTool";
            saveFileDialog.FileName = "PATrustTool";

            // Cancelling writes nothing but still closes the module flyout below.
            if (saveFileDialog.ShowDialog() == true)
            {
                // The root is tool, with the property values under items, then one child per
                // non-empty grid and per non-empty named site; empty or missing lists are left out
                // of the file.
                var xmlData = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), null);
                XElement xelemRoot = new XElement(
                        "tool",
                        new XElement("items",
                            from item in items
                            select new XElement("item",
                                new XElement("name", item.Name),
                                new XElement("value", item.Value))));

                if (RecapMaterials != null && RecapMaterials.Count > 0)
                {
                    // Each grid row becomes a RecapMaterial element whose attributes match what
                    // OpenPATrustXmlAndAssignXDocumentValues reads back; a null Name is written as
                    // an empty string, so that row is dropped on the next load.
                    xelemRoot.Add(new XElement("RecapMaterials",
                        from x in RecapMaterials
                        select new XElement("RecapMaterial",
                            new XAttribute("Name", (x.Name != null) ? x.Name : ""),
                            new XAttribute("NameFixed", (x.NameFixed != null) ? x.NameFixed : ""),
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
                            new XAttribute("TotalCost", x.TotalCost))));
                }

                if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
                {
                    xelemRoot.Add(new XElement("RecapMaterialsGrid2",
                        from x in RecapMaterialsGrid2
                        select new XElement("RecapMaterial",
                            new XAttribute("Name", (x.Name != null) ? x.Name : ""),
                            new XAttribute("NameFixed", (x.NameFixed != null) ? x.NameFixed : ""),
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
                            new XAttribute("TotalCost", x.TotalCost))));
                }

                if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
                {
                    xelemRoot.Add(new XElement("RecapMaterialsGrid3",
                        from x in RecapMaterialsGrid3
                        select new XElement("RecapMaterial",
                            new XAttribute("Name", (x.Name != null) ? x.Name : ""),
                            new XAttribute("NameFixed", (x.NameFixed != null) ? x.NameFixed : ""),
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
                            new XAttribute("TotalCost", x.TotalCost))));
                }

                if (Site1RecapMaterials != null && Site1RecapMaterials.Count > 0)
                {
                    // Named-site rows are built by RecapMaterialElement and read back on open
                    // under the same element names.
                    xelemRoot.Add(new XElement("Site1RecapMaterials", Site1RecapMaterials.Select(RecapMaterialElement)));
                }

                if (Site2RecapMaterials != null && Site2RecapMaterials.Count > 0)
                {
                    xelemRoot.Add(new XElement("Site2RecapMaterials", Site2RecapMaterials.Select(RecapMaterialElement)));
                }

                xmlData.Add(xelemRoot);
                // Writes to the path chosen in the dialog, replacing any file already there.
                xmlData.Save(saveFileDialog.FileName);
            }

            IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// Adds a row for each child of every element named recapName anywhere in the document,
        /// skipping children whose Name is missing or empty. Missing attributes fall back to
        /// YearInstalled 2000, IsNameEnabled true, other flags false and numbers zero. Numbers are
        /// parsed with the invariant culture, and a malformed value throws FormatException partway
        /// through the load.
        /// </summary>
        public void OpenPATrustXmlAndAssignXDocumentValues(XDocument data, ObservableCollection<RecapMaterial> RecapMats, string recapName)
        {
            var recMats = from matItem in data.Descendants(recapName).ToList().Elements()
                          where !string.IsNullOrEmpty(matItem.Attribute("Name")?.Value)
                          select new RecapMaterial
                          {
                              // No null check is needed here, because the where clause has already
                              // dropped rows without a Name attribute.
                              Name = matItem.Attribute("Name").Value,
                              NameFixed = matItem.Attribute("NameFixed")?.Value ?? "",
                              YearInstalled = (matItem.Attribute("YearInstalled") != null)
                                ? Convert.ToInt32(matItem.Attribute("YearInstalled").Value)
                                : 2000,
                              PercentReplacement = (matItem.Attribute("PercentReplacement") != null)
                                ? Convert.ToDouble(matItem.Attribute("PercentReplacement").Value, CultureInfo.InvariantCulture)
                                : 0.0,
                              LifeCycle = (matItem.Attribute("LifeCycle") != null)
                                ? Convert.ToDouble(matItem.Attribute("LifeCycle").Value, CultureInfo.InvariantCulture)
                                : 0.0,
                              MaterialCostDefault = (matItem.Attribute("MaterialCostDefault") != null)
                                ? Convert.ToDecimal(matItem.Attribute("MaterialCostDefault").Value, CultureInfo.InvariantCulture)
                                : decimal.Zero,
                              MaterialCostCustom = (matItem.Attribute("MaterialCostCustom") != null)
                                ? Convert.ToDecimal(matItem.Attribute("MaterialCostCustom").Value, CultureInfo.InvariantCulture)
                                : decimal.Zero,
                              IsNameEnabled = (matItem.Attribute("IsNameEnabled") != null)
                                ? Convert.ToBoolean(matItem.Attribute("IsNameEnabled").Value)
                                : true,
                              IsSelected = (matItem.Attribute("IsSelected") != null)
                                ? Convert.ToBoolean(matItem.Attribute("IsSelected").Value)
                                : false,
                              Installation = (matItem.Attribute("Installation") != null)
                                ? Convert.ToDecimal(matItem.Attribute("Installation").Value, CultureInfo.InvariantCulture)
                                : decimal.Zero,
                              IsDeleteEnabled = (matItem.Attribute("IsDeleteEnabled") != null)
                                ? Convert.ToBoolean(matItem.Attribute("IsDeleteEnabled").Value)
                                : false,
                              IsInModulePreview = (matItem.Attribute("IsInModulePreview") != null)
                                ? Convert.ToBoolean(matItem.Attribute("IsInModulePreview").Value)
                                : false,
                              UseCustomCost = (matItem.Attribute("UseCustomCost") != null)
                                ? Convert.ToBoolean(matItem.Attribute("UseCustomCost").Value)
                                : false,
                              TotalCost = (matItem.Attribute("TotalCost") != null)
                                ? Convert.ToDecimal(matItem.Attribute("TotalCost").Value, CultureInfo.InvariantCulture)
                                : decimal.Zero
                          };

            // Rows are added one at a time so the target collection's handler hooks and totals
            // each one as it arrives.
            foreach (RecapMaterial item in recMats)
            {
                RecapMats.Add(item);
            }
        }

        /// <summary>
        /// InOpenFileMode is set before anything else so the Init methods return early while values
        /// are assigned; e.g. if a loaded value turns CreateSite on, InitRecapMaterialsGrid1 does
        /// not replace the grid with a blank row.
        /// </summary>
        public void OpenCurrentFile()
        {
            InOpenFileMode = true;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "PA Trust Tool file (*.PATrustTool)|*.PATrustTool";

            if (openFileDialog.ShowDialog() == true)
            {
                // For recap material collections
                XDocument root = XDocument.Load(openFileDialog.FileName);

                // The named sites' rows are loaded before the values, so a saved New Review seeds
                // its review rows from them.
                Site1RecapMaterials.Clear();
                // Emptying the copy list matters, because Site1NewReview only copies site rows
                // when that list is empty.
                Site1ReviewRecapMaterials.Clear();
                OpenPATrustXmlAndAssignXDocumentValues(root, Site1RecapMaterials, "Site1RecapMaterials");
                Site2RecapMaterials.Clear();
                Site2ReviewRecapMaterials.Clear();
                OpenPATrustXmlAndAssignXDocumentValues(root, Site2RecapMaterials, "Site2RecapMaterials");

                // Assigns the saved property values from the same file, read again by its name.
                OpenXmlAndAssignValues(openFileDialog.FileName);

                // Grids are rebuilt after the values, each with its handler attached before
                // loading so every loaded row is hooked; adding rows sums their saved TotalCost
                // and does not price them again.
                RecapMaterials = new ObservableCollection<RecapMaterial>();

                RecapMaterials.CollectionChanged += RecapMaterials_CollectionChanged;

                OpenPATrustXmlAndAssignXDocumentValues(
                    root,
                    RecapMaterials,
                    "RecapMaterials");

                RecapMaterialsGrid2 = new ObservableCollection<RecapMaterial>();

                RecapMaterialsGrid2.CollectionChanged += RecapMaterialsGrid2_CollectionChanged;

                OpenPATrustXmlAndAssignXDocumentValues(
                    root,
                    RecapMaterialsGrid2,
                    "RecapMaterialsGrid2");

                RecapMaterialsGrid3 = new ObservableCollection<RecapMaterial>();

                RecapMaterialsGrid3.CollectionChanged += RecapMaterialsGrid3_CollectionChanged;

                OpenPATrustXmlAndAssignXDocumentValues(
                root,
                RecapMaterialsGrid3,
                "RecapMaterialsGrid3");

                // With all rows in place, totals, PV and payout are rebuilt from the loaded data.
                UpdateAllCalculations();
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

                // Do this last
                AllPayoutSchedule = GetPayoutSchedule();
            }
            // Cleared whether or not a file was chosen, so the Init methods work normally again.
            InOpenFileMode = false;

            IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// Constructor-time loader with the same row filter as
        /// OpenPATrustXmlAndAssignXDocumentValues but its own defaults: YearInstalled 2019 and a
        /// null NameFixed when absent. IsInModulePreview is not read.
        /// </summary>
        private void LoadRecapMaterials(XDocument data, ObservableCollection<RecapMaterial> collection, string elementName)
        {
            var recMats = from matItem in data.Descendants(elementName).ToList().Elements()
                          where !string.IsNullOrEmpty(matItem.Attribute("Name")?.Value)
                          select new RecapMaterial
                          {
                              // Rows without a Name attribute were already dropped by the where
                              // clause, so Value is read directly.
                              Name = matItem.Attribute("Name").Value,
                              NameFixed = matItem.Attribute("NameFixed")?.Value,
                              YearInstalled = (matItem.Attribute("YearInstalled") != null)
                                ? Convert.ToInt32(matItem.Attribute("YearInstalled").Value)
                                : 2019,
                              PercentReplacement = (matItem.Attribute("PercentReplacement") != null)
                                ? Convert.ToDouble(matItem.Attribute("PercentReplacement").Value, CultureInfo.InvariantCulture)
                                : 0.0,
                              LifeCycle = (matItem.Attribute("LifeCycle") != null)
                                ? Convert.ToDouble(matItem.Attribute("LifeCycle").Value, CultureInfo.InvariantCulture)
                                : 0.0,
                              MaterialCostDefault = (matItem.Attribute("MaterialCostDefault") != null)
                                ? Convert.ToDecimal(matItem.Attribute("MaterialCostDefault").Value, CultureInfo.InvariantCulture)
                                : decimal.Zero,
                              MaterialCostCustom = (matItem.Attribute("MaterialCostCustom") != null)
                                ? Convert.ToDecimal(matItem.Attribute("MaterialCostCustom").Value, CultureInfo.InvariantCulture)
                                : decimal.Zero,
                              IsNameEnabled = Convert.ToBoolean(matItem.Attribute("IsNameEnabled").Value),
                              IsSelected = Convert.ToBoolean(matItem.Attribute("IsSelected").Value),
                              Installation = (matItem.Attribute("Installation") != null)
                                ? Convert.ToDecimal(matItem.Attribute("Installation").Value, CultureInfo.InvariantCulture)
                                : decimal.Zero,
                              IsDeleteEnabled = Convert.ToBoolean(matItem.Attribute("IsDeleteEnabled").Value),
                              UseCustomCost = Convert.ToBoolean(matItem.Attribute("UseCustomCost").Value),
                              TotalCost = (matItem.Attribute("TotalCost") != null)
                                ? Convert.ToDecimal(matItem.Attribute("TotalCost").Value, CultureInfo.InvariantCulture)
                                : decimal.Zero
                          };

            // Each Add goes through the target list's handler, which hooks the row and updates
            // that site's total.
            foreach (RecapMaterial item in recMats)
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Appends this module to a combined document whose /module/items/modules element must
        /// exist; otherwise XPathSelectElement returns null and Add throws NullReferenceException.
        /// </summary>
        public void AddModuleElement(XDocument xmlDoc)
        {
            List<Item> items = new List<Item>();

            // Every public property's getter runs here, with the same side effects as in
            // SaveCurrentFile.
            foreach (System.Reflection.PropertyInfo prop in this.GetType().GetProperties())
            {
                items.Add(new Item(prop.Name, prop.GetValue(this)));
            }

            XElement xmlRoot = xmlDoc.Document.Root.XPathSelectElement("/module/items/modules");
            // The new module holds the property values plus both named sites' rows; a null site
            // list yields an empty element rather than a missing one.
            xmlRoot.Add(new XElement("module",
                        new XElement("items",
                            from item in items
                            select new XElement("item",
                                new XElement("name", item.Name),
                                new XElement("value", item.Value))),
                        new XElement("Site1RecapMaterials",
                            Site1RecapMaterials == null ? null :
                            (from x in Site1RecapMaterials
                             select new XElement("RecapMaterial",
                                new XAttribute("Name", (x.Name != null) ? x.Name : ""),
                                new XAttribute("NameFixed", (x.NameFixed != null) ? x.NameFixed : ""),
                                new XAttribute("YearInstalled", x.YearInstalled),
                                new XAttribute("PercentReplacement", x.PercentReplacement),
                                new XAttribute("LifeCycle", x.LifeCycle),
                                new XAttribute("MaterialCostDefault", x.MaterialCostDefault),
                                new XAttribute("MaterialCostCustom", x.MaterialCostCustom),
                                new XAttribute("IsNameEnabled", x.IsNameEnabled),
                                new XAttribute("IsSelected", x.IsSelected),
                                new XAttribute("Installation", x.Installation),
                                new XAttribute("IsDeleteEnabled", x.IsDeleteEnabled),
                                new XAttribute("UseCustomCost", x.UseCustomCost),
                                new XAttribute("TotalCost", x.TotalCost)))),
                        new XElement("Site2RecapMaterials",
                            Site2RecapMaterials == null ? null :
                            (from x in Site2RecapMaterials
                             select new XElement("RecapMaterial",
                                new XAttribute("Name", (x.Name != null) ? x.Name : ""),
                                new XAttribute("NameFixed", (x.NameFixed != null) ? x.NameFixed : ""),
                                new XAttribute("YearInstalled", x.YearInstalled),
                                new XAttribute("PercentReplacement", x.PercentReplacement),
                                new XAttribute("LifeCycle", x.LifeCycle),
                                new XAttribute("MaterialCostDefault", x.MaterialCostDefault),
                                new XAttribute("MaterialCostCustom", x.MaterialCostCustom),
                                new XAttribute("IsNameEnabled", x.IsNameEnabled),
                                new XAttribute("IsSelected", x.IsSelected),
                                new XAttribute("Installation", x.Installation),
                                new XAttribute("IsDeleteEnabled", x.IsDeleteEnabled),
                                new XAttribute("UseCustomCost", x.UseCustomCost),
                                new XAttribute("TotalCost", x.TotalCost))))));
        }
        #endregion
        #endregion
    }
}
