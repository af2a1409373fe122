/*
 * Backs a WPF labor-cost module. It turns labor inputs into an annual cost and keeps a list of
 * recapitalization materials whose fixed Annual row mirrors that cost. Changing the period,
 * inflation or net rate runs UpdateAll: the annual cost goes into the Annual row, that row's total
 * is recomputed, and the selected rows are summed into CalcRecapitalizationCostTotal. Handlers on
 * the collection and on each row keep the totals current as rows change. InOpenFileMode is raised
 * during file loads so that InitRecapMaterials leaves the loaded rows alone. Shared data received
 * as an observer supplies fallback company, project and site names.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using MahApps.Metro.Controls.Dialogs;
using AMDTreat.Models;
using AMDTreat.Utilities;
using AMDTreat.Commands;
using AMDTreat.Views;
using static AMDTreat.Models.LaborCalculations;
using static AMDTreat.Models.LimestoneBedCalculations;
using static AMDTreat.Properties.Resources; //instead of Properties.Resources we can use Resources


#endregion

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// As an IObserver of SharedData, each OnNext call adds or replaces one entry in
    /// SharedDataCollection. That collection is what the name getters below fall back to.
    /// </summary>
    public class LaborViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        //Private Variables
        private string _ModuleType;

        //Input Public Property Values
        private string _moduleName;
        /// <summary>
        /// Null means not yet known; the getter then tries to fill it from SharedDataCollection.
        /// </summary>
        private string _companyName;
        private string _projectName;
        private string _siteName;
        private double _siteVisitsPerWeek;
        private double _siteLaborPerVisit;
        private double _travelTimePerVisit;
        /// <summary>
        /// Kept as decimal while the time inputs are double; the estimate call in CalcAnnualCost
        /// mixes both types.
        /// </summary>
        private decimal _unitLaborCost;
        public string UserNotes { get; set; }
        /// <summary>
        /// Used as the annual cost only while LaborCostOptionsProperty is
        /// OptionUserSpecifiedLaborCost.
        /// </summary>
        private decimal _annualLaborCostUserSpecified;
        /// <summary>
        /// Set by the CalcAnnualCost getter to follow the selected radio option, and also forced to
        /// true by the constructor.
        /// </summary>
        private bool _isEstimateLaborCost;

        // Enum and Variables for Radio Buttons
        public enum RadioButtonsLaborCostOptionsEnum
        {
            /// <summary>
            /// With this option, CalcAnnualCost computes the cost from visits per week, labor per
            /// visit, travel time and unit labor cost.
            /// </summary>
            OptionEstimatedLaborCost,
            /// <summary>
            /// With this option, CalcAnnualCost returns AnnualLaborCostUserSpecified unchanged.
            /// </summary>
            OptionUserSpecifiedLaborCost
        }
        private RadioButtonsLaborCostOptionsEnum _laborCostOptionsProperty;

        //Calc Public Property Values
        private decimal _calcAnnualCost;
        /// <summary>
        /// Plain storage for CapitalCostData; nothing in this class computes it.
        /// </summary>
        private decimal _capitalCostData;

        // Recap Material data grid takes up the whole popout - only 40 rows show, so need three tables to display them.
        private bool _recapMaterialGrid1;
        private bool _recapMaterialGrid2;
        private bool _recapMaterialGrid3;

        /// <summary>
        /// Written as a side effect every time CalcAnnualCost is read, so it holds the last annual
        /// cost that was read.
        /// </summary>
        private decimal _annualCostData;
        private double _recapitalizationCostCalculationPeriod;
        private double _calcRecapitalizationCostCalculationPeriod;
        private double _recapitalizationCostInflationRate;
        private double _calcRecapitalizationCostInflationRate;
        private double _recapitalizationCostNetRateOfReturn;
        private double _calcRecapitalizationCostNetRateOfReturn;
        /// <summary>
        /// Written only by the CalcRecapitalizationCostAnnual setter; the getter computes its value
        /// fresh and never reads this field.
        /// </summary>
        private decimal _calcRapitalizationCostAnnual;
        private decimal _calcRecapitalizationCostTotal;
        private decimal _recapCostData;
        private ObservableCollection<RecapMaterial> _recapMaterials;

        // List version of RecapMaterials in order to divide them into three pieces to work with the table.
        private List<RecapMaterial> _recapMaterials1;
        private List<RecapMaterial> _recapMaterials2;
        private List<RecapMaterial> _recapMaterials3;
        /// <summary>
        /// The RecapMaterials_Data getter returns _recapMaterials, not this field, so values stored
        /// here are not read back through that property.
        /// </summary>
        private ObservableCollection<RecapMaterial> _recapMaterials_Data;
        /// <summary>
        /// Backing for CalcUpdateRecapMaterialCostDefault; only its setter writes it.
        /// </summary>
        private double _calcUpdateRecapMaterialCostDefault;
        private double _calcUpdateRecapMaterialCostTotal;

        /// <summary>
        /// The ClearAndGrubAreaData getter returns 0 and does not read this field.
        /// </summary>
        private double _clearAndGrubAreaData;

        //Dialogs
        private IDialogCoordinator _dialogCoordinator;

       #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public LaborViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            // Every info and error dialog below is shown through this coordinator, with this view
            // model as the dialog context.
            _dialogCoordinator = dialogCoordinator;
            OpenCommand = new RelayCommand(OpenCurrentFile);

            SaveCommand = new RelayCommand(SaveCurrentFile);

            HelpCommand = new RelayCommand(ShowHelp);

            // Command for buttons that cause a Sync with Main UI 
            SyncCommand = new RelayCommand(SyncWithMainUi);

            // Reflection over this instance gives the property names. This happens before any
            // property setter runs, because most setters pass CalcPropertiesStringArray to
            // ChangeAndNotify.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);

            // The filtered array is handed to ChangeAndNotify by every input setter, so it must
            // exist before the first assignment below.
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

           // ModuleType becomes the default file name when saving and the title of the message
           // dialogs.
           ModuleType = "Labor";
            // ShortName is passed to OpenXmlAndAssignXDocumentValues as the module key when
            // reading a supplied XDocument.
            ShortName = "Labor";
            ModuleTreatmentType = "Project";
            // Gives a number from random.Next(1000); nothing here checks it against the ids of
            // other modules.
            ModuleId = random.Next(1000);

            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";

            // Radio button to determine annual cost estimate is initialized to be based off system properties.
            LaborCostOptionsProperty = RadioButtonsLaborCostOptionsEnum.OptionEstimatedLaborCost;

            // Dummy holds no data; SyncWithMainUi later changes it only to push a change
            // notification with the Calc property names.
            Dummy = 0;

            // Recap Material data grid takes up the whole popout - only 40 rows show, so need three tables to display them.
            RecapMaterialGrid1 = false;
            RecapMaterialGrid2 = false;
            RecapMaterialGrid3 = false;

            // With a document, rows come from the file. Without one, defaults are read from the
            // bundled data file and the standard rows are built.
            if (xmlDocument != null)
            {
                // Raised before loading so that InitRecapMaterials returns early if the load path
                // reaches it, which keeps the loaded rows.
                InOpenFileMode = true;
                // A new collection gets the change handler before loading. Each loaded row is then
                // subscribed for edits, and any LifeCycle of 0 is raised to 1.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
              
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);
           
                InOpenFileMode = false;

            }
            else
            {
                InOpenFileMode = false;
                // Reads default values from default-data-labor.xml. InitRecapMaterials then builds
                // the Annual row and a blank row, since InOpenFileMode is false here.
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-labor.xml"));
                InitRecapMaterials();

            }

            // Starts with the module flyout closed.
            IsOpenFlyoutModule = false;
            // The order matters: the Annual row's default cost first, then its total, then the sum
            // over selected rows, because each step reads the previous one.
            UpdateRecapMaterialCostDefault() ;
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            // If estimated cost selected, update the Annual cost to estimated cost, so estimated cost is used in other properties.
            IsEstimateLaborCost = true;


            // Any add, remove or replace in the shared data reruns UpdateRecapitalizationValues.
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;

            // The delete button passes the clicked row as the command parameter;
            // SelecteditemMethod filters it and removes it.
            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);
        }

        #endregion
        // **********************************************************************
        #region All Public Properties

        public string ModuleType
        {
            get
            {
                return _ModuleType;
            }
            set
            {
                // No Calc name list is passed here, unlike the input setters below.
                ChangeAndNotify(ref _ModuleType, value);
            }
        }


        public string ModuleName
        {
            get
            {
                return _moduleName;
            }
            set
            {
                // Every input setter passes the Calc property names, so an input change goes to
                // ChangeAndNotify together with the names of the computed properties.
                ChangeAndNotify(ref _moduleName, value, CalcPropertiesStringArray);
            }
        }

        public string CompanyName
        {
            
            get
            {
                // Once a non-null value is cached, later shared-data updates no longer change it;
                // only the setter does.
                if (_companyName != null) { return _companyName; }

                // The loop keeps overwriting, so the value comes from the last SharedData item. If
                // that value is null, the lookup runs again on the next read.
                if (SharedDataCollection.Count > 0)
                {
                    string tempCompanyName = null;
                    foreach (var item in SharedDataCollection)
                    {
                        tempCompanyName = (string)item.Data["CompanyName_SharedData"];
                    }
                    _companyName = tempCompanyName;
                }
                return _companyName;

            }

            set
            {
                ChangeAndNotify(ref _companyName, value, CalcPropertiesStringArray);
            }
        }

        public string ProjectName
        {
            get
            {
                // Same lazy fallback as CompanyName, read from the ProjectName_SharedData key of
                // the last shared item.
                if (_projectName != null) { return _projectName; }

                if (SharedDataCollection.Count > 0)
                {
                    string tempProjectName = null;
                    foreach (var item in SharedDataCollection)
                    {
                        tempProjectName = (string)item.Data["ProjectName_SharedData"];
                    }
                    _projectName = tempProjectName;
                }
                return _projectName;
            }

            set
            {
                ChangeAndNotify(ref _projectName, value, CalcPropertiesStringArray);
            }
        }

        public string SiteName
        {
            get
            {
                // Same lazy fallback as CompanyName, read from the SiteName_SharedData key of the
                // last shared item.
                if (_siteName != null) { return _siteName; }

                if (SharedDataCollection.Count > 0)
                {
                    string tempSiteName = null;
                    foreach (var item in SharedDataCollection)
                    {
                        tempSiteName = (string)item.Data["SiteName_SharedData"];
                    }
                    _siteName = tempSiteName;
                }
                return _siteName;

            }

            set
            {
                ChangeAndNotify(ref _siteName, value, CalcPropertiesStringArray);
            }
        }
        public double SiteVisitsPerWeek
        {
            get
            {
                return _siteVisitsPerWeek;
            }
            set
            {
                ChangeAndNotify(ref _siteVisitsPerWeek, value, CalcPropertiesStringArray);
            }
        }

        public double SiteLaborPerVisit
        {
            get
            {
                return _siteLaborPerVisit;
            }
            set
            {
                ChangeAndNotify(ref _siteLaborPerVisit, value, CalcPropertiesStringArray);
            }
        }

        public double TravelTimePerVisit
        {
            get
            {
                return _travelTimePerVisit;
            }
            set
            {
                ChangeAndNotify(ref _travelTimePerVisit, value, CalcPropertiesStringArray);
            }
        }

        public decimal UnitLaborCost
        {
            get
            {
                return _unitLaborCost;

            }
            set
            {
                ChangeAndNotify(ref _unitLaborCost, value, CalcPropertiesStringArray);
                
            }
        }

        public decimal AnnualLaborCostUserSpecified
        {
            get
            {
                return _annualLaborCostUserSpecified;

            }
            set
            {
                ChangeAndNotify(ref _annualLaborCostUserSpecified, value, CalcPropertiesStringArray);
            }
        }

        public bool IsEstimateLaborCost
        {
            get
            {
                return _isEstimateLaborCost;
            }
            set
            {
                ChangeAndNotify(ref _isEstimateLaborCost, value, CalcPropertiesStringArray);
            }
        }


        /// <summary>
        /// Bound to the radio buttons; CalcAnnualCost switches on this value each time it is read.
        /// </summary>
        public RadioButtonsLaborCostOptionsEnum LaborCostOptionsProperty
        {
            get
            {
                return _laborCostOptionsProperty;
            }

            set
            {
                ChangeAndNotify(ref _laborCostOptionsProperty, value, CalcPropertiesStringArray);
            }
        }

        #endregion

        // **********************************************************************
        #region Public Calc Properties

        public decimal CalcAnnualCost
        {
            get
            {

                // The getter has side effects. Each read recomputes the cost, updates
                // IsEstimateLaborCost and copies the result into AnnualCostData. A value given to
                // the setter is replaced on the next read.
                switch (LaborCostOptionsProperty)
                {
                    case RadioButtonsLaborCostOptionsEnum.OptionEstimatedLaborCost:
                        _calcAnnualCost = LaborCalculations.CalcAnnualCost(SiteLaborPerVisit, TravelTimePerVisit, UnitLaborCost, SiteVisitsPerWeek);
                        IsEstimateLaborCost = true;
                        break;
                    // Example: with AnnualLaborCostUserSpecified at 5000, reading gives 5000,
                    // AnnualCostData becomes 5000 and IsEstimateLaborCost becomes false.
                    case RadioButtonsLaborCostOptionsEnum.OptionUserSpecifiedLaborCost:
                        _calcAnnualCost = AnnualLaborCostUserSpecified;
                        IsEstimateLaborCost = false;
                        break;
                }

  
                // Keeps AnnualCostData equal to the last annual cost read, whichever option
                // produced it.
                AnnualCostData = _calcAnnualCost;
                return _calcAnnualCost;
            }
            set
            {
                ChangeAndNotify(ref _calcAnnualCost, value);
            }
        }

        /// <summary>
        /// Plain notify property; nothing in this class assigns it.
        /// </summary>
        public decimal CapitalCostData
        {
            get
            {
                return _capitalCostData;
            }
            set
            {
                ChangeAndNotify(ref _capitalCostData, value);
            }
        }


        // Recap Material data grid takes up the whole popout - only 40 rows show, so need three tables to display them.
        public bool RecapMaterialGrid1
        {
            get
            {
                return _recapMaterialGrid1;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid1, value, CalcPropertiesStringArray);
            }
        }

        public bool RecapMaterialGrid2
        {
            get
            {
                return _recapMaterialGrid2;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid2, value, CalcPropertiesStringArray);
            }
        }

        public bool RecapMaterialGrid3
        {
            get
            {
                return _recapMaterialGrid3;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid3, value, CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Plain notify property; the CalcAnnualCost getter writes it on every read.
        /// </summary>
        public decimal AnnualCostData
        {
            get
            {
                return _annualCostData;
            }
            set
            {
                ChangeAndNotify(ref _annualCostData, value);
            }
        }

        public double RecapitalizationCostCalculationPeriod
        {
            get
            {
                return _recapitalizationCostCalculationPeriod;

            }
            set
            {
                // Notifies first, then UpdateAll recomputes the Annual row and the total with the
                // new period.
                ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, CalcPropertiesStringArray);
                UpdateAll();
            }
        }

        public double CalcRecapitalizationCostCalculationPeriod
        {
            get
            {
                // Mirrors the input. The setter writes a separate field that this getter does not
                // read.
                return RecapitalizationCostCalculationPeriod;
            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value);
            }
        }

        public double RecapitalizationCostInflationRate
        {
            get
            {
                return _recapitalizationCostInflationRate;

            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostInflationRate, value, CalcPropertiesStringArray);
                // A new inflation rate changes the Annual row's recapitalization, so UpdateAll
                // runs after notification.
                UpdateAll();
            }
        }

        public double CalcRecapitalizationCostInflationRate
        {
            get
            {
                return RecapitalizationCostInflationRate;
            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value);
            }
        }

        public double RecapitalizationCostNetRateOfReturn
        {
            get
            {
                return _recapitalizationCostNetRateOfReturn;
            }
            set
            {
                ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, CalcPropertiesStringArray);
                // Same pattern as the other two rate inputs: notify, then recompute through
                // UpdateAll.
                UpdateAll();
            }
        }

        /// <summary>
        /// Called from the three recapitalization input setters and needs RecapMaterials to be
        /// non-null to do anything. The two update methods return early on null, and the sum then
        /// gives 0.
        /// </summary>
        private void UpdateAll()
        {
            // Update all fields that are affected by change in other fields (for required data and calculated values)
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }


        public double CalcRecapitalizationCostNetRateOfReturn
        {
            get
            {
                // Mirrors the input; the backing field written by the setter is not read here.
                return RecapitalizationCostNetRateOfReturn;
            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value);
            }
        }


        public decimal CalcRecapitalizationCostAnnual
        {
            get
            {
                // Treats the annual labor cost as a row with a 1-year life cycle and 100 percent
                // replacement, then adds one year's cost on top. CalcAnnualCost is read twice, and
                // each read repeats its side effects.
                return LaborCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, 
                                                            RecapitalizationCostInflationRate , 1, CalcAnnualCost, 100) + CalcAnnualCost;
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostAnnual, value);
            }
        }

        /// <summary>
        /// Set by UpdateAll, the constructor, OpenCurrentFile and the two RecapMaterials handlers,
        /// always to the result of CalcRecapMaterialsTotalCost.
        /// </summary>
        public decimal CalcRecapitalizationCostTotal
        {
            get
            {
                return _calcRecapitalizationCostTotal;
            }
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostTotal, value);
            }
        }


        /// <summary>
        /// Sums TotalCost over selected rows only. For example, selected rows of 1200 and 300 plus
        /// an unselected 500 give 1500. It also stores the sum in RecapCostData.
        /// </summary>
        public decimal CalcRecapMaterialsTotalCost()
        {
            List<decimal> TotalValueList = new List<decimal>();

            // A null collection returns 0 and leaves RecapCostData unchanged.
            if (RecapMaterials == null) { return 0; }

            foreach (RecapMaterial eachRecapMaterial in RecapMaterials)
            {
                if (eachRecapMaterial.IsSelected == true)
                {
                    TotalValueList.Add(eachRecapMaterial.TotalCost);
                }
            }

            // RecapCostData receives the same sum that is returned.
            RecapCostData = TotalValueList.Sum();

            return (TotalValueList.Sum());

        }

        public decimal RecapCostData
        {
            get
            {
                return _recapCostData;
            }
            set
            {
                ChangeAndNotify(ref _recapCostData, value);
            }
        }


        /// <summary>
        /// Replacing the collection does not move the CollectionChanged subscription. Each code
        /// path that assigns a new collection attaches RecapMaterialsItemCollectionChanged itself.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get
            {
                return _recapMaterials;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterials, value,  CalcPropertiesStringArray);
            }
        }

        // Recap Material data grid takes up the whole popout - only 40 rows show, so need three tables to display them.
        // RecapMaterials1 is the data displayed in the first grid - these must be formatted and saved to be displayed.
        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                // Grids 2 and 3 are reset here and turned on again below, so this getter should be
                // read before RecapMaterials2 and 3 for the flags to match the current count.
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;

                // Throws if RecapMaterials is null. When the collection is empty, the list cached
                // from an earlier read is returned, which is null before the first fill.
                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;

                    int groupSize = 15;

                    // Keeps named, selected rows and takes the first 15. For example, 20 such rows
                    // give rows 1–15 here and rows 16–20 in RecapMaterials2.
                    _recapMaterials1 = RecapMaterials
                        .Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected == true)
                        .ToList()
                        .Take(groupSize).ToList();


                    // The grid thresholds count every row, including unnamed and unselected ones.
                    // A grid can therefore be turned on even if its filtered slice is empty.
                    if (RecapMaterials.Count > 15)
                    {
                        RecapMaterialGrid2 = true;
                    }

                    if (RecapMaterials.Count > 40)
                    {
                        RecapMaterialGrid3 = true;
                    }
                }
                return _recapMaterials1;
            }
        }
        // RecapMaterials2 is the data displayed in the second grid - these must be formatted and saved to be displayed.
        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                // Skip 15 and take 25 gives filtered rows 16 through 40. Rows past 40 go to
                // RecapMaterials3.
                int firstGroupSize = 15;
                int secondGroupSize = 25;

                // At 15 rows or fewer, the previously cached list is returned unchanged and the
                // grid flag is not touched.
                if (RecapMaterials.Count > 15)
                {
                    RecapMaterialGrid2 = true;

                    _recapMaterials2 = RecapMaterials
                        .Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected == true)
                        .ToList()
                        .Skip(firstGroupSize)
                        .Take(secondGroupSize).ToList();
                }
                return _recapMaterials2;
            }
        }

        // RecapMaterials3 is the data displayed in the third grid - these must be formatted and saved to be displayed.
        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                // Skip 40 and take 25 gives filtered rows 41 through 65. Rows beyond 65 appear in
                // no grid.
                int firstGroupSize = 40;
                int secondGroupSize = 25;

                // Like RecapMaterials2, the slice is refreshed only above the threshold; otherwise
                // the last cached list is returned.
                if (RecapMaterials.Count > 40)
                {
                    RecapMaterialGrid3 = true;

                    _recapMaterials3 = RecapMaterials
                        .Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected == true)
                        .ToList()
                        .Skip(firstGroupSize)
                        .Take(secondGroupSize).ToList();
                }
                return _recapMaterials3;
            }
        }


        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get
            {
                return _recapMaterials;
            }
            set
            {
                ChangeAndNotify(ref _recapMaterials_Data, value);
            }
        }

        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                // Reading this property pushes the current annual cost into the Annual row first.
                // The returned field is written only by the setter.
                UpdateRecapMaterialCostDefault();
                return _calcUpdateRecapMaterialCostDefault;
            }
            set
            {
                ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value);
            }
        }

        /// <summary>
        /// Only rows whose NameFixed is Annual are touched; user rows keep the default cost they
        /// were given.
        /// </summary>
        public void UpdateRecapMaterialCostDefault()
        {
            if (RecapMaterials == null) { return; }

            foreach (RecapMaterial eachrecapMaterial in RecapMaterials)
            {
                if (eachrecapMaterial.NameFixed == "Annual")
                {
                    // Each assignment reads CalcAnnualCost, with its side effects on
                    // IsEstimateLaborCost and AnnualCostData.
                    eachrecapMaterial.MaterialCostDefault = CalcAnnualCost;
                }
            }
        }

        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                // Reading this property refreshes the Annual row's total as a side effect before
                // returning the setter-owned field.
                UpdateRecapMaterialCostTotal();
                return _calcUpdateRecapMaterialCostTotal;
            }
            set
            {
                ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value);
            }
        }


        public void UpdateRecapMaterialCostTotal()
        {
            if (RecapMaterials == null) { return; }

            foreach (RecapMaterial eachrecapMaterial in RecapMaterials)
            {
                if (eachrecapMaterial.NameFixed == "Annual")
                {
                    // The Annual row's total becomes the annual recapitalization plus one year's
                    // cost, taken from CalcRecapitalizationCostAnnual.
                    eachrecapMaterial.TotalCost = CalcRecapitalizationCostAnnual;
                }
            }
        }


        public void InitRecapMaterials()
        {
            // Returns during file loading so that rows just read from the file are not replaced by
            // defaults.
            if(InOpenFileMode) { return; }

            RecapMaterials = new ObservableCollection<RecapMaterial>();
            // The handler is attached before the rows are added, so both rows below are subscribed
            // for property changes.
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

            // The fixed Annual row is selected, and its name and delete button are disabled. Its
            // life cycle of 1 and 100 percent replacement match the arguments used in
            // CalcRecapitalizationCostAnnual.
            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Annual", NameFixed = "Annual", LifeCycle = 1, 
                PercentReplacement = 100, MaterialCostDefault = CalcAnnualCost, UseCustomCost = false, MaterialCostCustom = 0, TotalCost = CalcRecapitalizationCostAnnual });
            // An empty row with no name. RecapMaterialPropertyChanged ignores its edits until a
            // name is entered.
            RecapMaterials.Add(new RecapMaterial());
        }

        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {


            // Each added row is subscribed so that its own edits recompute its total and the grand
            // total.
            if (e.NewItems != null)
            {
                foreach (RecapMaterial item in e.NewItems)
                {
                    //Subscribe to PropertyChanged event of each new RecapMaterial item
                    item.PropertyChanged += RecapMaterialPropertyChanged;
                    // A life cycle of 0 is raised to 1 when the row joins the collection.
                    if (item.LifeCycle == 0)
                    {
                        item.LifeCycle = 1;
                    }
                }
            }

            // Calls Remove again for items the event reports as already removed.
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {

                foreach (RecapMaterial item in e.OldItems)
                {
                    RecapMaterials.Remove(item);
                }

            }

            // OldItems is null when recap material item is just entered.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    //Unsubscribe to PropertyChanged event of each RecapMaterial item
                    item.PropertyChanged -= RecapMaterialPropertyChanged;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
          
        }



        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Rows without a name, such as the blank entry row, are skipped, and the totals are
            // not recomputed for them.
            if (String.IsNullOrEmpty(((RecapMaterial)sender).Name))
            {
                return;
            }

            // The Annual row is held at 100 percent replacement, whatever the user types.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100;
            }

            if (((RecapMaterial)sender).Name == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = false;
            }

            // A named row with no NameFixed is a user-added row, so its delete button is enabled.
            // The fixed Annual row keeps delete disabled.
            if (((RecapMaterial)sender).Name != null && ((RecapMaterial)sender).NameFixed == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = true;
            }

            decimal costToUse;
            // UseCustomCost chooses between the custom and the default material cost for this
            // row's total.
            if (((RecapMaterial)sender).UseCustomCost == true)
            {
                costToUse = ((RecapMaterial)sender).MaterialCostCustom;
            }
            else
            {
                // Use default value
                costToUse = ((RecapMaterial)sender).MaterialCostDefault;
            }



            // The Annual row uses LimestoneBedCalculations.CalcRecapitalizationCost plus one
            // year's cost. Other rows use LaborCalculations.CalcRecapitalizationCost without
            // adding the base cost.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {

                ((RecapMaterial)sender).TotalCost = LimestoneBedCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                                                                                    ((RecapMaterial)sender).LifeCycle, costToUse, ((RecapMaterial)sender).PercentReplacement) + costToUse;

            }
            else
            {
                ((RecapMaterial)sender).TotalCost = LaborCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                                                                                    ((RecapMaterial)sender).LifeCycle, costToUse, ((RecapMaterial)sender).PercentReplacement);
            }
            // After any row edit, the grand total is re-summed over the selected rows.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }


        #endregion

        // **********************************************************************

        #region Command Support
        // Support for Commands and anything else we need to build our ViewModel
        public List<string> PropertiesStringList
        {
            // Filled once in the constructor by reflection; the setter is private.
            get;
            private set;
        }

        /// <summary>
        /// Built from PropertiesStringList and passed to ChangeAndNotify by the input setters.
        /// </summary>
        public string[] CalcPropertiesStringArray
        {
            get;
            set;
        }

        public ICommand OpenCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public ICommand HelpCommand { get; private set; }

        // *************************************************************

        #region Command Support for Dialogs
        // Support for launching our Custom MetroWindow Dialog
        private ICommand _showMessageDialogCommandAbout;
        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                // Each dialog command is created on first read and cached in its field, so
                // bindings share one instance. CanExecute always returns true.
                return _showMessageDialogCommandAbout ??
                       (_showMessageDialogCommandAbout = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = x => RunCustomDialog()
                       });

            }
        }

        /// <summary>
        /// async void, so the caller cannot await the dialog or catch its exceptions.
        /// </summary>
        async void RunCustomDialog()
        {
            var infoLaborModuleDialog = new CustomDialog { Title = "About Labor" };

            infoLaborModuleDialog.Content = new CustomDialogInfo()
            {
                DataContext = new CustomDialogViewModel(instance =>
                {
                    // The close callback hides this same dialog instance through the coordinator.
                    _dialogCoordinator.HideMetroDialogAsync(this, infoLaborModuleDialog);
                })
                { Message = infoLABOR, Image = new Uri(@"/Images/vertical-flow-pond.png", UriKind.Relative) }
            };

            await _dialogCoordinator.ShowMetroDialogAsync(this, infoLaborModuleDialog);
        }


        private ICommand _showMessageDialogCommandTbd;
        public ICommand ShowMessageDialogCommandTbd
        {
            get
            {
                return _showMessageDialogCommandTbd ??
                       (_showMessageDialogCommandTbd = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = async x =>
                           {
                               var messageBoxMessage = "To Be Determined";
                               // The dialog result is discarded; only the Affirmative button is
                               // offered.
                               _ = await _dialogCoordinator.ShowMessageAsync(this, ModuleType,
                                      messageBoxMessage,
                                      MessageDialogStyle.Affirmative);
                           }
                       });

            }
        }


        private ICommand _showMessageDialogCommandSystemProperties;
        public ICommand ShowMessageDialogCommandSystemProperties
        {
            get
            {
                return _showMessageDialogCommandSystemProperties ??
                       (_showMessageDialogCommandSystemProperties = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = async x =>
                           {
                               var messageBoxMessage = infoSystemPropertiesLABOR;
                               _ = await _dialogCoordinator.ShowMessageAsync(this, "Labor",
                                      messageBoxMessage,
                                      MessageDialogStyle.Affirmative);
                           }
                       });

            }
        }

        private ICommand _showMessageDialogCommandCapitalCost;
        public ICommand ShowMessageDialogCommandCapitalCost
        {
            get
            {
                return _showMessageDialogCommandCapitalCost ??
                       (_showMessageDialogCommandCapitalCost = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = async x =>
                           {
                               var messageBoxMessage = infoCapitalCostLABOR;
                               _ = await _dialogCoordinator.ShowMessageAsync(this, "Capital Cost",
                                      messageBoxMessage,
                                      MessageDialogStyle.Affirmative);
                           }
                       });

            }
        }

        private ICommand _showMessageDialogCommandAnnualCost;
        public ICommand ShowMessageDialogCommandAnnualCost
        {
            get
            {
                return _showMessageDialogCommandAnnualCost ??
                       (_showMessageDialogCommandAnnualCost = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = async x =>
                           {
                               var messageBoxMessage = infoAnnualCostLABOR;
                               _ = await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost",
                                      messageBoxMessage,
                                      MessageDialogStyle.Affirmative);
                           }
                       });

            }

        }

        private ICommand _showMessageDialogCommandRecapitalizationCost;
        public ICommand ShowMessageDialogCommandRecapitalizationCost
        {
            get
            {
                return _showMessageDialogCommandRecapitalizationCost ??
                       (_showMessageDialogCommandRecapitalizationCost = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = async x =>
                           {
                               var messageBoxMessage = infoRecapitalizationCostLABOR;
                               _ = await _dialogCoordinator.ShowMessageAsync(this, "Recapitalization Cost",
                                      messageBoxMessage,
                                      MessageDialogStyle.Affirmative);
                           }
                       });

            }

        }

        public PrintDialogLabor printWindow;
        public PrintDialogLaborPreview printWindowPreview;

        private ICommand _showMessageDialogCommandPrintPreview;
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ??
                       (_showMessageDialogCommandPrintPreview = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = x =>
                           {
                               // Cleared before the preview window is built from this view model.
                               IsInModulePreview = false;
                               
                               // Example text: a date of the 3rd of March 2024 yields "Printed on"
                               // followed by a line break and "03/03/2024".
                               GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                               // The preview window receives this view model, so it reads the live
                               // values.
                               printWindowPreview = new PrintDialogLaborPreview(this);
                               printWindowPreview.Show();

                               // Closes the module flyout once the preview is open.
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
                return _showMessageDialogCommandPrint ??
                       (_showMessageDialogCommandPrint = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = x =>
                           {
                               GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                               // Unlike the preview command, this creates the print dialog without
                               // calling Show on it.
                               printWindow = new PrintDialogLabor(this);

                               IsOpenFlyoutModule = false;
                           }
                       });

            }
        }



 
        private string _retentionGroupNameL;

        public string RetentionGroupNameL
        {
            get
            {
                // Rebuilt from CurrentGuid on every read, so a value passed to the setter is
                // replaced on the next get.
                _retentionGroupNameL = "RetentionL_" + CurrentGuid.ToString();
                return _retentionGroupNameL;
            }
            set
            {
                ChangeAndNotify(ref _retentionGroupNameL, value, CalcPropertiesStringArray);
            }
        }

        public string GetCurrentDate
        {
            get;
            set;
        }

        #endregion

        // *************************************************************

        #region Command Support for Help
        public void ShowHelp()
        {
            // Opens the help page through the shell, then closes the module flyout.
            Process.Start(PathHelper.GetHelpPath("TestHtmlPage.html"));
            IsOpenFlyoutModule = false;

        }

        #endregion

        // *************************************************************

        #region Command Support for Error

        private bool _isError;
        public bool IsError
        {
            get
            {
                return _isError;
            }
            set
            {
                ChangeAndNotify(ref _isError, value);
            }
        }

        private bool _isMajorError;
        public bool IsMajorError
        {
            get
            {
                return _isMajorError;
            }
            set
            {
                ChangeAndNotify(ref _isMajorError, value);
            }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                ChangeAndNotify(ref _errorMessage, value);
            }
        }


        private string _errorMessageShort;
        public string ErrorMessageShort
        {
            get
            {
                return _errorMessageShort;
            }
            set
            {
                ChangeAndNotify(ref _errorMessageShort, value);
            }
        }


        void ShowNoError()
        {
            // Resets all four error fields to their no-error state.
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Shows the error flyout for a minor error; IsMajorError stays false and the message texts
        /// are cleared.
        /// </summary>
        void ShowError()
        {
            IsError = true;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Same as ShowError but also sets IsMajorError.
        /// </summary>
        void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// async void: the dialog result is kept in a local that is never read, and callers cannot
        /// await completion.
        /// </summary>
        public async void ErrorMessageAsync(string message)
        {
            // The settings parameter is an instance of MetroDialogSettings where you can change the content of the dialog buttons 
            // (e.g. for using translations or changing the content of the buttons).
            var errorDialog = await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
        }


        private bool _isOpenFlyoutError;
        public bool IsOpenFlyoutError
        {
            get
            {
                return _isOpenFlyoutError;
            }
            set
            {
                ChangeAndNotify(ref _isOpenFlyoutError, value);
            }
        }

        private bool _isOpenFlyoutModule;
        public bool IsOpenFlyoutModule
        {
            get
            {
                return _isOpenFlyoutModule;
            }
            set
            {
                ChangeAndNotify(ref _isOpenFlyoutModule, value);
            }
        }

        #endregion


        /// <summary>
        /// Nothing in this class adds to or reads this list.
        /// </summary>
        private List<Unsubscriber> unsubscribers = new List<Unsubscriber>();
        private IDisposable unsubscriber;

        //Observer Interface - Single subscriber.
        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            // Keeps the provider's disposable token so Unsubscribe can end the subscription.
            unsubscriber = provider.Subscribe(this);
        }

        /// <summary>
        /// Unsubscribe from the shared dictionary updates
        /// </summary>
        public virtual void Unsubscribe()
        {
            // Throws if Subscribe was never called, because the token is still null.
            unsubscriber.Dispose(); //from IDesposable
        }

        /// <summary>
        /// Implementation of IObserver<T> - updates SharedDictionary in this class
        /// </summary>
        /// <param name="data"></param>
        public void OnNext(SharedData data)
        {

            // Add this ones data to the collection (It won't be there the first time the data is processed)

            if (SharedDataCollection.Count != 0)
            {

                // Tracks the index so a matching entry can be replaced in place, keeping its
                // position.
                int counter = 0;

                foreach (SharedData datavalue in SharedDataCollection)
                {
                    if (datavalue.ModuleId == data.ModuleId)
                    {
                        // Replaces the entry whose ModuleId matches and returns early, so the
                        // direct UpdateRecapitalizationValues call below is skipped.
                        SharedDataCollection[counter] = data;

                        return;
                    }

                    counter++;
                }
            }

            // Data from a module not seen before is appended at the end.
            SharedDataCollection.Add(data);

            UpdateRecapitalizationValues();
        }

        public void OnError(Exception error)
        {
            // This method is skeletally implemented - required method to be an observer.
            Console.Write("OnError()!");
        }


        public void OnCompleted()
        {
            // This method is skeletally implemented - required method to be an observer.
            Console.Write("OnCompleted()");
        }

        /// <summary>
        /// Updates values affected by the Shared Dictionary collection when any SharedData item is added / removed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Runs on every add, remove or replace in SharedDataCollection.
            UpdateRecapitalizationValues();
        }


        public void UpdateRecapitalizationValues()
        {
            // Iterates over a ToList copy, so changes to SharedDataCollection during the loop
            // cannot break the enumeration.
            foreach (SharedData obj in SharedDataCollection.ToList())
            {
            }



        }

        public void SyncWithMainUi()
        {

            // A random value from 0 to 999 goes through the Dummy setter, which passes the Calc
            // property names to ChangeAndNotify.
            Dummy = random.Next(1000);
            UpdateRecapitalizationValues();
        }

        private double _dummy;
        public double Dummy
        {
            get
            {
                return _dummy;
            }
            set
            {
                ChangeAndNotify(ref _dummy, value, CalcPropertiesStringArray);
            }
        }


        public ICommand SyncCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public void SelecteditemMethod(object parameter)
        {
            // Ignores a null parameter and the DataGrid's new-row placeholder, whose ToString is
            // "{NewItemPlaceholder}".
            if (parameter == null || parameter.ToString() == "{NewItemPlaceholder}")
            {
                return;
            }

            else
            {
                // Throws InvalidCastException if the parameter is any other non-RecapMaterial
                // object. Removing a row fires the collection handler, which recomputes the total.
                var RecapMaterialItem = (RecapMaterial)parameter;
                RecapMaterials.Remove(RecapMaterialItem);
            }
        }



        private RecapMaterial _SelectedItems;

        public RecapMaterial SelectedItems
        {
            get { return _SelectedItems; }
            // Uses OnPropertyChanged directly rather than ChangeAndNotify, so it notifies even
            // when the same row is assigned again.
            set
            {
                _SelectedItems = value;
                OnPropertyChanged("SelectedItems");

            }
        }

        public double ClearAndGrubAreaData
        {
            get
            {
                // Always 0; the setter's stored value is never returned.
                return 0;
            }
            set
            {
                ChangeAndNotify(ref _clearAndGrubAreaData, value);
            }
        }

        #endregion //Command Support

        // **********************************************************************
        #region File Handling

        public void SaveCurrentFile()
        {
            // Every public property is read by reflection. This runs getters with side effects:
            // CalcAnnualCost updates AnnualCostData, the RecapMaterials1–3 getters toggle grid
            // flags, and the name getters may cache shared data.
            var items = new List<Item>();

            foreach (var property in GetType().GetProperties())
            {
                // Each item records the property name and its current value; GetProperties does
                // not guarantee any particular order.
                items.Add(new Item($"{property.Name}", property.GetValue(this)));
            }

            var sfd = new SaveFileDialog
            {
                Filter = "AMD Treat Labor Module file (*.LaborModule)|*.LaborModule",
                FileName = ModuleType
            };

            // If the dialog is cancelled, nothing is written, but the flyout is still closed
            // below.
            if (sfd.ShowDialog() == true)
            {
                // The file holds one module element. It contains an items list of name/value pairs
                // and a RecapMaterials element with one attributed element per row.
                XDocument xmlDoc = new XDocument(
                   new XDeclaration("1.0", "utf-8", "yes"),
                   new XElement("module",
                        new XElement("items",
                                     from item in items
                                     select new XElement("item", new XElement("name", item.Name),
                                                                 new XElement("value", item.Value)

                                         )),

                                 new XElement("RecapMaterials",
                        from x in RecapMaterials
                        select new XElement("RecapMaterial",
                                        new XAttribute("Name", x.Name == null ? "" : x.Name),
                                        new XAttribute("NameFixed", x.NameFixed == null ? "" : x.NameFixed),
                                        new XAttribute(nameof(x.YearInstalled), x.YearInstalled),
                                        new XAttribute(nameof(x.PercentReplacement), x.PercentReplacement),
                                        new XAttribute(nameof(x.LifeCycle), x.LifeCycle),
                                        new XAttribute(nameof(x.MaterialCostDefault), x.MaterialCostDefault),
                                        new XAttribute(nameof(x.MaterialCostCustom), x.MaterialCostCustom),
                                        new XAttribute(nameof(x.IsNameEnabled), x.IsNameEnabled),
                                        new XAttribute(nameof(x.IsSelected), x.IsSelected),
                                        new XAttribute(nameof(x.Installation), x.Installation),
                                        new XAttribute(nameof(x.IsDeleteEnabled), x.IsDeleteEnabled),
                                        new XAttribute(nameof(x.IsInModulePreview), x.IsInModulePreview),
                                        new XAttribute(nameof(x.UseCustomCost), x.UseCustomCost),
                                        new XAttribute(nameof(x.TotalCost), x.TotalCost)



                        )

                    )

                )

               );

                // Writes to the path chosen in the dialog, replacing any existing file.
                xmlDoc.Save(sfd.FileName);

            }

            IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// Call base class AddModuleElementWithRecap to Save Xml document using main tree node with two children: MetaInfo and Data
        /// This module also contains a RecapMaterials ObservableCollection uniquely
        /// </summary>
        /// <param name="xmlDoc"></param>
        public void AddModuleElement(XDocument xmlDoc)
        {
            // Base Class function - used to avoid code duplication
            AddModuleElementWithRecap(xmlDoc, this, RecapMaterials);
        }



        /// <summary>
        /// True while a file is being loaded; InitRecapMaterials checks it and returns early.
        /// </summary>
        public bool InOpenFileMode { get; set; }
        public void OpenCurrentFile()
        {
            // Raised before the dialog opens and cleared only at the end of this method.
            InOpenFileMode = true;
            OpenFileDialog openFileDialog1 = new OpenFileDialog
            {  
                
                Filter = "AMD Treat Labor Module file (*.LaborModule)|*.LaborModule"
            };

            // If the dialog is cancelled, the existing rows stay and are still recomputed below.
            if (openFileDialog1.ShowDialog() == true)
            {
                var xmlDocument = XDocument.Load(openFileDialog1.FileName);


                // The new collection gets the handler before loading, so loaded rows are
                // subscribed and LifeCycle 0 becomes 1.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);
            }


            // After loading, the Annual row, its total and the grand total are refreshed in
            // dependency order, as in the constructor.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            InOpenFileMode = false;
        }

        #endregion //File Handling

    }
}
