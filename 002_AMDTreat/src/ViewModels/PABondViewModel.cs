/*
 * Runs a bond and payout-schedule screen with up to three sites, each holding a list of
 * recapitalization rows. PABondCalculations prices each row, and PATrustFundCalculations turns the
 * rows into one payout schedule. Rate, term and analysis-year setters, row edits and grid changes
 * all end in the same steps: reprice the affected rows, then set CalcRecapitalizationCostTotal,
 * then AllPayoutSchedule, then the site's TotalCostSiteN. Site 1 can be rebuilt from lists that
 * other modules push in through OnNext. State is written to and read from XML, with InOpenFileMode
 * set during loads so grid setup and data pulls stay idle.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Linq;
using System.Xml.XPath;
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Properties;
using AMDTreat.Utilities;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Observes SharedData so other modules can push their recapitalization lists in through
    /// OnNext. PropertyChangedBase supplies ChangeAndNotify, SharedDataCollection, ModuleId and the
    /// XML property loaders that this class calls without defining.
    /// </summary>
    public class PABondViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        /// <summary>
        /// Set once in the constructor and used by every dialog command and by ErrorMessageAsync,
        /// always with this view model as the dialog context.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;

        private string _ModuleType;

        /// <summary>
        /// Used as the title of the "To Be Determined" dialog and of ErrorMessageAsync. The
        /// constructor sets it before any dialog can be shown.
        /// </summary>
        public string ModuleType
        {
            get { return _ModuleType; }
            set { base.ChangeAndNotify(ref _ModuleType, value); }
        }

        private DateTime _dateSelected;

        /// <summary>
        /// An unset value (DateTime.MinValue) reads as the current time, so a binding always shows
        /// a real date. The field itself stays at MinValue until something is assigned.
        /// </summary>
        public DateTime DateSelected
        {
            get { return (_dateSelected == DateTime.MinValue) ? DateTime.Now : _dateSelected; }
            // Like the other setters that pass CalcPropertiesStringArray, this gives
            // ChangeAndNotify the property names the constructor filtered with "Calc", along with
            // the changed name.
            set { base.ChangeAndNotify(ref _dateSelected, value, nameof(DateSelected), CalcPropertiesStringArray); }
        }

        public string UserNotes { get; set; }

        private bool _isOpenFlyoutModule;

        /// <summary>
        /// SaveCurrentFile and OpenCurrentFile set this to false when they finish, including when
        /// the user cancels the file dialog.
        /// </summary>
        public bool IsOpenFlyoutModule
        {
            get { return _isOpenFlyoutModule; }
            set { base.ChangeAndNotify(ref _isOpenFlyoutModule, value); }
        }

        private double _analysisYear;
        /// <summary>
        /// Site 1's analysis year. Each row's price is computed against it, and
        /// ValidateAnalysisYear checks it against the rows' install years before it is stored.
        /// </summary>
        public double AnalysisYear
        {
            get { return _analysisYear; }
            set
            {
                // A refused year is dropped without a trace: the field is not changed, no
                // notification is raised and no row is repriced, so the model keeps the earlier
                // year.
                if (!ValidateAnalysisYear(value, RecapMaterials, "Analysis Year"))
                    return;
                // Site 1 is repriced only after the new year is stored, because
                // UpdateRecapMaterialsForAnalysisYear reads AnalysisYear back for every row.
                base.ChangeAndNotify(ref _analysisYear, value, nameof(AnalysisYear), CalcPropertiesStringArray);
                UpdateRecapMaterialsForAnalysisYear();
            }
        }

        private double _analysisYear2;
        /// <summary>
        /// Site 2's counterpart of AnalysisYear. It is checked against RecapMaterialsGrid2's
        /// install years and reprices only that grid.
        /// </summary>
        public double AnalysisYear2
        {
            get { return _analysisYear2; }
            set
            {
                if (!ValidateAnalysisYear(value, RecapMaterialsGrid2, "Analysis Year 2"))
                    return;
                base.ChangeAndNotify(ref _analysisYear2, value, nameof(AnalysisYear2), CalcPropertiesStringArray);
                // Runs after the store because UpdateRecapMaterialsGrid2ForAnalysisYear prices
                // each row with AnalysisYear2 as read at that moment.
                UpdateRecapMaterialsGrid2ForAnalysisYear();
            }
        }

        private double _analysisYear3 = 2025;
        /// <summary>
        /// Site 3's analysis year. It is checked against RecapMaterialsGrid3 and, once stored,
        /// drives UpdateRecapMaterialsGrid3ForAnalysisYear.
        /// </summary>
        public double AnalysisYear3
        {
            get { return _analysisYear3; }
            set
            {
                if (!ValidateAnalysisYear(value, RecapMaterialsGrid3, "Analysis Year 3"))
                    return;
                base.ChangeAndNotify(ref _analysisYear3, value, nameof(AnalysisYear3), CalcPropertiesStringArray);
                UpdateRecapMaterialsGrid3ForAnalysisYear();
            }
        }

        private string _companyName;

        /// <summary>
        /// Filled lazily from shared data. While the field is null, each pass of the loop
        /// overwrites the candidate, so the last SharedData entry's CompanyName_SharedData value is
        /// the one cached. Once a non-null name is cached, later shared data is never consulted
        /// again.
        /// </summary>
        public string CompanyName
        {
            get
            {
                if (_companyName != null) return _companyName;
                if (SharedDataCollection.Count > 0)
                {
                    string tempCompanyName = null;
                    foreach (var item in SharedDataCollection)
                        tempCompanyName = (string)item.Data["CompanyName_SharedData"];

                    _companyName = tempCompanyName;
                }
                return _companyName;
            }
            // Assigning null clears the cache, so the next read pulls the name from shared data
            // again.
            set { base.ChangeAndNotify(ref _companyName, value, nameof(CompanyName), CalcPropertiesStringArray); }
        }

        private string _projectName;

        /// <summary>
        /// Same lazy pattern as CompanyName, using the last entry's ProjectName_SharedData value.
        /// Once that value is non-null it sticks until the setter replaces it.
        /// </summary>
        public string ProjectName
        {
            get
            {
                if (_projectName != null) return _projectName;
                if (SharedDataCollection.Count > 0)
                {
                    string tempProjectName = null;
                    foreach (var item in SharedDataCollection)
                        tempProjectName = (string)item.Data["ProjectName_SharedData"];

                    _projectName = tempProjectName;
                }
                return _projectName;
            }
            set { base.ChangeAndNotify(ref _projectName, value, nameof(ProjectName), CalcPropertiesStringArray); }
        }

        private string _siteName;

        /// <summary>
        /// Same lazy pattern again, keyed on SiteName_SharedData. An empty shared collection leaves
        /// the field null and returns null.
        /// </summary>
        public string SiteName
        {
            get
            {
                if (_siteName != null) return _siteName;
                if (SharedDataCollection.Count > 0)
                {
                    string tempSiteName = null;
                    foreach (var item in SharedDataCollection)
                        tempSiteName = (string)item.Data["SiteName_SharedData"];

                    _siteName = tempSiteName;
                }
                return _siteName;
            }
            set { base.ChangeAndNotify(ref _siteName, value, nameof(SiteName), CalcPropertiesStringArray); }
        }

        private bool _createSite;

        /// <summary>
        /// Turning site 1 on replaces its rows with a fresh grid of one blank row, unless a file is
        /// being opened, so any rows the site held are discarded. Turning it off only hides the
        /// grid and keeps the rows for later.
        /// </summary>
        public bool CreateSite
        {
            get { return _createSite; }
            set
            {
                // The value is stored first so that the CreateSite checks below, and the site
                // filters inside CalcRecapMaterialsTotalCost and GetPayoutSchedule, already see
                // the new state.
                base.ChangeAndNotify(ref _createSite, value);
                if (value)
                {
                    ShowGrid = true;
                    InitRecapMaterialsGrid1();
                }
                else
                {
                    ShowGrid = false;
                }

                // With every site off, the total is set to 0 and the schedule to null instead of
                // being computed. Otherwise both are rebuilt from the sites that are on. The same
                // block ends CreateSite2 and CreateSite3.
                if (!CreateSite && !CreateSite2 && !CreateSite3)
                {
                    CalcRecapitalizationCostTotal = 0;
                    AllPayoutSchedule = null;
                    return;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }
        }

        private bool _createSite2;

        /// <summary>
        /// Site 2 toggle. Switching it on re-creates RecapMaterialsGrid2 with one blank row outside
        /// open-file mode. Switching it off hides the grid and keeps its rows.
        /// </summary>
        public bool CreateSite2
        {
            get { return _createSite2; }
            set
            {
                base.ChangeAndNotify(ref _createSite2, value);
                if (value)
                {
                    ShowGrid2 = true;
                    InitRecapMaterialsGrid2();
                }
                else
                {
                    ShowGrid2 = false;
                }

                // Checks all three flags, not just this one, so site 2 going off still leaves a
                // computed total while site 1 or 3 is on.
                if (!CreateSite && !CreateSite2 && !CreateSite3)
                {
                    CalcRecapitalizationCostTotal = 0;
                    AllPayoutSchedule = null;
                    return;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }
        }

        private bool _createSite3;

        /// <summary>
        /// Site 3 toggle with the same rules. Because CalcRecapMaterialsTotalCost prefers site 3,
        /// turning it on can change the reported total as soon as its rows have a positive sum.
        /// </summary>
        public bool CreateSite3
        {
            get { return _createSite3; }
            set
            {
                base.ChangeAndNotify(ref _createSite3, value);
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
                    CalcRecapitalizationCostTotal = 0;
                    AllPayoutSchedule = null;
                    return;
                }
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }
        }

        /// <summary>
        /// Rebuilds RecapCustom2 as a new list holding the current site-1 rows in order. A later
        /// change to RecapMaterials's membership does not alter the list built here.
        /// </summary>
        private void SaveToCustom2()
        {
            RecapCustom2 = new ObservableCollection<RecapMaterial>();
            foreach (var material in RecapMaterials)
            {
                RecapCustom2.Add(material);
            }
        }

        /// <summary>
        /// Rebuilds RecapCustom1 the same way. When RecapCustom1 is non-empty, FillAllRecapData
        /// restores from it instead of pulling shared data.
        /// </summary>
        private void SaveToCustom1()
        {
            RecapCustom1 = new ObservableCollection<RecapMaterial>();

            foreach (var material in RecapMaterials)
            {
                RecapCustom1.Add(material);
            }
        }

        /// <summary>
        /// Replaces site 1's rows with the named rows of a saved list, then refreshes shared data
        /// and the derived values. The argument must not be RecapMaterials itself, because clearing
        /// would empty the source before the copy loop reads it.
        /// </summary>
        private void LoadCurrentRecap(ObservableCollection<RecapMaterial> recapSaved)
        {
            // Clear raises a Reset, which carries no new or old items, so the site-1 handler only
            // recomputes TotalCostSite1 here. Each later Add reprices its row.
            RecapMaterials.Clear();

            foreach (var material in recapSaved)
            {
                if (material.Name != null && material.Name != "")
                {
                    RecapMaterials.Add(material);
                }
            }

            // Refreshes RecapMaterials_All from shared data before the annual rows are repriced
            // and the totals are rebuilt.
            UpdateRecapitalizationValues();
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();

            // CalcRecapMaterialsTotalCost prefers site 3, then site 2, when they are on and have
            // positive sums, so this total is not necessarily site 1's.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            // Must run before any later use of CalcRecapitalizationCostAnnual, which prices the
            // annual figure from CalcAnnualCost as it stands at that moment.
            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        private bool _showGrid;

        /// <summary>
        /// Set true or false by CreateSite, and left false by the constructor's default path,
        /// whatever the defaults file holds.
        /// </summary>
        public bool ShowGrid
        {
            get { return _showGrid; }
            set { base.ChangeAndNotify(ref _showGrid, value, nameof(ShowGrid), CalcPropertiesStringArray); }
        }

        private bool _showGrid2;

        public bool ShowGrid2
        {
            get { return _showGrid2; }
            set { base.ChangeAndNotify(ref _showGrid2, value, nameof(ShowGrid2), CalcPropertiesStringArray); }
        }

        private bool _showGrid3;

        public bool ShowGrid3
        {
            get { return _showGrid3; }
            set { base.ChangeAndNotify(ref _showGrid3, value, nameof(ShowGrid3), CalcPropertiesStringArray); }
        }

        private decimal _totalCostSite1;

        /// <summary>
        /// Holds CalcTotalCostForSite1's sum of every site-1 row's TotalCost. The site-1 handlers
        /// and updaters refresh it after each repricing.
        /// </summary>
        public decimal TotalCostSite1
        {
            get { return _totalCostSite1; }
            set { base.ChangeAndNotify(ref _totalCostSite1, value); }
        }

        private decimal _totalCostSite2;

        /// <summary>
        /// Site 2's row total, refreshed from CalcTotalCostForSite2 by the site-2 handlers and by
        /// the rate and term updaters.
        /// </summary>
        public decimal TotalCostSite2
        {
            get { return _totalCostSite2; }
            set { base.ChangeAndNotify(ref _totalCostSite2, value); }
        }

        private decimal _totalCostSite3;

        /// <summary>
        /// Site 3's row total, refreshed from CalcTotalCostForSite3 the same way as the other two
        /// sites.
        /// </summary>
        public decimal TotalCostSite3
        {
            get { return _totalCostSite3; }
            set { base.ChangeAndNotify(ref _totalCostSite3, value); }
        }

        private bool _recapMaterialGrid1;
        /// <summary>
        /// These seven flags say which display pages of the active site hold data. Reading
        /// RecapMaterials1 through RecapMaterials7 sets them as a side effect, and the constructor
        /// starts them all false.
        /// </summary>
        public bool RecapMaterialGrid1
        {
            get { return _recapMaterialGrid1; }
            set { base.ChangeAndNotify(ref _recapMaterialGrid1, value, nameof(RecapMaterialGrid1), CalcPropertiesStringArray); }
        }

        private bool _recapMaterialGrid2bool;
        public bool RecapMaterialGrid2bool
        {
            get { return _recapMaterialGrid2bool; }
            set { base.ChangeAndNotify(ref _recapMaterialGrid2bool, value, nameof(RecapMaterialGrid2bool), CalcPropertiesStringArray); }
        }

        private bool _recapMaterialGrid3;
        public bool RecapMaterialGrid3
        {
            get { return _recapMaterialGrid3; }
            set { base.ChangeAndNotify(ref _recapMaterialGrid3, value, nameof(RecapMaterialGrid3), CalcPropertiesStringArray); }
        }

        private bool _recapMaterialGrid4;
        public bool RecapMaterialGrid4
        {
            get { return _recapMaterialGrid4; }
            set { base.ChangeAndNotify(ref _recapMaterialGrid4, value, nameof(RecapMaterialGrid4), CalcPropertiesStringArray); }
        }

        private bool _recapMaterialGrid5;
        public bool RecapMaterialGrid5
        {
            get { return _recapMaterialGrid5; }
            set { base.ChangeAndNotify(ref _recapMaterialGrid5, value, nameof(RecapMaterialGrid5), CalcPropertiesStringArray); }
        }

        private bool _recapMaterialGrid6;
        public bool RecapMaterialGrid6
        {
            get { return _recapMaterialGrid6; }
            set { base.ChangeAndNotify(ref _recapMaterialGrid6, value, nameof(RecapMaterialGrid6), CalcPropertiesStringArray); }
        }

        private bool _recapMaterialGrid7;
        public bool RecapMaterialGrid7
        {
            get { return _recapMaterialGrid7; }
            set { base.ChangeAndNotify(ref _recapMaterialGrid7, value, nameof(RecapMaterialGrid7), CalcPropertiesStringArray); }
        }

        private decimal _calcAnnualCost;

        /// <summary>
        /// Holds one site's sum of selected annual rows at their effective cost, as computed by
        /// CalcRecapMaterialsTotalForAnnualDefaults. FillAllRecapData builds it by its own merge
        /// rule instead. CalcRecapitalizationCostAnnual prices from it.
        /// </summary>
        public decimal CalcAnnualCost
        {
            get { return _calcAnnualCost; }
            set { base.ChangeAndNotify(ref _calcAnnualCost, value, nameof(CalcAnnualCost), CalcPropertiesStringArray); }
        }

        private decimal _capitalCostData;

        public decimal CapitalCostData
        {
            get { return 0; }
            set { base.ChangeAndNotify(ref _capitalCostData, value); }
        }

        private decimal _annualCostData;

        public decimal AnnualCostData
        {
            get { return 0; }
            set { base.ChangeAndNotify(ref _annualCostData, value); }
        }

        private double _recapitalizationCostCalculationPeriod = 75;

        /// <summary>
        /// Term of the analysis. Every row price and the payout schedule depend on it.
        /// </summary>
        public double RecapitalizationCostCalculationPeriod
        {
            get { return _recapitalizationCostCalculationPeriod; }
            set
            {
                // Stored before the update because UpdateRecapMaterialsForCalculationPeriod reads
                // it back. The update reprices all three grids, whether or not each site is on.
                base.ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, nameof(RecapitalizationCostCalculationPeriod), CalcPropertiesStringArray);
                UpdateRecapMaterialsForCalculationPeriod();
            }
        }

        private double _yearBondInitiallyCalculated;

        public double YearBondInitiallyCalculated
        {
            get { return _yearBondInitiallyCalculated; }
            set { base.ChangeAndNotify(ref _yearBondInitiallyCalculated, value, nameof(YearBondInitiallyCalculated), CalcPropertiesStringArray); }
        }

        private List<ObservableCollection<RecapMaterial>> _recapMaterials_All;

        /// <summary>
        /// While any shared data exists, every read replaces the cache with the last entry's
        /// RecapMaterials_SharedData list. A value given to the setter therefore survives only
        /// while SharedDataCollection is empty.
        /// </summary>
        public List<ObservableCollection<RecapMaterial>> RecapMaterials_All
        {
            get
            {
                if (this.SharedDataCollection.Count > 0)
                {
                    List<ObservableCollection<RecapMaterial>> temp = new List<ObservableCollection<RecapMaterial>>();
                    foreach (var item in this.SharedDataCollection)
                    {
                        temp = (List<ObservableCollection<RecapMaterial>>)item.Data["RecapMaterials_SharedData"];
                    }
                    _recapMaterials_All = temp;
                }
                return _recapMaterials_All;
            }

            set
            {
                base.ChangeAndNotify(ref _recapMaterials_All, value);
            }
        }

        private double _calcRecapitalizationCostCalculationPeriod;

        /// <summary>
        /// Reads straight through to RecapitalizationCostCalculationPeriod, so it always reports
        /// the term used in the calculations.
        /// </summary>
        public double CalcRecapitalizationCostCalculationPeriod
        {
            get { return this.RecapitalizationCostCalculationPeriod; }
            set { base.ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value); }
        }

        private double _recapitalizationCostInflationRate;

        /// <summary>
        /// Reads through to BondInflationRate. Every pricing call in this class takes its inflation
        /// rate from here.
        /// </summary>
        public double RecapitalizationCostInflationRate
        {
            get { return this.BondInflationRate; }
            set { base.ChangeAndNotify(ref _recapitalizationCostInflationRate, value, nameof(RecapitalizationCostInflationRate), CalcPropertiesStringArray); }
        }

        private double _bondInflationRate;
        /// <summary>
        /// Inflation rate used for all rows and for the schedule.
        /// </summary>
        public double BondInflationRate
        {
            get { return _bondInflationRate; }
            set
            {
                // The store comes first because UpdateRecapMaterialsForInflationRate reads the
                // rate back through RecapitalizationCostInflationRate. That update reprices all
                // three grids, whether or not each site is on.
                base.ChangeAndNotify(ref _bondInflationRate, value, nameof(BondInflationRate), CalcPropertiesStringArray);
                UpdateRecapMaterialsForInflationRate();
            }
        }

        private double _calcRecapitalizationCostInflationRate;

        public double CalcRecapitalizationCostInflationRate
        {
            // Reads through the same chain to BondInflationRate.
            get { return this.RecapitalizationCostInflationRate; }
            set { base.ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value); }
        }

        private double _recapitalizationCostNetRateOfReturn;

        public double RecapitalizationCostNetRateOfReturn
        {
            // Reads through to BondRateOfReturn, which every pricing and schedule call uses as its
            // net rate of return.
            get { return this.BondRateOfReturn; }
            set { base.ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, nameof(RecapitalizationCostNetRateOfReturn), CalcPropertiesStringArray); }
        }

        private double _bondRateOfReturn;
        public double BondRateOfReturn
        {
            get { return _bondRateOfReturn; }
            set
            {
                // Stored before UpdateRecapMaterialsForBondRateOfReturn reads it back through
                // RecapitalizationCostNetRateOfReturn, for all three grids.
                base.ChangeAndNotify(ref _bondRateOfReturn, value, nameof(BondRateOfReturn), CalcPropertiesStringArray);
                UpdateRecapMaterialsForBondRateOfReturn();
            }
        }

        private double _calcRecapitalizationCostNetRateOfReturn;

        public double CalcRecapitalizationCostNetRateOfReturn
        {
            // Reads through to RecapitalizationCostNetRateOfReturn, and from there to
            // BondRateOfReturn.
            get { return RecapitalizationCostNetRateOfReturn; }
            set { base.ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value); }
        }

        private decimal _calcRapitalizationCostAnnual;

        /// <summary>
        /// Prices the annual cost as if it were a row with life cycle 1, 100 percent replacement
        /// and zero analysis and install years, then adds one year's cost. The result is the
        /// calculated amount for CalcAnnualCost plus CalcAnnualCost itself. It is computed on every
        /// read, so it follows the current term, rates and CalcAnnualCost.
        /// UpdateRecapMaterialCostTotal assigns it to selected annual rows on site 1.
        /// </summary>
        public decimal CalcRecapitalizationCostAnnual
        {
            get
            {
                return PABondCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, 1.0, CalcAnnualCost,
                    100.0, 0.0, 0.0) + CalcAnnualCost;
            }
            set { base.ChangeAndNotify(ref _calcRapitalizationCostAnnual, value); }
        }

        private decimal _calcRecapitalizationCostTotal;

        /// <summary>
        /// Set from CalcRecapMaterialsTotalCost, or to 0 when no site is on. GetPayoutSchedule
        /// reads the stored value, so callers assign this just before calling it.
        /// </summary>
        public decimal CalcRecapitalizationCostTotal
        {
            get { return _calcRecapitalizationCostTotal; }
            set
            {
                base.ChangeAndNotify(ref _calcRecapitalizationCostTotal, value);
            }
        }

        private decimal _calcPVRecapitalization;

        /// <summary>
        /// Sum of all three sites' selected row costs, written by CalcRecapMaterialsTotalCost each
        /// time it runs.
        /// </summary>
        public decimal CalcPVRecapitalization
        {
            get { return _calcPVRecapitalization; }
            set { base.ChangeAndNotify(ref _calcPVRecapitalization, value); }
        }

        /// <summary>
        /// Sums the TotalCost of selected rows for each site, counting a site only while it is on
        /// and its grid exists. It returns a single site's sum: site 3's if that site is on and its
        /// sum is positive, else site 2's on the same terms, else site 1's. Example: site 1 = 100,
        /// site 2 on with 0, site 3 on with 300 returns 300 and sets CalcPVRecapitalization to 400.
        /// With site 3 at 0 it passes over site 2's 0 and returns 100.
        /// </summary>
        public decimal CalcRecapMaterialsTotalCost()
        {
            List<decimal> materialTotals = new List<decimal>();
            if (CreateSite && RecapMaterials != null)
            {
                foreach (var material in this.RecapMaterials)
                {
                    if (material.IsSelected)
                        materialTotals.Add(material.TotalCost);
                }
            }
            RecapCostData = materialTotals.Sum();

            List<decimal> materialTotals2 = new List<decimal>();
            if (CreateSite2 && RecapMaterialsGrid2 != null)
            {
                foreach (var material in this.RecapMaterialsGrid2)
                {
                    if (material.IsSelected)
                        materialTotals2.Add(material.TotalCost);
                }
            }

            List<decimal> materialTotals3 = new List<decimal>();
            if (CreateSite3 && RecapMaterialsGrid3 != null)
            {
                foreach (var material in this.RecapMaterialsGrid3)
                {
                    if (material.IsSelected)
                        materialTotals3.Add(material.TotalCost);
                }
            }

            if (CreateSite3 && materialTotals3.Sum() > 0)
                RecapCostData = materialTotals3.Sum();
            else if (CreateSite2 && materialTotals2.Sum() > 0)
                RecapCostData = materialTotals2.Sum();

            // Unlike the return value, the present-value figure adds all three sums, whichever
            // site wins below.
            CalcPVRecapitalization = materialTotals.Sum() + materialTotals2.Sum() + materialTotals3.Sum();
            if (CreateSite3 && materialTotals3.Sum() > 0)
                return materialTotals3.Sum();
            if (CreateSite2 && materialTotals2.Sum() > 0)
                return materialTotals2.Sum();

            return materialTotals.Sum();
        }

        /// <summary>
        /// Picks exactly one site: the first of site 3, 2, 1 that is on and has a grid. It then
        /// sums that site's selected rows whose NameFixed is "annual" in any letter case, at
        /// MaterialCostCustom when UseCustomCost is set and at MaterialCostDefault otherwise. The
        /// site is chosen before looking for annual rows, so with site 3 on and no annual row there
        /// the result is 0, even if site 1 has one.
        /// </summary>
        public decimal CalcRecapMaterialsTotalForAnnualDefaults()
        {
            List<decimal> materialTotals = new List<decimal>();
            if (CreateSite3 && RecapMaterialsGrid3 != null)
            {
                foreach (var material in this.RecapMaterialsGrid3)
                {
                    if (material.IsSelected && material.NameFixed != null && material.NameFixed.ToLower() == "annual")
                    {
                        if (material.UseCustomCost)
                        {
                            materialTotals.Add(material.MaterialCostCustom);
                        }
                        else
                        {
                            materialTotals.Add(material.MaterialCostDefault);
                        }
                    }
                }
            }
            else if (CreateSite2 && RecapMaterialsGrid2 != null)
            {
                foreach (var material in this.RecapMaterialsGrid2)
                {
                    if (material.IsSelected && material.NameFixed != null && material.NameFixed.ToLower() == "annual")
                    {
                        if (material.UseCustomCost)
                        {
                            materialTotals.Add(material.MaterialCostCustom);
                        }
                        else
                        {
                            materialTotals.Add(material.MaterialCostDefault);
                        }
                    }
                }
            }
            else if (CreateSite && RecapMaterials != null)
            {
                foreach (var material in this.RecapMaterials)
                {
                    if (material.IsSelected && material.NameFixed != null && material.NameFixed.ToLower() == "annual")
                    {
                        if (material.UseCustomCost)
                        {
                            materialTotals.Add(material.MaterialCostCustom);
                        }
                        else
                        {
                            materialTotals.Add(material.MaterialCostDefault);
                        }
                    }
                }
            }

            return materialTotals.Sum();
        }

        private decimal _recapCostData;

        public decimal RecapCostData
        {
            get { return 0; }
            set { base.ChangeAndNotify(ref _recapCostData, value); }
        }

        private ObservableCollection<RecapMaterial> _recapMaterials;

        /// <summary>
        /// Site 1's rows. Whoever replaces this collection must attach
        /// RecapMaterialsItemCollectionChanged, as InitRecapMaterialsGrid1, OpenCurrentFile and the
        /// constructor do. Without it, rows added later are neither priced nor watched for edits.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get { return _recapMaterials; }
            set
            {
                base.ChangeAndNotify(ref _recapMaterials, value, nameof(RecapMaterials), CalcPropertiesStringArray);
            }
        }

        private ObservableCollection<RecapMaterial> _recapMaterialsGrid2;

        /// <summary>
        /// Site 2's rows. Replacing the collection requires attaching
        /// RecapMaterialsGrid2ItemCollectionChanged before rows are added, so they are priced with
        /// AnalysisYear2.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterialsGrid2
        {
            get { return _recapMaterialsGrid2; }
            set
            {
                base.ChangeAndNotify(ref _recapMaterialsGrid2, value, nameof(RecapMaterialsGrid2), CalcPropertiesStringArray);
            }
        }

        private ObservableCollection<RecapMaterial> _recapMaterialsGrid3;

        /// <summary>
        /// Site 3's rows. Same rule with RecapMaterialsGrid3ItemCollectionChanged, so rows are
        /// priced with AnalysisYear3.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterialsGrid3
        {
            get { return _recapMaterialsGrid3; }
            set
            {
                base.ChangeAndNotify(ref _recapMaterialsGrid3, value, nameof(RecapMaterialsGrid3), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Saved row lists without collection handlers, so rows in them keep the TotalCost they
        /// were saved with. AddPATrustElementWithRecap writes RecapCustom1 and RecapCustom2 into
        /// project documents, and the constructor reads them back.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapCustom1 { get; set; }
        public ObservableCollection<RecapMaterial> RecapCustom2 { get; set; }
        public ObservableCollection<RecapMaterial> RecapCustom3 { get; set; }

        /// <summary>
        /// The site shown on the paged display: site 3 if it is on and has rows, else site 2 on the
        /// same terms, else site 1, even when site 1 is off. Unlike CalcRecapMaterialsTotalCost,
        /// this choice looks at row counts, not totals.
        /// </summary>
        private ObservableCollection<RecapMaterial> ActiveSiteRecapMaterials
        {
            get
            {
                if (CreateSite3 && RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
                    return RecapMaterialsGrid3;
                if (CreateSite2 && RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
                    return RecapMaterialsGrid2;
                return RecapMaterials;
            }
        }

        private List<RecapMaterial> _recapMaterials1;

        /// <summary>
        /// Page 1 holds the first 20 named, selected rows. Pages 2 to 7 hold 25 each, starting at
        /// filtered positions 20, 45, 70, 95, 120 and 145. Reading this page clears the flags for
        /// pages 2 to 7, then sets RecapMaterialGrid1 and each later flag whose threshold the
        /// active site passes.
        /// </summary>
        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                RecapMaterialGrid2bool = false;
                RecapMaterialGrid3 = false;
                RecapMaterialGrid4 = false;
                RecapMaterialGrid5 = false;
                RecapMaterialGrid6 = false;
                RecapMaterialGrid7 = false;

                var source = ActiveSiteRecapMaterials;
                // With an empty active site, the list from an earlier read, or null, is returned,
                // and RecapMaterialGrid1 keeps its previous value.
                if (source.Count > 0)
                {
                    RecapMaterialGrid1 = true;
                    int num = 20;
                    _recapMaterials1 = source.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected)
                        .ToList()
                        .Take(num)
                        .ToList();

                    // Thresholds compare the raw row count, including blank and unselected rows,
                    // while the pages slice only the named, selected rows. Example: 50 rows of
                    // which 30 qualify sets flags 2 and 3. Page 2 then gets 10 rows and page 3 is
                    // empty.
                    if (source.Count > 20)
                    {
                        RecapMaterialGrid2bool = true;
                    }

                    if (source.Count > 45)
                    {
                        RecapMaterialGrid3 = true;
                    }

                    if (source.Count > 70)
                    {
                        RecapMaterialGrid4 = true;
                    }

                    if (source.Count > 95)
                    {
                        RecapMaterialGrid5 = true;
                    }

                    if (source.Count > 120)
                    {
                        RecapMaterialGrid6 = true;
                    }

                    if (source.Count > 145)
                    {
                        RecapMaterialGrid7 = true;
                    }
                }

                return _recapMaterials1;
            }
        }

        private List<RecapMaterial> _recapMaterials2;

        /// <summary>
        /// Page 2 holds filtered rows 21 to 45 (skip 20, take 25). When the active site has 20 rows
        /// or fewer, the list from an earlier read, or null, is returned, and no flag is cleared
        /// here.
        /// </summary>
        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                int num = 20;
                int num2 = 25;

                var source = ActiveSiteRecapMaterials;
                // Raw count again decides, so a site with 21 rows but only 15 named and selected
                // rows produces an empty page 2 with its flag set.
                if (source.Count > 20)
                {
                    RecapMaterialGrid2bool = true;

                    _recapMaterials2 = source.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected)
                        .ToList()
                        .Skip(num)
                        .Take(num2)
                        .ToList();
                }

                return _recapMaterials2;
            }
        }

        private List<RecapMaterial> _recapMaterials3;

        /// <summary>
        /// Page 3 holds filtered rows 46 to 70. Its list is replaced only when the raw count
        /// exceeds 45; otherwise the earlier list or null is returned.
        /// </summary>
        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                int num = 45;
                int num2 = 25;

                var source = ActiveSiteRecapMaterials;
                if (source.Count > 45)
                {
                    RecapMaterialGrid3 = true;

                    _recapMaterials3 = source.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected)
                        .ToList()
                        .Skip(num)
                        .Take(num2)
                        .ToList();
                }

                return _recapMaterials3;
            }
        }

        private List<RecapMaterial> _recapMaterials4;

        /// <summary>
        /// Page 4 holds filtered rows 71 to 95, refreshed only when the raw count exceeds 70.
        /// </summary>
        public List<RecapMaterial> RecapMaterials4
        {
            get
            {
                int num = 70;
                int num2 = 25;

                var source = ActiveSiteRecapMaterials;
                if (source.Count > 70)
                {
                    RecapMaterialGrid4 = true;

                    _recapMaterials4 = source.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected)
                        .ToList()
                        .Skip(num)
                        .Take(num2)
                        .ToList();
                }

                return _recapMaterials4;
            }
        }

        private List<RecapMaterial> _recapMaterials5;

        /// <summary>
        /// Page 5 holds filtered rows 96 to 120, refreshed only when the raw count exceeds 95.
        /// </summary>
        public List<RecapMaterial> RecapMaterials5
        {
            get
            {
                int num = 95;
                int num2 = 25;

                var source = ActiveSiteRecapMaterials;
                if (source.Count > 95)
                {
                    RecapMaterialGrid5 = true;

                    _recapMaterials5 = source.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected)
                        .ToList()
                        .Skip(num)
                        .Take(num2)
                        .ToList();
                }

                return _recapMaterials5;
            }
        }

        private List<RecapMaterial> _recapMaterials6;

        /// <summary>
        /// Page 6 holds filtered rows 121 to 145, refreshed only when the raw count exceeds 120.
        /// </summary>
        public List<RecapMaterial> RecapMaterials6
        {
            get
            {
                int num = 120;
                int num2 = 25;

                var source = ActiveSiteRecapMaterials;
                if (source.Count > 120)
                {
                    RecapMaterialGrid6 = true;

                    _recapMaterials6 = source.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected)
                        .ToList()
                        .Skip(num)
                        .Take(num2)
                        .ToList();
                }

                return _recapMaterials6;
            }
        }

        private List<RecapMaterial> _recapMaterials7;

        /// <summary>
        /// Page 7 holds filtered rows 146 to 170, refreshed only when the raw count exceeds 145.
        /// Rows beyond the 170th filtered row fall on no page.
        /// </summary>
        public List<RecapMaterial> RecapMaterials7
        {
            get
            {
                int num = 145;
                int num2 = 25;

                var source = ActiveSiteRecapMaterials;
                if (source.Count > 145)
                {
                    RecapMaterialGrid7 = true;

                    _recapMaterials7 = source.Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected)
                        .ToList()
                        .Skip(num)
                        .Take(num2)
                        .ToList();
                }

                return _recapMaterials7;
            }
        }

        private ObservableCollection<RecapMaterial> _recapMaterials_Data;

        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get { return null; }
            set { base.ChangeAndNotify(ref _recapMaterials_Data, value); }
        }

        private double _calcUpdateRecapMaterialCostDefault;

        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                UpdateRecapMaterialCostDefault();

                return _calcUpdateRecapMaterialCostDefault;
            }
            set { base.ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value); }
        }

        public void UpdateRecapMaterialCostDefault()
        {
        }

        private double _calcUpdateRecapMaterialCostTotal;

        /// <summary>
        /// Any read reruns UpdateRecapMaterialCostTotal, including the reflection pass in
        /// SaveCurrentFile and AddPATrustElementWithRecap. Reading this property therefore rewrites
        /// the TotalCost of site 1's annual rows.
        /// </summary>
        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                UpdateRecapMaterialCostTotal();
                return _calcUpdateRecapMaterialCostTotal;
            }
            set { base.ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value); }
        }

        /// <summary>
        /// Touches only site 1, and only rows whose NameFixed is "annual": selected ones get
        /// CalcRecapitalizationCostAnnual and the rest get 0. Rows recognised as annual by Name
        /// alone, and annual rows on sites 2 and 3, keep their per-row price.
        /// </summary>
        public void UpdateRecapMaterialCostTotal()
        {
            if (RecapMaterials == null)
                return;
            foreach (var material in RecapMaterials)
            {
                if (material.NameFixed != null && material.NameFixed.ToLower() == "annual")
                {
                    if (material.IsSelected)
                    {
                        material.TotalCost = CalcRecapitalizationCostAnnual;
                    }
                    else
                    {
                        material.TotalCost = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one schedule per site that is on and has a grid, then concatenates them in site
        /// order 1, 2, 3. Every call receives the same term, rates, stored
        /// CalcRecapitalizationCostTotal and annual-defaults sum; only the row list differs.
        /// Returns null instead of an empty list when nothing was built.
        /// </summary>
        public List<PayoutSchedule> GetPayoutSchedule()
        {
            List<PayoutSchedule> allSchedules = new List<PayoutSchedule>();
            if (CreateSite && RecapMaterials != null)
            {
                var list1 = PATrustFundCalculations.BuildPayoutSchedule(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostInflationRate, RecapitalizationCostNetRateOfReturn,
                    CalcRecapitalizationCostTotal, CalcRecapMaterialsTotalForAnnualDefaults(), RecapMaterials.ToList());
                // A null result from the calculator is skipped, so one site yielding nothing does
                // not block the others.
                if (list1 != null)
                    allSchedules.AddRange(list1);
            }

            if (CreateSite2 && RecapMaterialsGrid2 != null)
            {
                var list2 = PATrustFundCalculations.BuildPayoutSchedule(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostInflationRate, RecapitalizationCostNetRateOfReturn,
                    CalcRecapitalizationCostTotal, CalcRecapMaterialsTotalForAnnualDefaults(), RecapMaterialsGrid2.ToList());
                if (list2 != null)
                    allSchedules.AddRange(list2);
            }

            if (CreateSite3 && RecapMaterialsGrid3 != null)
            {
                var list3 = PATrustFundCalculations.BuildPayoutSchedule(RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostInflationRate, RecapitalizationCostNetRateOfReturn,
                    CalcRecapitalizationCostTotal, CalcRecapMaterialsTotalForAnnualDefaults(), RecapMaterialsGrid3.ToList());
                if (list3 != null)
                    allSchedules.AddRange(list3);
            }


            if (allSchedules.Count <= 0)
                return null;

            return allSchedules;
        }

        /// <summary>
        /// Adds every row's TotalCost, selected or not. Unselected named rows carry 0 under the
        /// pricing rules, but unnamed rows keep whatever TotalCost they had. A null or empty grid
        /// gives 0.
        /// </summary>
        private decimal CalcTotalCostForSite1()
        {
            if (RecapMaterials == null || RecapMaterials.Count == 0)
                return 0;
            decimal num = default;
            foreach (RecapMaterial recapMaterial in RecapMaterials)
                num += recapMaterial.TotalCost;
            return num;
        }

        /// <summary>
        /// Same sum over RecapMaterialsGrid2; 0 for a null or empty grid.
        /// </summary>
        private decimal CalcTotalCostForSite2()
        {
            if (RecapMaterialsGrid2 == null || RecapMaterialsGrid2.Count == 0)
                return 0;
            decimal num = default;
            foreach (RecapMaterial recapMaterial in RecapMaterialsGrid2)
                num += recapMaterial.TotalCost;
            return num;
        }

        /// <summary>
        /// Same sum over RecapMaterialsGrid3; 0 for a null or empty grid.
        /// </summary>
        private decimal CalcTotalCostForSite3()
        {
            if (RecapMaterialsGrid3 == null || RecapMaterialsGrid3.Count == 0)
                return 0;
            decimal num = default;
            foreach (RecapMaterial recapMaterial in RecapMaterialsGrid3)
                num += recapMaterial.TotalCost;
            return num;
        }

        private List<PayoutSchedule> _allPayoutSchedule;

        /// <summary>
        /// The full concatenated schedule, or null when no site is on or nothing was built.
        /// AllPayoutSchedule1 and AllPayoutSchedule2 slice it for display.
        /// </summary>
        public List<PayoutSchedule> AllPayoutSchedule
        {
            get { return _allPayoutSchedule; }
            set { base.ChangeAndNotify(ref _allPayoutSchedule, value); }
        }

        private List<PayoutSchedule> _allPayoutSchedule1;

        /// <summary>
        /// First 50 schedule rows, recomputed from the field on every read. Returns null rather
        /// than an empty list when there is no schedule.
        /// </summary>
        public List<PayoutSchedule> AllPayoutSchedule1
        {
            get
            {
                if (_allPayoutSchedule != null && _allPayoutSchedule.Count > 0)
                {
                    return _allPayoutSchedule.Take(50).ToList();
                }
                return null;
            }
            set { base.ChangeAndNotify(ref _allPayoutSchedule1, value); }
        }

        private List<PayoutSchedule> _allPayoutSchedule2;

        /// <summary>
        /// Rows 51 to 101 (skip 50, take 51), or null when the schedule has 50 rows or fewer. With
        /// 80 rows, this page gets rows 51 to 80.
        /// </summary>
        public List<PayoutSchedule> AllPayoutSchedule2
        {
            get
            {
                if (_allPayoutSchedule != null && _allPayoutSchedule.Count > 50)
                {
                    return _allPayoutSchedule.Skip(50).Take(51).ToList();
                }
                return null;
            }
            set { base.ChangeAndNotify(ref _allPayoutSchedule2, value); }
        }

        /// <summary>
        /// Replaces site 1's rows with a new collection holding one blank row. The handler is
        /// attached before the add, so the blank row is subscribed and later typing into it is
        /// priced. Does nothing while InOpenFileMode is set, so rows being loaded are not
        /// overwritten.
        /// </summary>
        public void InitRecapMaterialsGrid1()
        {
            if (InOpenFileMode) return;

            RecapMaterials = new ObservableCollection<RecapMaterial>();
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
            RecapMaterials.Add(new RecapMaterial());
        }

        /// <summary>
        /// Site 2 counterpart. The grid is rebuilt with one blank row and the site-2 handler,
        /// except in open-file mode.
        /// </summary>
        public void InitRecapMaterialsGrid2()
        {
            if (InOpenFileMode) return;

            RecapMaterialsGrid2 = new ObservableCollection<RecapMaterial>();
            RecapMaterialsGrid2.CollectionChanged += RecapMaterialsGrid2ItemCollectionChanged;
            RecapMaterialsGrid2.Add(new RecapMaterial());
        }

        /// <summary>
        /// Site 3 counterpart. The grid is rebuilt with one blank row and the site-3 handler,
        /// except in open-file mode.
        /// </summary>
        public void InitRecapMaterialsGrid3()
        {
            if (InOpenFileMode) return;

            RecapMaterialsGrid3 = new ObservableCollection<RecapMaterial>();
            RecapMaterialsGrid3.CollectionChanged += RecapMaterialsGrid3ItemCollectionChanged;
            RecapMaterialsGrid3.Add(new RecapMaterial());
        }

        /// <summary>
        /// Rebuilds site 1 from the lists other modules share, unless RecapCustom1 holds rows, in
        /// which case that saved list is restored instead. Pulled rows are renamed
        /// "ShortName-Name", with a numeric suffix for repeats. Every row whose NameFixed is
        /// "annual" is merged into one Annual row, which is added last.
        /// </summary>
        public void FillAllRecapData()
        {
            try
            {
                if (InOpenFileMode) return;

                // The wait cursor covers the whole rebuild, and the finally block clears it on
                // every exit, including the early returns.
                Mouse.OverrideCursor = Cursors.Wait;

                if (RecapCustom1 != null && RecapCustom1.Count > 0)
                {
                    LoadCurrentRecap(RecapCustom1);
                    return;
                }

                // Annual cost and total start from 0, because the loop below adds into
                // CalcAnnualCost.
                CalcAnnualCost = 0;
                CalcRecapitalizationCostTotal = 0;
                bool isAnnual = false;
                string fixedName = string.Empty;
                string fixedName2 = string.Empty;
                string preFix = string.Empty;
                // Site 1 is cleared before the null check, so with no shared lists the site ends
                // up empty and both CalcAnnualCost and the total stay at 0.
                RecapMaterials.Clear();
                // Collects the values of every annual row across all sources. The loop only fills
                // it; it is added once, after the loop.
                var annualRecap = new RecapMaterial();

                if (RecapMaterials_All == null)
                    return;

                foreach (var list in RecapMaterials_All)
                {
                    if (list != null)
                    {
                        foreach (var material in list)
                        {
                            if (material.Name != null && material.Name != "")
                            {
                                // A row whose ShortName starts with the text below takes the
                                // ShortName of the last row that did not, and that value is
                                // written back onto the shared row. Before any such earlier row,
                                // the prefix is empty.
                                if (!material.ShortName.StartsWith("System.RuntimeMethodHandle"))
                                    preFix = material.ShortName;
                                else
                                    material.ShortName = preFix;

                                // NameFixed defaults to Name with all whitespace removed, so
                                // "Liner A" becomes "LinerA". This writes onto the shared row as
                                // well.
                                if (string.IsNullOrEmpty(material.NameFixed) && !string.IsNullOrEmpty(material.Name))
                                {
                                    var fixedString = Regex.Replace(material.Name, @"\s", "");
                                    material.NameFixed = fixedString;
                                }

                                // Annual rows are folded together: MaterialCostDefault and
                                // TotalCost accumulate, and every other field takes the last
                                // annual row's value. For CalcAnnualCost, a custom-cost row
                                // replaces the running value even if unselected, while a selected
                                // default-cost row adds to it. Example: selected defaults of 100
                                // then 50 give 150. If the second row used a custom cost of 80
                                // instead, CalcAnnualCost would be 80, while MaterialCostDefault
                                // still sums to 150.
                                if (material.NameFixed != null && material.NameFixed.ToLower().Equals("annual"))
                                {
                                    annualRecap.IsSelected = material.IsSelected;
                                    annualRecap.IsNameEnabled = material.IsNameEnabled;
                                    annualRecap.IsDeleteEnabled = material.IsDeleteEnabled;
                                    annualRecap.Name = "Annual";
                                    annualRecap.NameFixed = "annual";
                                    annualRecap.LifeCycle = 1;
                                    annualRecap.PercentReplacement = 100;
                                    annualRecap.MaterialCostDefault += material.MaterialCostDefault;
                                    annualRecap.UseCustomCost = material.UseCustomCost;
                                    annualRecap.MaterialCostCustom = material.MaterialCostCustom;
                                    annualRecap.TotalCost += material.TotalCost;
                                    annualRecap.Installation = material.Installation;

                                    if (material.UseCustomCost)
                                    {
                                        CalcAnnualCost = material.MaterialCostCustom;
                                    }
                                    else
                                    {
                                        if (material.IsSelected)
                                        {
                                            CalcAnnualCost += material.MaterialCostDefault;
                                        }
                                    }
                                }
                                else
                                {
                                    // Other rows are copied into site 1 with a display Name of
                                    // "ShortName-Name" and a NameFixed of ShortName followed by
                                    // NameFixed.
                                    fixedName2 = material.ShortName + "-" + material.Name;
                                    fixedName = material.ShortName + material.NameFixed;
                                    var temp = string.Empty;
                                    // Probes suffixes _10 down to _1, so the highest existing
                                    // suffix among them is found first.
                                    for (int i = 10; i > 0; i--)
                                    {
                                        temp = IsRecapItemPresentByName(RecapMaterials,
                                            material.ShortName + "-" + material.Name + "_" + i.ToString());
                                        if (!string.IsNullOrEmpty(temp))
                                            break;
                                    }

                                    // A found suffix gives a display name one higher: with
                                    // "Mod-Liner_2" present, the new row is "Mod-Liner_3". If only
                                    // the bare "Mod-Liner" exists, the new row gets _1. A first
                                    // occurrence keeps the bare name.
                                    if (temp.Contains("_"))
                                    {
                                        var foundValue = Convert.ToInt32(temp.Split('_')[1].Trim());
                                        fixedName = material.ShortName + material.NameFixed + "_" + foundValue++;
                                        fixedName2 = material.ShortName + "-" + material.Name + "_" + foundValue++;
                                    }
                                    else if (!string.IsNullOrEmpty(IsRecapItemPresentByName(RecapMaterials,
                                                 material.ShortName + "-" + material.Name)))
                                    {
                                        fixedName = material.ShortName + material.NameFixed + "_" + 1;
                                        fixedName2 = material.ShortName + "-" + material.Name + "_" + 1;
                                    }

                                    // Each copy is a new RecapMaterial. Adding it runs the site-1
                                    // handler, which subscribes to the row and reprices it from
                                    // the current term, rates and AnalysisYear, replacing the
                                    // TotalCost copied here.
                                    RecapMaterials.Add(new RecapMaterial
                                    {
                                        IsSelected = material.IsSelected,
                                        IsNameEnabled = material.IsNameEnabled,
                                        IsDeleteEnabled = material.IsDeleteEnabled,
                                        Name = fixedName2,
                                        NameFixed = fixedName,
                                        LifeCycle = material.LifeCycle,
                                        Installation = material.Installation,
                                        PercentReplacement = material.PercentReplacement,
                                        YearInstalled = material.YearInstalled,
                                        MaterialCostDefault = material.MaterialCostDefault,
                                        UseCustomCost = material.UseCustomCost,
                                        MaterialCostCustom = material.MaterialCostCustom,
                                        TotalCost = material.TotalCost,
                                    });

                                }

                                // The names are reset so the next row starts clean.
                                fixedName2 = string.Empty;
                                fixedName = string.Empty;
                                // Set after any named row, annual or not, so the merged Annual row
                                // is appended whenever the sources held at least one named row.
                                isAnnual = true;
                            }
                        }
                    }
                }

                if (isAnnual)
                {
                    RecapMaterials.Add(annualRecap);
                }


                // Total for whichever site CalcRecapMaterialsTotalCost picks.
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Sync pulls site 1's rows from the other modules, then rebuilds the payout schedule,
        /// which FillAllRecapData leaves to its callers.
        /// </summary>
        public void SyncWithMainUi()
        {
            FillAllRecapData();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        /// <summary>
        /// Returns the first matching NameFixed, or an empty string when none matches, so callers
        /// test the result with IsNullOrEmpty.
        /// </summary>
        private string IsRecapItemPresent(ObservableCollection<RecapMaterial> recapMaterials, string nameFixed)
        {
            foreach (var material in recapMaterials)
            {
                if (material.NameFixed == nameFixed)
                {
                    return material.NameFixed;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Exact, case-sensitive match on Name. FillAllRecapData uses it to probe for existing
        /// display names and their suffixes. Returns an empty string when there is no match.
        /// </summary>
        private string IsRecapItemPresentByName(ObservableCollection<RecapMaterial> recapMaterials, string name)
        {
            foreach (var material in recapMaterials)
            {
                if (material.Name == name)
                {
                    return material.Name;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Attaches per-row change tracking and computes each new row's TotalCost for site 1.
        /// Rules: an unselected row, or one with zero cost or zero life cycle, costs 0; any other
        /// row uses the cost PABondCalculations computes with the effective cost (custom cost if
        /// UseCustomCost is set, otherwise the default), and a selected annual row adds that cost.
        /// </summary>
        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    // Every new row, blank or not, gets the property handler, so later edits in
                    // the grid are priced.
                    newItem.PropertyChanged += RecapMaterialPropertyChanged;
                    // A row without NameFixed has been typed into the grid rather than pulled or
                    // loaded, since loaded rows get "" instead of null. In this branch annual is
                    // recognised by Name: the row gets no extra year's cost and is priced at
                    // MaterialCostCustom even when UseCustomCost is off.
                    if (newItem.NameFixed == null)
                    {
                        if (!string.IsNullOrEmpty(newItem.Name))
                        {
                            var materialCostDefault = newItem.UseCustomCost
                                ? newItem.MaterialCostCustom
                                : newItem.MaterialCostDefault;
                            if (newItem.Name != null && newItem.Name.ToLower() == "annual" && newItem.IsSelected)
                            {
                                newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                    RecapitalizationCostInflationRate, newItem.LifeCycle,
                                    newItem.MaterialCostCustom, newItem.PercentReplacement,
                                    AnalysisYear, newItem.YearInstalled);
                            }
                            else if (materialCostDefault == 0
                                     || newItem.LifeCycle == 0
                                     || !newItem.IsSelected)
                            {
                                newItem.TotalCost = 0;
                            }
                            else
                            {
                                newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                    RecapitalizationCostInflationRate, newItem.LifeCycle,
                                    materialCostDefault, newItem.PercentReplacement,
                                    AnalysisYear, newItem.YearInstalled);
                            }
                        }

                        return;
                    }

                    // Pulled or loaded annual rows are normalised before pricing. A zero life
                    // cycle becomes 1 unless a custom cost is in use, and a percent replacement
                    // below 100 is raised to 100.
                    if (newItem.NameFixed.ToLower() == "annual" && newItem.LifeCycle == 0 && !newItem.UseCustomCost)
                        newItem.LifeCycle = 1;

                    if (newItem.NameFixed.ToLower() == "annual" && newItem.PercentReplacement < 100)
                        newItem.PercentReplacement = 100;

                    if (!string.IsNullOrEmpty(newItem.Name))
                    {
                        var materialCostDefault = newItem.UseCustomCost
                            ? newItem.MaterialCostCustom
                            : newItem.MaterialCostDefault;
                        if (newItem.NameFixed != null && newItem.NameFixed.ToLower() == "annual" && newItem.IsSelected)
                        {
                            newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, newItem.LifeCycle, materialCostDefault,
                                newItem.PercentReplacement, AnalysisYear, newItem.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || newItem.LifeCycle == 0
                                 || !newItem.IsSelected)
                        {
                            newItem.TotalCost = 0;
                        }
                        else
                        {
                            newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, newItem.LifeCycle,
                                materialCostDefault, newItem.PercentReplacement,
                                AnalysisYear, newItem.YearInstalled);
                        }
                    }
                }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    RecapMaterials.Remove(oldItem);
                }
            }

            // Any added row refreshes the total, the schedule and the site total. A Reset from
            // Clear carries no new or old items, so it only reaches the final TotalCostSite1 line.
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
                TotalCostSite1 = CalcTotalCostForSite1();
            }

            // Removed rows are unhooked so that edits on a row no longer in the grid stop driving
            // recalculation, then the total and schedule are rebuilt without it.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    item.PropertyChanged -= RecapMaterialPropertyChanged;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }

            // Runs for every action, so the site-1 total follows removals and resets as well as
            // additions.
            TotalCostSite1 = CalcTotalCostForSite1();
        }

        /// <summary>
        /// Same rules as the site-1 collection handler, but rows are priced with AnalysisYear2,
        /// watched by RecapMaterialGrid2PropertyChanged and totalled into TotalCostSite2.
        /// </summary>
        private void RecapMaterialsGrid2ItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    // Subscribes each new row to the site-2 property handler, so later edits are
                    // priced against AnalysisYear2.
                    newItem.PropertyChanged += RecapMaterialGrid2PropertyChanged;
                    // A row typed into the site-2 grid. Annual is matched by Name and priced at
                    // MaterialCostCustom with no added year's cost, as on site 1.
                    if (newItem.NameFixed == null)
                    {
                        if (!string.IsNullOrEmpty(newItem.Name))
                        {
                            var materialCostDefault = newItem.UseCustomCost
                                ? newItem.MaterialCostCustom
                                : newItem.MaterialCostDefault;
                            if (newItem.Name != null && newItem.Name.ToLower() == "annual" && newItem.IsSelected)
                            {
                                newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                    RecapitalizationCostInflationRate, newItem.LifeCycle,
                                    newItem.MaterialCostCustom, newItem.PercentReplacement,
                                    AnalysisYear2, newItem.YearInstalled);
                            }
                            else if (materialCostDefault == 0
                                     || newItem.LifeCycle == 0
                                     || !newItem.IsSelected)
                            {
                                newItem.TotalCost = 0;
                            }
                            else
                            {
                                newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                    RecapitalizationCostInflationRate, newItem.LifeCycle,
                                    materialCostDefault, newItem.PercentReplacement,
                                    AnalysisYear2, newItem.YearInstalled);
                            }
                        }

                        return;
                    }

                    // Annual normalisation as on site 1: life cycle 0 becomes 1 unless a custom
                    // cost is used, and percent replacement is raised to at least 100.
                    if (newItem.NameFixed.ToLower() == "annual" && newItem.LifeCycle == 0 && !newItem.UseCustomCost)
                        newItem.LifeCycle = 1;

                    if (newItem.NameFixed.ToLower() == "annual" && newItem.PercentReplacement < 100)
                        newItem.PercentReplacement = 100;

                    if (!string.IsNullOrEmpty(newItem.Name))
                    {
                        var materialCostDefault = newItem.UseCustomCost
                            ? newItem.MaterialCostCustom
                            : newItem.MaterialCostDefault;
                        // A selected annual row gets the calculated amount plus one year's
                        // effective cost. A row with zero effective cost, zero life cycle or not
                        // selected gets 0. Any other row gets the calculated amount.
                        if (newItem.NameFixed != null && newItem.NameFixed.ToLower() == "annual" && newItem.IsSelected)
                        {
                            newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, newItem.LifeCycle, materialCostDefault,
                                newItem.PercentReplacement, AnalysisYear2, newItem.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || newItem.LifeCycle == 0
                                 || !newItem.IsSelected)
                        {
                            newItem.TotalCost = 0;
                        }
                        else
                        {
                            newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, newItem.LifeCycle,
                                materialCostDefault, newItem.PercentReplacement,
                                AnalysisYear2, newItem.YearInstalled);
                        }
                    }
                }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    RecapMaterialsGrid2.Remove(oldItem);
                }
            }

            // New rows refresh the total, the schedule and TotalCostSite2.
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
                TotalCostSite2 = CalcTotalCostForSite2();
            }

            // Detaches removed rows from the site-2 property handler, then rebuilds the total and
            // schedule.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    item.PropertyChanged -= RecapMaterialGrid2PropertyChanged;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }

            TotalCostSite2 = CalcTotalCostForSite2();
        }

        /// <summary>
        /// Reprices one site-1 row after any of its properties changes. It then refreshes
        /// CalcAnnualCost, the total, the schedule and TotalCostSite1.
        /// </summary>
        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var recapMaterial = sender as RecapMaterial;
            if (recapMaterial == null) return;
            // A YearInstalled later than AnalysisYear is pulled back by ValidateYearInstalled, and
            // this pass ends without repricing.
            if (e?.PropertyName == nameof(RecapMaterial.YearInstalled) &&
                !ValidateYearInstalled(recapMaterial, AnalysisYear, "New Review Year"))
                return;
            // Blank rows are not priced and do not trigger recalculation, so an empty grid row
            // costs nothing until it is named.
            if (string.IsNullOrEmpty(recapMaterial.Name)) return;
            // A row named "annual" in any letter case, with a default cost of 0 and delete
            // enabled, is refused with the flyout error and left unpriced.
            if (recapMaterial.MaterialCostDefault == 0 && recapMaterial.IsDeleteEnabled &&
                recapMaterial.Name.ToLower() == "annual")
            {
                ShowError("Annual cannot be added more than once.");
                return;
            }

            // Clears any earlier error text and flags but leaves IsOpenFlyoutError as it was.
            ShowNoError();
            // Annual rows always replace fully. A row named annual, rather than only tagged so, is
            // also forced to a one-year life cycle.
            if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual")
                recapMaterial.PercentReplacement = 100;

            if (recapMaterial.Name != null && recapMaterial.Name.ToLower() == "annual")
            {
                recapMaterial.PercentReplacement = 100;
                recapMaterial.LifeCycle = 1;
            }

            if (recapMaterial.Name == null) recapMaterial.IsDeleteEnabled = false;
            // A row that has a Name but no NameFixed, which means it was entered in the grid,
            // becomes deletable. Rows from shared data or files carry a NameFixed, with files
            // storing "" for none, so they keep their flag.
            if (recapMaterial.Name != null && recapMaterial.NameFixed == null) recapMaterial.IsDeleteEnabled = true;

            // Effective cost: MaterialCostCustom when UseCustomCost is set, otherwise
            // MaterialCostDefault.
            var materialCostDefault = recapMaterial.UseCustomCost
                ? recapMaterial.MaterialCostCustom
                : recapMaterial.MaterialCostDefault;

            // Refreshed before pricing, using the site chosen by
            // CalcRecapMaterialsTotalForAnnualDefaults, which may not be this row's site.
            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
            // A selected annual row gets the calculated amount plus one year's effective cost. For
            // example, with an effective cost of 500 it ends up 500 above the calculator's result.
            // Zero cost, zero life cycle or an unselected row gives 0. Any other row gets the
            // calculated amount.
            if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
            {
                recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, recapMaterial.LifeCycle,
                    materialCostDefault, recapMaterial.PercentReplacement,
                    AnalysisYear, recapMaterial.YearInstalled) + materialCostDefault;
            }
            else if (materialCostDefault == 0
                     || recapMaterial.LifeCycle == 0
                     || !recapMaterial.IsSelected)
            {
                recapMaterial.TotalCost = 0;
            }
            else
            {
                recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, recapMaterial.LifeCycle,
                    materialCostDefault, recapMaterial.PercentReplacement,
                    AnalysisYear, recapMaterial.YearInstalled);
            }

            // The total is set before GetPayoutSchedule, because the schedule is built from the
            // stored total.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            TotalCostSite1 = CalcTotalCostForSite1();
        }

        /// <summary>
        /// Site 2 twin of RecapMaterialPropertyChanged. It validates and prices against
        /// AnalysisYear2 and ends by refreshing TotalCostSite2.
        /// </summary>
        private void RecapMaterialGrid2PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var recapMaterial = sender as RecapMaterial;
            if (recapMaterial == null) return;
            // An install year after AnalysisYear2 is clamped by ValidateYearInstalled and this
            // pass stops.
            if (e?.PropertyName == nameof(RecapMaterial.YearInstalled) &&
                !ValidateYearInstalled(recapMaterial, AnalysisYear2, "New Review Year 2"))
                return;
            if (string.IsNullOrEmpty(recapMaterial.Name)) return;
            // Refuses a deletable row named annual with a default cost of 0, showing the flyout
            // error and skipping all pricing.
            if (recapMaterial.MaterialCostDefault == 0 && recapMaterial.IsDeleteEnabled &&
                recapMaterial.Name.ToLower() == "annual")
            {
                ShowError("Annual cannot be added more than once.");
                return;
            }

            ShowNoError();
            if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual")
                recapMaterial.PercentReplacement = 100;

            if (recapMaterial.Name != null && recapMaterial.Name.ToLower() == "annual")
            {
                recapMaterial.PercentReplacement = 100;
                recapMaterial.LifeCycle = 1;
            }

            if (recapMaterial.Name == null) recapMaterial.IsDeleteEnabled = false;
            // A row typed into the grid, with a Name but no NameFixed, becomes deletable; pulled
            // or loaded rows keep their flag.
            if (recapMaterial.Name != null && recapMaterial.NameFixed == null) recapMaterial.IsDeleteEnabled = true;

            var materialCostDefault = recapMaterial.UseCustomCost
                ? recapMaterial.MaterialCostCustom
                : recapMaterial.MaterialCostDefault;

            // CalcAnnualCost comes from the active site's annual rows, which need not be site 2's.
            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
            if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
            {
                recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, recapMaterial.LifeCycle,
                    materialCostDefault, recapMaterial.PercentReplacement,
                    AnalysisYear2, recapMaterial.YearInstalled) + materialCostDefault;
            }
            else if (materialCostDefault == 0
                     || recapMaterial.LifeCycle == 0
                     || !recapMaterial.IsSelected)
            {
                recapMaterial.TotalCost = 0;
            }
            else
            {
                recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, recapMaterial.LifeCycle,
                    materialCostDefault, recapMaterial.PercentReplacement,
                    AnalysisYear2, recapMaterial.YearInstalled);
            }

            // Rebuilds the total before the schedule, then the site-2 total.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            TotalCostSite2 = CalcTotalCostForSite2();
        }

        /// <summary>
        /// Site 3 twin of the collection handler. Rows are priced with AnalysisYear3, watched by
        /// RecapMaterialGrid3PropertyChanged and totalled into TotalCostSite3.
        /// </summary>
        private void RecapMaterialsGrid3ItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (RecapMaterial newItem in e.NewItems)
                {
                    newItem.PropertyChanged += RecapMaterialGrid3PropertyChanged;
                    // A row typed into the site-3 grid. Annual is matched by Name and priced at
                    // MaterialCostCustom with no added year's cost.
                    if (newItem.NameFixed == null)
                    {
                        if (!string.IsNullOrEmpty(newItem.Name))
                        {
                            var materialCostDefault = newItem.UseCustomCost
                                ? newItem.MaterialCostCustom
                                : newItem.MaterialCostDefault;
                            if (newItem.Name != null && newItem.Name.ToLower() == "annual" && newItem.IsSelected)
                            {
                                newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                    RecapitalizationCostInflationRate, newItem.LifeCycle,
                                    newItem.MaterialCostCustom, newItem.PercentReplacement,
                                    AnalysisYear3, newItem.YearInstalled);
                            }
                            else if (materialCostDefault == 0
                                     || newItem.LifeCycle == 0
                                     || !newItem.IsSelected)
                            {
                                newItem.TotalCost = 0;
                            }
                            else
                            {
                                newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                    RecapitalizationCostInflationRate, newItem.LifeCycle,
                                    materialCostDefault, newItem.PercentReplacement,
                                    AnalysisYear3, newItem.YearInstalled);
                            }
                        }

                        return;
                    }

                    // Annual normalisation: life cycle 0 becomes 1 unless a custom cost is used,
                    // and percent replacement below 100 becomes 100.
                    if (newItem.NameFixed.ToLower() == "annual" && newItem.LifeCycle == 0 && !newItem.UseCustomCost)
                        newItem.LifeCycle = 1;

                    if (newItem.NameFixed.ToLower() == "annual" && newItem.PercentReplacement < 100)
                        newItem.PercentReplacement = 100;

                    if (!string.IsNullOrEmpty(newItem.Name))
                    {
                        var materialCostDefault = newItem.UseCustomCost
                            ? newItem.MaterialCostCustom
                            : newItem.MaterialCostDefault;
                        if (newItem.NameFixed != null && newItem.NameFixed.ToLower() == "annual" && newItem.IsSelected)
                        {
                            newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, newItem.LifeCycle, materialCostDefault,
                                newItem.PercentReplacement, AnalysisYear3, newItem.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || newItem.LifeCycle == 0
                                 || !newItem.IsSelected)
                        {
                            newItem.TotalCost = 0;
                        }
                        else
                        {
                            newItem.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, newItem.LifeCycle,
                                materialCostDefault, newItem.PercentReplacement, AnalysisYear3,
                                newItem.YearInstalled);
                        }
                    }
                }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial oldItem in e.OldItems)
                {
                    RecapMaterialsGrid3.Remove(oldItem);
                }
            }

            // New rows refresh the total, the schedule and TotalCostSite3.
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
                TotalCostSite3 = CalcTotalCostForSite3();
            }

            // Detaches removed rows from the site-3 property handler, then rebuilds the total and
            // schedule.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    item.PropertyChanged -= RecapMaterialGrid3PropertyChanged;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }

            TotalCostSite3 = CalcTotalCostForSite3();
        }

        /// <summary>
        /// Site 3 twin of RecapMaterialPropertyChanged, validating and pricing against
        /// AnalysisYear3.
        /// </summary>
        private void RecapMaterialGrid3PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var recapMaterial = sender as RecapMaterial;
            if (recapMaterial == null) return;
            // An install year after AnalysisYear3 is clamped and this pass stops before any
            // pricing.
            if (e?.PropertyName == nameof(RecapMaterial.YearInstalled) &&
                !ValidateYearInstalled(recapMaterial, AnalysisYear3, "New Review Year 3"))
                return;
            if (string.IsNullOrEmpty(recapMaterial.Name)) return;
            // Refuses a deletable row named annual with a default cost of 0 and shows the flyout
            // error.
            if (recapMaterial.MaterialCostDefault == 0 && recapMaterial.IsDeleteEnabled &&
                recapMaterial.Name.ToLower() == "annual")
            {
                ShowError("Annual cannot be added more than once.");
                return;
            }

            ShowNoError();
            if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual")
                recapMaterial.PercentReplacement = 100;

            if (recapMaterial.Name != null && recapMaterial.Name.ToLower() == "annual")
            {
                recapMaterial.PercentReplacement = 100;
                recapMaterial.LifeCycle = 1;
            }

            if (recapMaterial.Name == null) recapMaterial.IsDeleteEnabled = false;
            // Grid-typed rows become deletable; rows carrying a NameFixed keep the flag they
            // arrived with.
            if (recapMaterial.Name != null && recapMaterial.NameFixed == null) recapMaterial.IsDeleteEnabled = true;

            var materialCostDefault = recapMaterial.UseCustomCost
                ? recapMaterial.MaterialCostCustom
                : recapMaterial.MaterialCostDefault;

            // Refreshed before pricing, from whichever site
            // CalcRecapMaterialsTotalForAnnualDefaults selects.
            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
            if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
            {
                recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, recapMaterial.LifeCycle,
                    materialCostDefault, recapMaterial.PercentReplacement,
                    AnalysisYear3, recapMaterial.YearInstalled) + materialCostDefault;
            }
            else if (materialCostDefault == 0
                     || recapMaterial.LifeCycle == 0
                     || !recapMaterial.IsSelected)
            {
                recapMaterial.TotalCost = 0;
            }
            else
            {
                recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, recapMaterial.LifeCycle,
                    materialCostDefault, recapMaterial.PercentReplacement,
                    AnalysisYear3, recapMaterial.YearInstalled);
            }

            // Total first, because GetPayoutSchedule reads the stored total, then the schedule and
            // TotalCostSite3.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            TotalCostSite3 = CalcTotalCostForSite3();
        }

        /// <summary>
        /// Reprices every named site-1 row with the row-handler rules, using the newly stored
        /// AnalysisYear. Unnamed rows keep their TotalCost. A null or empty grid returns early, so
        /// the total and schedule are then left as they were.
        /// </summary>
        private void UpdateRecapMaterialsForAnalysisYear()
        {
            if (RecapMaterials == null || RecapMaterials.Count == 0)
                return;
            foreach (var recapMaterial in RecapMaterials)
            {
                if (!string.IsNullOrEmpty(recapMaterial.Name))
                {
                    var materialCostDefault = recapMaterial.UseCustomCost
                        ? recapMaterial.MaterialCostCustom
                        : recapMaterial.MaterialCostDefault;
                    if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                    {
                        recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                            RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                            recapMaterial.PercentReplacement, AnalysisYear, recapMaterial.YearInstalled) + materialCostDefault;
                    }
                    else if (materialCostDefault == 0
                             || recapMaterial.LifeCycle == 0
                             || !recapMaterial.IsSelected)
                    {
                        recapMaterial.TotalCost = 0;
                    }
                    else
                    {
                        recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                            RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                            recapMaterial.PercentReplacement, AnalysisYear, recapMaterial.YearInstalled);
                    }
                }
            }

            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            TotalCostSite1 = CalcTotalCostForSite1();
        }

        /// <summary>
        /// Site 2 version, priced with AnalysisYear2. It too returns before touching totals when
        /// the grid is null or empty.
        /// </summary>
        private void UpdateRecapMaterialsGrid2ForAnalysisYear()
        {
            if (RecapMaterialsGrid2 == null || RecapMaterialsGrid2.Count == 0)
                return;
            foreach (var recapMaterial in RecapMaterialsGrid2)
            {
                if (!string.IsNullOrEmpty(recapMaterial.Name))
                {
                    var materialCostDefault = recapMaterial.UseCustomCost
                        ? recapMaterial.MaterialCostCustom
                        : recapMaterial.MaterialCostDefault;
                    if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                    {
                        recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                            RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                            recapMaterial.PercentReplacement, AnalysisYear2, recapMaterial.YearInstalled) + materialCostDefault;
                    }
                    else if (materialCostDefault == 0
                             || recapMaterial.LifeCycle == 0
                             || !recapMaterial.IsSelected)
                    {
                        recapMaterial.TotalCost = 0;
                    }
                    else
                    {
                        recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                            RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                            recapMaterial.PercentReplacement, AnalysisYear2, recapMaterial.YearInstalled);
                    }
                }
            }

            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            TotalCostSite2 = CalcTotalCostForSite2();
        }

        /// <summary>
        /// Site 3 version, priced with AnalysisYear3. It too returns before touching totals when
        /// the grid is null or empty.
        /// </summary>
        private void UpdateRecapMaterialsGrid3ForAnalysisYear()
        {
            if (RecapMaterialsGrid3 == null || RecapMaterialsGrid3.Count == 0)
                return;
            foreach (var recapMaterial in RecapMaterialsGrid3)
            {
                if (!string.IsNullOrEmpty(recapMaterial.Name))
                {
                    var materialCostDefault = recapMaterial.UseCustomCost
                        ? recapMaterial.MaterialCostCustom
                        : recapMaterial.MaterialCostDefault;
                    if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                    {
                        recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                            RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                            recapMaterial.PercentReplacement, AnalysisYear3, recapMaterial.YearInstalled) + materialCostDefault;
                    }
                    else if (materialCostDefault == 0
                             || recapMaterial.LifeCycle == 0
                             || !recapMaterial.IsSelected)
                    {
                        recapMaterial.TotalCost = 0;
                    }
                    else
                    {
                        recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                            RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                            RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                            recapMaterial.PercentReplacement, AnalysisYear3, recapMaterial.YearInstalled);
                    }
                }
            }

            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            TotalCostSite3 = CalcTotalCostForSite3();
        }

        /// <summary>
        /// Reprices the named rows of all three grids, each with its own analysis year, whether or
        /// not each site is on. It then rebuilds the total and schedule once.
        /// </summary>
        private void UpdateRecapMaterialsForInflationRate()
        {
            if (RecapMaterials != null && RecapMaterials.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterialsGrid2)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear2, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear2, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterialsGrid3)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear3, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear3, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            // A site's TotalCostSiteN is refreshed only when its grid has rows, so a null or empty
            // grid keeps its previous figure.
            if (RecapMaterials != null && RecapMaterials.Count > 0)
                TotalCostSite1 = CalcTotalCostForSite1();
            if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
                TotalCostSite2 = CalcTotalCostForSite2();
            if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
                TotalCostSite3 = CalcTotalCostForSite3();
        }

        /// <summary>
        /// Same three-grid pass as UpdateRecapMaterialsForInflationRate, run after BondRateOfReturn
        /// changes. Each row is priced with its own site's analysis year.
        /// </summary>
        private void UpdateRecapMaterialsForBondRateOfReturn()
        {
            if (RecapMaterials != null && RecapMaterials.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterialsGrid2)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear2, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear2, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterialsGrid3)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear3, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear3, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            // A site total is refreshed only for a non-empty grid, as in the inflation pass.
            if (RecapMaterials != null && RecapMaterials.Count > 0)
                TotalCostSite1 = CalcTotalCostForSite1();
            if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
                TotalCostSite2 = CalcTotalCostForSite2();
            if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
                TotalCostSite3 = CalcTotalCostForSite3();
        }

        /// <summary>
        /// Same three-grid pass, run after the term of analysis changes. Rows on sites that are off
        /// are repriced too.
        /// </summary>
        private void UpdateRecapMaterialsForCalculationPeriod()
        {
            if (RecapMaterials != null && RecapMaterials.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterialsGrid2)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear2, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear2, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
            {
                foreach (var recapMaterial in RecapMaterialsGrid3)
                {
                    if (!string.IsNullOrEmpty(recapMaterial.Name))
                    {
                        var materialCostDefault = recapMaterial.UseCustomCost
                            ? recapMaterial.MaterialCostCustom
                            : recapMaterial.MaterialCostDefault;
                        if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower() == "annual" && recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear3, recapMaterial.YearInstalled) + materialCostDefault;
                        }
                        else if (materialCostDefault == 0
                                 || recapMaterial.LifeCycle == 0
                                 || !recapMaterial.IsSelected)
                        {
                            recapMaterial.TotalCost = 0;
                        }
                        else
                        {
                            recapMaterial.TotalCost = PABondCalculations.CalcRecapitalizationCost(
                                RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                RecapitalizationCostInflationRate, recapMaterial.LifeCycle, materialCostDefault,
                                recapMaterial.PercentReplacement, AnalysisYear3, recapMaterial.YearInstalled);
                        }
                    }
                }
            }

            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            if (RecapMaterials != null && RecapMaterials.Count > 0)
                TotalCostSite1 = CalcTotalCostForSite1();
            if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
                TotalCostSite2 = CalcTotalCostForSite2();
            if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
                TotalCostSite3 = CalcTotalCostForSite3();
        }

        /// <summary>
        /// Names of this class's properties, gathered once in the constructor.
        /// CalcPropertiesStringArray is the subset filtered with "Calc" and must be set before any
        /// setter that passes it runs.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }
        public string[] CalcPropertiesStringArray { get; set; }
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }
        public ICommand SyncCommand { get; }

        private ICommand _showMessageDialogCommandAbout;

        /// <summary>
        /// Each dialog command is created on the first read and cached in its field, so the view
        /// always binds the same instance. Its CanExecute is always true.
        /// </summary>
        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                return _showMessageDialogCommandAbout ?? (_showMessageDialogCommandAbout =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = x => this.RunCustomDialog()
                           });
            }
        }

        private ICommand _showMessageDialogCommandPABondPullData;

        public ICommand ShowMessageDialogCommandPABondPullData
        {
            get
            {
                return _showMessageDialogCommandPABondPullData ?? (_showMessageDialogCommandPABondPullData =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   // Text comes from the resource file, so it can be edited
                                   // without changing code.
                                   var message = Resources.infoPayoutSchedulePullData;

                                   await _dialogCoordinator.ShowMessageAsync(this, "About Pull Data from AMDTreat", message);
                               }
                           });
            }
        }

        /// <summary>
        /// async void: control returns to the command at the first await. The dialog's close
        /// callback hides it through the same coordinator and context.
        /// </summary>
        private async void RunCustomDialog()
        {
            var customDialog = new CustomDialog {Title = "About PA Trust Fund"};

            CustomDialogViewModel vm = null;
            vm = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                Message =Resources.infoLABOR,
                Image = new Uri("/Images/vertical-flow-pond.png", UriKind.Relative)
            };

            customDialog.Content = new CustomDialogInfo
            {
                DataContext = vm
            };

            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        private ICommand _showMessageDialogCommandTbd;

        public ICommand ShowMessageDialogCommandTbd
        {
            get
            {
                return _showMessageDialogCommandTbd ?? (_showMessageDialogCommandTbd =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   var message = "To Be Determined";

                                   await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
                               }
                           });
            }
        }

        private ICommand _showMessageDialogCommandSystemProperties;

        public ICommand ShowMessageDialogCommandSystemProperties
        {
            get
            {
                return _showMessageDialogCommandSystemProperties ?? (_showMessageDialogCommandSystemProperties =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   var message = Resources.infoSystemPropertiesLABOR;

                                   await _dialogCoordinator.ShowMessageAsync(this, "PA Trust Fund", message);
                               }
                           });
            }
        }

        private ICommand _showMessageDialogCommandCapitalCost;

        public ICommand ShowMessageDialogCommandCapitalCost
        {
            get
            {
                return _showMessageDialogCommandCapitalCost ?? (_showMessageDialogCommandCapitalCost =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   var message = Resources.infoCapitalCostLABOR;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Captial Cost", message);
                               }
                           });
            }
        }

        private ICommand _showMessageDialogCommandAnnualCost;

        public ICommand ShowMessageDialogCommandAnnualCost
        {
            get
            {
                return _showMessageDialogCommandAnnualCost ?? (_showMessageDialogCommandAnnualCost =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   var message = Resources.infoAnnualCostLABOR;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost", message);
                               }
                           });
            }
        }

        private ICommand _showMessageDialogCommandPayout;

        public ICommand ShowMessageDialogCommandPayout
        {
            get
            {
                return _showMessageDialogCommandPayout ?? (_showMessageDialogCommandPayout =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   var message = Resources.infoPABondNetPresentValue;

                                   await _dialogCoordinator.ShowMessageAsync(this, "About PA Bond Tool", message);
                               }
                           });
            }
        }

        private ICommand _showMessageDialogCommandRecapitalizationCost;

        public ICommand ShowMessageDialogCommandRecapitalizationCost
        {
            get
            {
                return _showMessageDialogCommandRecapitalizationCost ?? (_showMessageDialogCommandRecapitalizationCost =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   var message =
                                       "The Term of Analysis, Inflation Rate, and Rate of Return are all pulled from the Main User Interface (UI). If the user wants to change those values, they must be changed from the Main UI. Users must make sure they hit the Sync button on all active modules if they make changes to the Term of Analysis, Inflation Rate, or Rate of Return, and they must also then hit the Sync button on the Payout Schedule Tool.";

                                   await _dialogCoordinator.ShowMessageAsync(this, "About Recapitalization Cost", message);
                               }
                           });
            }
        }

        public PrintDialogBondPayoutSchedule printWindow;
        public PrintDialogBondPayoutSchedulePreview printWindowPreview;

        private ICommand _showMessageDialogCommandPrintPreview;

        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = x =>
                               {
                                   IsInModulePreview = false;
                                   // The / in the custom format is the current culture's date
                                   // separator, so the stamped text can differ by locale.
                                   GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                                   // A new preview window is created on every run. The field holds
                                   // only the latest one, and earlier windows are not closed here.
                                   printWindowPreview = new PrintDialogBondPayoutSchedulePreview(this);

                                   printWindowPreview.Show();
                               }
                           });
            }
        }

        private ICommand _showMessageDialogCommandPrint;

        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = x =>
                               {
                                   GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                                   // Only constructs the print dialog with this view model; no
                                   // Show call is made here.
                                   printWindow = new PrintDialogBondPayoutSchedule(this, null, null);
                               }
                           });
            }
        }

        public string GetCurrentDate { get; set; }

        private string _saveFileName;

        public string SaveFileName
        {
            get { return _saveFileName; }
            set { base.ChangeAndNotify(ref _saveFileName, value); }
        }

        /// <summary>
        /// Passes the help page path to Process.Start, which raises an exception if the file cannot
        /// be started.
        /// </summary>
        public void ShowHelp()
        {
            Process.Start(PathHelper.GetHelpPath(@"TestHtmlPage.html"));
        }

        private bool _isError;

        public bool IsError
        {
            get { return _isError; }
            set { base.ChangeAndNotify(ref _isError, value); }
        }

        private bool _isMajorError;

        public bool IsMajorError
        {
            get { return _isMajorError; }
            set { base.ChangeAndNotify(ref _isMajorError, value); }
        }

        private string _errorMessage;

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { base.ChangeAndNotify(ref _errorMessage, value); }
        }

        private string _errorMessageShort;

        public string ErrorMessageShort
        {
            get { return _errorMessageShort; }
            set { base.ChangeAndNotify(ref _errorMessageShort, value); }
        }

        /// <summary>
        /// Accepts any non-positive year and any null or empty grid. Otherwise it refuses a year
        /// earlier than the latest positive YearInstalled among the rows. Example: rows installed
        /// in years Y and Y+8 accept Y+8 or later and refuse Y+5. Rows that are all at 0 accept
        /// anything.
        /// </summary>
        private bool ValidateAnalysisYear(double proposedValue, ObservableCollection<RecapMaterial> materials, string label)
        {
            if (proposedValue <= 0 || materials == null || materials.Count == 0)
                return true;

            int maxYearInstalled = materials.Where(item => item != null)
                .Select(item => item.YearInstalled)
                .DefaultIfEmpty(0)
                .Max();

            if (maxYearInstalled > 0 && proposedValue < maxYearInstalled)
                return false;

            return true;
        }

        /// <summary>
        /// Returns false after clamping when the row's install year exceeds the analysis year. The
        /// new install year is the analysis year rounded down, minus 1, and never below 0. Example:
        /// analysis year 30.6 with YearInstalled 35 becomes 29. An analysis year of 0.5 clamps it
        /// to 0.
        /// </summary>
        private bool ValidateYearInstalled(RecapMaterial material, double analysisYear, string label)
        {
            if (material == null || analysisYear <= 0)
                return true;

            if (material.YearInstalled > analysisYear)
            {
                int maxYearInstalled = (int)Math.Max(Math.Floor(analysisYear) - 1, 0);
                // The guard assigns only when the value actually changes.
                if (material.YearInstalled != maxYearInstalled)
                    material.YearInstalled = maxYearInstalled;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the error flags and texts, but does not close the error flyout.
        /// </summary>
        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        private void ShowError()
        {
            IsError = true;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Opens the error flyout with message as the short text. Passing isError false keeps the
        /// flyout open without flagging an error.
        /// </summary>
        private void ShowError(string message, bool isError = true)
        {
            IsError = isError;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = message;
        }

        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// async void, so callers cannot await the dialog or observe its closing.
        /// </summary>
        public async void ErrorMessageAsync(string message)
        {
            await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
        }

        private bool _isOpenFlyoutError;

        public bool IsOpenFlyoutError
        {
            get { return _isOpenFlyoutError; }
            set { base.ChangeAndNotify(ref _isOpenFlyoutError, value); }
        }

        private IDisposable unsubscriber;

        /// <summary>
        /// Keeps the provider's subscription token. Unsubscribe disposes it, so it must only be
        /// called after Subscribe.
        /// </summary>
        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            unsubscriber = provider.Subscribe(this);
        }

        public virtual void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        /// <summary>
        /// Keeps one entry per ModuleId: a match is replaced in place and the method returns early.
        /// Data from a new module is appended, then RecapMaterials_All is refreshed at once.
        /// </summary>
        public void OnNext(SharedData data)
        {
            if (SharedDataCollection.Count != 0)
            {
                int i = 0;
                foreach (var item in SharedDataCollection)
                {
                    if (item.ModuleId == data.ModuleId)
                    {
                        SharedDataCollection[i] = data;
                        return;
                    }

                    i++;
                }
            }

            SharedDataCollection.Add(data);
            UpdateRecapitalizationValues();
        }

        /// <summary>
        /// Errors and completion from the provider are only written to the console; no state
        /// changes.
        /// </summary>
        public void OnError(Exception error)
        {
            Console.Write("OnError()!");
        }

        public void OnCompleted()
        {
            Console.Write("OnCompleted()");
        }

        /// <summary>
        /// Attached at the end of the constructor, so any add, replace or removal in the shared
        /// collection refreshes RecapMaterials_All.
        /// </summary>
        private void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateRecapitalizationValues();
        }

        /// <summary>
        /// Copies the shared recapitalization lists into RecapMaterials_All. When several entries
        /// carry the key, the last one wins, which matches the property's own getter. The loop
        /// walks a ToList copy.
        /// </summary>
        public void UpdateRecapitalizationValues()
        {
            if (this.SharedDataCollection == null || this.SharedDataCollection.Count() == 0)
                return;

            foreach (var dataObject in this.SharedDataCollection.ToList())
            {
                if (dataObject.Data.ContainsKey("RecapMaterials_SharedData"))
                {
                    this.RecapMaterials_All = (List<ObservableCollection<RecapMaterial>>)dataObject.Data["RecapMaterials_SharedData"];
                }
            }
        }

        private double _dummy;

        public double Dummy
        {
            get { return _dummy; }
            set { base.ChangeAndNotify(ref _dummy, value, nameof(Dummy), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Per-row delete commands for the three site grids. The constructor binds them to
        /// SelecteditemMethod, SelecteditemMethod2 and SelecteditemMethod3.
        /// </summary>
        public ICommand DeleteCommand
        {
            get;
        }

        public ICommand DeleteCommand2
        {
            get;
        }

        public ICommand DeleteCommand3
        {
            get;
        }

        /// <summary>
        /// Ignores null and the WPF grid's new-row placeholder, whose ToString is
        /// "{NewItemPlaceholder}". Any other parameter is cast to RecapMaterial, so another type
        /// throws InvalidCastException. Removing raises the grid's Remove notification, which
        /// unhooks the row and rebuilds the totals.
        /// </summary>
        public void SelecteditemMethod(object parameter)
        {
            if (parameter != null && !parameter.ToString().Equals("{NewItemPlaceholder}"))
            {
                RecapMaterial material = (RecapMaterial)parameter;
                RecapMaterials.Remove(material);
            }
            else return;
        }

        /// <summary>
        /// Site 2 delete. Removal from RecapMaterialsGrid2 runs its collection handler, which
        /// rebuilds the total, the schedule and TotalCostSite2.
        /// </summary>
        public void SelecteditemMethod2(object parameter)
        {
            if (parameter != null && !parameter.ToString().Equals("{NewItemPlaceholder}"))
            {
                RecapMaterial material = (RecapMaterial)parameter;
                RecapMaterialsGrid2.Remove(material);
            }
            else return;
        }

        /// <summary>
        /// Site 3 delete. Removal from RecapMaterialsGrid3 triggers the same recalculation for site
        /// 3.
        /// </summary>
        public void SelecteditemMethod3(object parameter)
        {
            if (parameter != null && !parameter.ToString().Equals("{NewItemPlaceholder}"))
            {
                RecapMaterial material = (RecapMaterial)parameter;
                RecapMaterialsGrid3.Remove(material);
            }
            else return;
        }

        private RecapMaterial _SelectedItems;
        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged.
        /// </summary>
        public RecapMaterial SelectedItems
        {
            get
            {
                return _SelectedItems;
            }
            set
            {
                if (_SelectedItems != value)
                {
                    _SelectedItems = value;
                }

                OnPropertyChanged("SelectedItems");
            }
        }
        private RecapMaterial _SelectedItems2;
        public RecapMaterial SelectedItems2
        {
            get
            {
                return _SelectedItems2;
            }
            set
            {
                if (_SelectedItems2 != value)
                {
                    _SelectedItems2 = value;
                }

                OnPropertyChanged("SelectedItems2");
            }
        }

        private RecapMaterial _SelectedItems3;
        public RecapMaterial SelectedItems3
        {
            get
            {
                return _SelectedItems3;
            }
            set
            {
                if (_SelectedItems3 != value)
                {
                    _SelectedItems3 = value;
                }

                OnPropertyChanged("SelectedItems3");
            }
        }
        /// <summary>
        /// Writes this module into a project document under /module/items/modules: every public
        /// property as a name/value item, plus the three sites' rows and both custom lists. Custom
        /// lists are created empty if null so that the queries have a source.
        /// </summary>
        public void AddPATrustElementWithRecap(XDocument xmlDoc, PropertyChangedBase obj)
        {
            List<Item> items = new List<Item>();

            if (RecapCustom1 == null)
            {
                RecapCustom1 = new ObservableCollection<RecapMaterial>();
            }

            if (RecapCustom2 == null)
            {
                RecapCustom2 = new ObservableCollection<RecapMaterial>();
            }

            // Reflection reads every public property, which runs getters with side effects. The
            // paging getters flip the RecapMaterialGridN flags, and
            // CalcUpdateRecapMaterialCostTotal reprices site 1's annual rows before they are
            // written.
            foreach (var p in obj.GetType().GetProperties())
            {
                items.Add(new Item(p.Name, p.GetValue(obj)));
            }

            // XPathSelectElement returns null when the document lacks the path
            // /module/items/modules, so that structure must exist first. RecapMaterials must not
            // be null, while a null site-2 or site-3 grid gives an empty element through ?. .
            // Custom-list rows share their container's element name; rows have no child elements,
            // so reading back adds nothing twice.
            xmlDoc.Document.Root.XPathSelectElement("/module/items/modules").Add(
                new XElement("module",
                    new XElement("items", from item in items
                                          select new XElement("item", new XElement("name", item.Name), new XElement("value", item.Value))),
                    new XElement("RecapMaterials", from x in RecapMaterials
                                                   select new XElement("RecapMaterial",
                                                       new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                                                       new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                                                       new XAttribute("TotalCost", x.TotalCost)
                                                   )),

                    new XElement("RecapCustom1", from x in RecapCustom1
                                                 select new XElement("RecapCustom1",
                                                     new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                                                     new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                                                     new XAttribute("TotalCost", x.TotalCost)
                                                 )),

                    new XElement("RecapCustom2", from x in RecapCustom2
                                                 select new XElement("RecapCustom2",
                                                     new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                                                     new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                                                     new XAttribute("TotalCost", x.TotalCost)
                                                 )),

                    new XElement("RecapMaterialsGrid2", RecapMaterialsGrid2?.Select(RecapMaterialElement)),
                    new XElement("RecapMaterialsGrid3", RecapMaterialsGrid3?.Select(RecapMaterialElement))));
        }


        /// <summary>
        /// Project-save entry point. This view model is both the source of the property items and
        /// the owner of the rows.
        /// </summary>
        public void AddModuleElement(XDocument xmlDoc)
        {
            AddPATrustElementWithRecap(xmlDoc, this);
        }

        /// <summary>
        /// Appends rows from every element named recapName, each a child element with attributes.
        /// Rows with no Name are skipped. Attributes that are missing fall back to defaults:
        /// YearInstalled 2000, IsNameEnabled true, numbers 0, other flags false. Numbers are read
        /// with the invariant culture, as XAttribute writes them.
        /// </summary>
        public void OpenPATrustXmlAndAssignXDocumentValues(XDocument data, ObservableCollection<RecapMaterial> RecapMats, string recapName)
        {
            // Descendants searches at any depth, so every matching container in the document
            // contributes rows. A row element named like its container, as in the custom lists,
            // adds nothing because it has no child elements.
            var recaps = data.Descendants(recapName).Elements().ToList();
            foreach (var recap in recaps)
            {
                // Name is read with ?. so a row without that attribute is skipped instead of
                // throwing.
                if (!string.IsNullOrEmpty(recap.Attribute("Name")?.Value))
                {
                    var Name = recap.Attribute("Name").Value;
                    var NameFixed = recap.Attribute("NameFixed")?.Value ?? "";
                    var YearInstalled = recap.Attribute("YearInstalled") != null ? Convert.ToInt32(recap.Attribute("YearInstalled").Value) : 2000;
                    var PercentReplacement = recap.Attribute("PercentReplacement") != null ? Convert.ToDouble(recap.Attribute("PercentReplacement").Value, CultureInfo.InvariantCulture) : 0;
                    var LifeCycle = recap.Attribute("LifeCycle") != null ? Convert.ToDouble(recap.Attribute("LifeCycle").Value, CultureInfo.InvariantCulture) : 0;
                    var MaterialCostDefault = recap.Attribute("MaterialCostDefault") != null ? Convert.ToDecimal(recap.Attribute("MaterialCostDefault").Value, CultureInfo.InvariantCulture) : 0;
                    var MaterialCostCustom = recap.Attribute("MaterialCostCustom") != null ? Convert.ToDecimal(recap.Attribute("MaterialCostCustom").Value, CultureInfo.InvariantCulture) : 0;
                    // Convert.ToBoolean accepts "true" and "false" in any letter case, which
                    // covers what XAttribute writes. Any other text throws FormatException.
                    var IsNameEnabled = recap.Attribute("IsNameEnabled") != null ? Convert.ToBoolean(recap.Attribute("IsNameEnabled").Value) : true;
                    var IsSelected = recap.Attribute("IsSelected") != null ? Convert.ToBoolean(recap.Attribute("IsSelected").Value) : false;
                    var Installation = recap.Attribute("Installation") != null ? Convert.ToDecimal(recap.Attribute("Installation").Value, CultureInfo.InvariantCulture) : 0;
                    var IsDeleteEnabled = recap.Attribute("IsDeleteEnabled") != null ? Convert.ToBoolean(recap.Attribute("IsDeleteEnabled").Value) : false;
                    var IsInModulePreview = recap.Attribute("IsInModulePreview") != null ? Convert.ToBoolean(recap.Attribute("IsInModulePreview").Value) : false;
                    var UseCustomCost = recap.Attribute("UseCustomCost") != null ? Convert.ToBoolean(recap.Attribute("UseCustomCost").Value) : false;
                    var TotalCost = recap.Attribute("TotalCost") != null ? Convert.ToDecimal(recap.Attribute("TotalCost").Value, CultureInfo.InvariantCulture) : 0;

                    // Adding fires the target's CollectionChanged handler when one is attached.
                    // That reprices the row and replaces the saved TotalCost. Lists with no
                    // handler, such as the custom lists, keep the stored figure.
                    RecapMats.Add(new RecapMaterial
                    {
                        Name = Name,
                        NameFixed = NameFixed,
                        YearInstalled = YearInstalled,
                        PercentReplacement = PercentReplacement,
                        LifeCycle = LifeCycle,
                        MaterialCostDefault = MaterialCostDefault,
                        MaterialCostCustom = MaterialCostCustom,
                        IsNameEnabled = IsNameEnabled,
                        IsSelected = IsSelected,
                        Installation = Installation,
                        IsDeleteEnabled = IsDeleteEnabled,
                        IsInModulePreview = IsInModulePreview,
                        UseCustomCost = UseCustomCost,
                        TotalCost = TotalCost
                    });
                }
            }
        }

        /// <summary>
        /// Writes a standalone tool file with root element "tool": every public property as a
        /// name/value item, then the site 1, 2 and 3 rows when non-empty. Custom lists are not
        /// written in this format. The property snapshot is taken before the dialog, so getter side
        /// effects run even if the user cancels.
        /// </summary>
        public void SaveCurrentFile()
        {
            List<Item> items = new List<Item>();

            foreach (var p in GetType().GetProperties())
            {
                items.Add(new Item(p.Name, p.GetValue(this)));
            }

            var dlg = new SaveFileDialog
            {
                Filter = "PA Bond Tool file (*.PABondTool)|*.PABondTool",
                FileName = "PABondTool",
            };

            if (dlg.ShowDialog() == true)
            {
                var doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"),
                new XElement("tool",
                    new XElement("items", from item in items
                        select new XElement("item", new XElement("name", item.Name), new XElement("value", item.Value)))));

                // An empty or null site is left out entirely, and
                // OpenPATrustXmlAndAssignXDocumentValues then finds no container and adds no rows
                // for it.
                if (RecapMaterials != null && RecapMaterials.Count > 0)
                {
                    doc.Root.Add(new XElement("RecapMaterials", from x in RecapMaterials
                        select new XElement("RecapMaterial",
                            new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                            new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                            new XAttribute("TotalCost", x.TotalCost)
                        )));
                }

                if (RecapMaterialsGrid2 != null && RecapMaterialsGrid2.Count > 0)
                {
                    doc.Root.Add(new XElement("RecapMaterialsGrid2", from x in RecapMaterialsGrid2
                        select new XElement("RecapMaterial",
                            new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                            new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                            new XAttribute("TotalCost", x.TotalCost)
                        )));
                }

                if (RecapMaterialsGrid3 != null && RecapMaterialsGrid3.Count > 0)
                {
                    doc.Root.Add(new XElement("RecapMaterialsGrid3", from x in RecapMaterialsGrid3
                        select new XElement("RecapMaterial",
                            new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                            new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                            new XAttribute("TotalCost", x.TotalCost)
                        )));
                }

                doc.Save(dlg.FileName);
            }

            // The module flyout is closed whether or not a file was saved.
            IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// True while a file or project is being loaded. The grid initialisers and FillAllRecapData
        /// return at once while it is set, so CreateSite setters run during restore do not wipe
        /// rows.
        /// </summary>
        public bool InOpenFileMode { get; set; }

        /// <summary>
        /// Order matters. Properties are restored first, so the analysis years, term and rates are
        /// in place when adding each row triggers repricing. The grids are then rebuilt with their
        /// handlers attached before any row is added.
        /// </summary>
        public void OpenCurrentFile()
        {
            InOpenFileMode = true;
            var dlg = new OpenFileDialog
            {
                Filter = "PA Bond Tool file (*.PABondTool)|*.PABondTool"
            };


            if (dlg.ShowDialog() == true)
            {
                // Parsed here for the row elements, while OpenXmlAndAssignValues gets the path for
                // the property values.
                var data = XDocument.Load(dlg.FileName);

                OpenXmlAndAssignValues(dlg.FileName);

                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenPATrustXmlAndAssignXDocumentValues(data, RecapMaterials, "RecapMaterials");

                RecapMaterialsGrid2 = new ObservableCollection<RecapMaterial>();
                RecapMaterialsGrid2.CollectionChanged += RecapMaterialsGrid2ItemCollectionChanged;
                OpenPATrustXmlAndAssignXDocumentValues(data, RecapMaterialsGrid2, "RecapMaterialsGrid2");

                RecapMaterialsGrid3 = new ObservableCollection<RecapMaterial>();
                RecapMaterialsGrid3.CollectionChanged += RecapMaterialsGrid3ItemCollectionChanged;
                OpenPATrustXmlAndAssignXDocumentValues(data, RecapMaterialsGrid3, "RecapMaterialsGrid3");

                // After the rows are in, site 1's annual rows are repriced and the total and
                // schedule rebuilt over all three grids.
                UpdateRecapMaterialCostDefault();
                UpdateRecapMaterialCostTotal();

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }
            // Cleared whether or not a file was chosen, so a cancelled open leaves the grids
            // editable again.
            InOpenFileMode = false;
            IsOpenFlyoutModule = false;
        }

        private List<PropertyChangedBase.Unsubscriber> unsubscribers = new List<PropertyChangedBase.Unsubscriber>();

        /// <summary>
        /// With no document, defaults are loaded from the bundled data file and three blank grids
        /// are created. Given a project document, properties, the three sites' rows and the
        /// custom lists are restored instead. In both cases, totals and schedule are computed at
        /// the end.
        /// </summary>
        public PABondViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            _dialogCoordinator = dialogCoordinator;
            // File, help and sync commands wrap methods of this class and take no parameter.
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SyncCommand = new RelayCommand(SyncWithMainUi);
            // The "Calc"-filtered name list is built before any setter below that passes
            // CalcPropertiesStringArray runs.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = PropertiesStringList.FilterPropertiesList("Calc");

            ModuleType = "Bond Calculator";
            ModuleName = "";
            ModuleTreatmentType = "Project";
            ShortName = "PABond";
            // A random value from 0 to 999. OnNext matches incoming shared data against module
            // ids.
            ModuleId = random.Next(1000);
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
            Dummy = 0;
            RecapMaterialGrid1 = false;
            RecapMaterialGrid2bool = false;
            RecapMaterialGrid3 = false;
            RecapMaterialGrid4 = false;
            RecapMaterialGrid5 = false;
            RecapMaterialGrid6 = false;
            RecapMaterialGrid7 = false;

            if (xmlDocument == null)
            {
                // Defaults come from the bundled data file. The branch below then resets the three
                // grids to one blank row each and hides them, whatever the defaults set.
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-pa-bond-trust.xml"));
            }

            if (xmlDocument != null)
            {
                // Any CreateSite setter run while restoring properties finds InOpenFileMode set
                // and keeps its grid, so the rows read next are not replaced.
                InOpenFileMode = true;
                List<string> list = XmlHelper.GetElementNames(xmlDocument, "items");
                AssignPropertyValues(this.GetType().GetProperties(), list, xmlDocument, "items");

                RecapMaterials = new ObservableCollection<RecapMaterial>();
                // The custom lists get no collection handler, so their rows keep the TotalCost
                // stored in the document.
                RecapCustom1 = new ObservableCollection<RecapMaterial>();
                RecapCustom2 = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                RecapMaterialsGrid2 = new ObservableCollection<RecapMaterial>();
                RecapMaterialsGrid2.CollectionChanged += RecapMaterialsGrid2ItemCollectionChanged;
                RecapMaterialsGrid3 = new ObservableCollection<RecapMaterial>();
                RecapMaterialsGrid3.CollectionChanged += RecapMaterialsGrid3ItemCollectionChanged;
                // Rows are read after the properties, so each handler prices its row with the
                // restored term, rates and analysis year.
                OpenPATrustXmlAndAssignXDocumentValues(xmlDocument, RecapMaterials, "RecapMaterials");
                OpenPATrustXmlAndAssignXDocumentValues(xmlDocument, RecapMaterialsGrid2, "RecapMaterialsGrid2");
                OpenPATrustXmlAndAssignXDocumentValues(xmlDocument, RecapMaterialsGrid3, "RecapMaterialsGrid3");
                OpenPATrustXmlAndAssignXDocumentValues(xmlDocument, RecapCustom1, "RecapCustom1");
                OpenPATrustXmlAndAssignXDocumentValues(xmlDocument, RecapCustom2, "RecapCustom2");

                InOpenFileMode = false;
            }
            else
            {
                InOpenFileMode = false;

                InitRecapMaterialsGrid1();
                InitRecapMaterialsGrid2();
                InitRecapMaterialsGrid3();

                ShowGrid = false;
                ShowGrid2 = false;
                ShowGrid3 = false;
                RecapCustom2 = null;
                RecapCustom3 = null;
            }

            // Both paths end the same way: site 1's annual rows are repriced, then the total and
            // schedule are rebuilt.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();

            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
            // The shared-data hook is attached last, so the loading above cannot trigger
            // UpdateRecapitalizationValues.
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;
            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);
            DeleteCommand2 = new RelayCommandWithParameter(SelecteditemMethod2);
            DeleteCommand3 = new RelayCommandWithParameter(SelecteditemMethod3);
        }

        private double _clearAndGrubAreaData;

        public double ClearAndGrubAreaData
        {
            get { return 0; }
            set { base.ChangeAndNotify(ref _clearAndGrubAreaData, value); }
        }
    }
}
