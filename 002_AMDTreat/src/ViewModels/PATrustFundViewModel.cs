/*
 * Prices a list of RecapMaterial rows through PATrustFundCalculations and rebuilds a payout
 * schedule after every change. Rows come either from shared data pushed by other modules
 * (PullAmdTreatData on) or from a hand-edited list that starts with one Annual row. Each set is
 * parked in a snapshot when the mode flips: RecapCustom2 holds the manual rows and RecapCustom1
 * the pulled rows, so switching back restores them. Row edits flow through CollectionChanged and
 * PropertyChanged handlers into the row totals, CalcAnnualCost, CalcRecapitalizationCostTotal and
 * AllPayoutSchedule, always total before schedule. Rows are written to and read from XML as
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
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
    /// Implements IObserver&lt;SharedData&gt; so providers can push SharedData. OnNext keeps one
    /// entry per ModuleId in SharedDataCollection, and the name getters and RecapMaterials_All read
    /// from the last entry in that collection.
    /// </summary>
    public class PATrustFundViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        string _ModuleType;
        /// <summary>
        /// Set to "Payout Schedule Tool" in the constructor. It is used as the title of the generic
        /// message dialogs and as the file name first offered by SaveCurrentFile.
        /// </summary>
        public string ModuleType
        {
            get { return _ModuleType; }
            set { ChangeAndNotify(ref _ModuleType, value, () => ModuleType); }
        }

        DateTime _dateSelected;
        public DateTime DateSelected
        {
            get
            {
                // An unset value reads as the current time, so each read before the first
                // assignment returns a fresh DateTime.Now. Once a value is set, it is returned
                // unchanged.
                if (_dateSelected == DateTime.MinValue)
                    return DateTime.Now;
                return _dateSelected;
            }
            set { ChangeAndNotify(ref _dateSelected, value, () => DateSelected, CalcPropertiesStringArray); }
        }

        public string UserNotes { get; set; }

        string _companyName;
        public string CompanyName
        {
            get
            {
                if (_companyName != null)
                    return _companyName;

                // A cached non-null name wins. Otherwise the loop visits every SharedData entry
                // and keeps the value from the last one, so with entries pushed by module A and
                // then B the name comes from B. A null result is not cached, so the lookup repeats
                // on the next read.
                if (SharedDataCollection.Count > 0)
                {
                    string output = null;
                    foreach (var item in SharedDataCollection)
                    {
                        output = (string)item.Data["CompanyName_SharedData"];
                    }
                    _companyName = output;
                }
                return _companyName;
            }
            set { ChangeAndNotify(ref _companyName, value, () => CompanyName, CalcPropertiesStringArray); }
        }

        string _projectName;
        public string ProjectName
        {
            get
            {
                if (_projectName != null)
                    return _projectName;
                // Same lookup as CompanyName, using the ProjectName_SharedData key. The last entry
                // in SharedDataCollection wins, and only a non-null result is kept.
                if (SharedDataCollection.Count > 0)
                {
                    string output = null;
                    foreach (var item in SharedDataCollection)
                    {
                        output = (string)item.Data["ProjectName_SharedData"];
                    }
                    _projectName = output;
                }
                return _projectName;
            }
            set { ChangeAndNotify(ref _projectName, value, () => ProjectName, CalcPropertiesStringArray); }
        }

        string _siteName;
        public string SiteName
        {
            get
            {
                if (_siteName != null)
                    return _siteName;
                // Same lookup as CompanyName, using the SiteName_SharedData key. The last entry
                // wins, and a null result is looked up again on the next read.
                if (SharedDataCollection.Count > 0)
                {
                    string output = null;
                    foreach (var item in SharedDataCollection)
                    {
                        output = (string)item.Data["SiteName_SharedData"];
                    }
                    _siteName = output;
                }
                return _siteName;
            }
            set { ChangeAndNotify(ref _siteName, value, () => SiteName, CalcPropertiesStringArray); }
        }

        bool _pullAmdTreatData;
        public bool PullAmdTreatData
        {
            get { return _pullAmdTreatData; }
            // The result of ChangeAndNotify is not checked, so assigning the current value again
            // still reruns the whole branch below. While InOpenFileMode is set, only the flag is
            // stored, and the rows read from the file stay as they are.
            set 
            {
                try
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    if (InOpenFileMode)
                    {
                        ChangeAndNotify(ref _pullAmdTreatData, value, () => PullAmdTreatData, CalcPropertiesStringArray);
                    }
                    else
                    {
                        ChangeAndNotify(ref _pullAmdTreatData, value, () => PullAmdTreatData, CalcPropertiesStringArray);

                        if (value)
                        {
                            // Turning pull on: the hand-edited rows are first copied to
                            // RecapCustom2. FillAllRecapData then replaces RecapMaterials with the
                            // pulled rows, or with RecapCustom1 if a pulled set was saved earlier.
                            // The totals, annual cost, schedule and grid visibility are recomputed
                            // from the new rows, and ShowGrid is false only when no rows came
                            // back.
                            SaveToCustom2();

                            //FILL
                            FillAllRecapData();
                            UpdateRecapitalizationValues();
                            UpdateRecapMaterialCostDefault();
                            UpdateRecapMaterialCostTotal();
                            AllPayoutSchedule = GetPayoutSchedule();

                            if (RecapMaterials.Count == 0)
                                ShowGrid = false;
                            else
                                ShowGrid = true;

                            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
                        }
                        else
                        {
                            // Turning pull off: the pulled rows are parked in RecapCustom1 so a
                            // later switch back restores them. LoadInitialRecap then brings back
                            // RecapCustom2 or, when that is empty, a single fresh Annual row.
                            SaveToCustom1();

                            ShowGrid = true;

                            LoadInitialRecap();

                            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
                        }
                    }
                }
                finally
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }


        /// <summary>
        /// Builds a new collection holding the same RecapMaterial objects as RecapMaterials, not
        /// copies, so later edits to those objects also show in the snapshot. Because the
        /// collection itself is new, adding or removing rows in RecapMaterials afterwards does not
        /// change which rows the snapshot holds.
        /// </summary>
        private void SaveToCustom2()
        {
            RecapCustom2 = new ObservableCollection<RecapMaterial>();
            foreach (RecapMaterial item in RecapMaterials)
            {
                RecapCustom2.Add(item);
            }
        }

        /// <summary>
        /// Same snapshot as SaveToCustom2, but into RecapCustom1, the set that FillAllRecapData
        /// reloads before it falls back to shared data.
        /// </summary>
        private void SaveToCustom1()
        {
            RecapCustom1 = new ObservableCollection<RecapMaterial>();
            foreach (RecapMaterial item in RecapMaterials)
            {
                RecapCustom1.Add(item);
            }
        }

        /// <summary>
        /// Refills the existing RecapMaterials collection instead of replacing it, so its
        /// CollectionChanged handler stays attached and runs for each re-added row. Rows with a
        /// null or empty Name are dropped, which discards the blank input row. The row totals and
        /// CalcRecapitalizationCostTotal are set before GetPayoutSchedule, because that method
        /// reads the stored total.
        /// </summary>
        private void LoadCurrentRecap(ObservableCollection<RecapMaterial> recapSaved)
        {
            RecapMaterials.Clear();

            foreach (RecapMaterial item in recapSaved)
            {
                if (item.Name != null && item.Name != "")
                {
                    RecapMaterials.Add(item);
                }
            }

            UpdateRecapitalizationValues();
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        bool _showGrid;
        /// <summary>
        /// The pull-on path hides the grid when the pull returns no rows, and the constructor
        /// forces it off after the first pull.
        /// </summary>
        public bool ShowGrid
        {
            get { return _showGrid; }
            set { ChangeAndNotify(ref _showGrid, value, () => ShowGrid, CalcPropertiesStringArray); }
        }

        /// <summary>
        /// These seven flags control which row pages are visible. RecapMaterials1 through
        /// RecapMaterials7 set them from the row count as a side effect of being read.
        /// </summary>
        bool _recapMaterialGrid1;
        public bool RecapMaterialGrid1
        {
            get { return _recapMaterialGrid1; }
            set { ChangeAndNotify(ref _recapMaterialGrid1, value, () => RecapMaterialGrid1, CalcPropertiesStringArray); }
        }

        bool _recapMaterialGrid2;
        public bool RecapMaterialGrid2
        {
            get { return _recapMaterialGrid2; }
            set { ChangeAndNotify(ref _recapMaterialGrid2, value, () => RecapMaterialGrid2, CalcPropertiesStringArray); }
        }

        bool _recapMaterialGrid3;
        public bool RecapMaterialGrid3
        {
            get { return _recapMaterialGrid3; }
            set { ChangeAndNotify(ref _recapMaterialGrid3, value, () => RecapMaterialGrid3, CalcPropertiesStringArray); }
        }

        bool _recapMaterialGrid4;
        public bool RecapMaterialGrid4
        {
            get { return _recapMaterialGrid4; }
            set { ChangeAndNotify(ref _recapMaterialGrid4, value, () => RecapMaterialGrid4, CalcPropertiesStringArray); }
        }

        bool _recapMaterialGrid5;
        public bool RecapMaterialGrid5
        {
            get { return _recapMaterialGrid5; }
            set { ChangeAndNotify(ref _recapMaterialGrid5, value, () => RecapMaterialGrid5, CalcPropertiesStringArray); }
        }

        bool _recapMaterialGrid6;
        public bool RecapMaterialGrid6
        {
            get { return _recapMaterialGrid6; }
            set { ChangeAndNotify(ref _recapMaterialGrid6, value, () => RecapMaterialGrid6, CalcPropertiesStringArray); }
        }

        bool _recapMaterialGrid7;
        public bool RecapMaterialGrid7
        {
            get { return _recapMaterialGrid7; }
            set { ChangeAndNotify(ref _recapMaterialGrid7, value, () => RecapMaterialGrid7, CalcPropertiesStringArray); }
        }

        decimal _calcAnnualCost;
        /// <summary>
        /// Annual cost that CalcRecapitalizationCostAnnual builds on. Most paths set it from
        /// CalcRecapMaterialsTotalForAnnualDefaults, but FillAllRecapData and
        /// UpdateRecapMaterialsForCalculationPeriod assign it directly from the Annual rows they
        /// walk.
        /// </summary>
        public decimal CalcAnnualCost
        {
            get { return _calcAnnualCost; }
            set { ChangeAndNotify(ref _calcAnnualCost, value, () => CalcAnnualCost, CalcPropertiesStringArray); }
        }

        //for Save and Open module purposes
        decimal _capitalCostData;
            /// <summary>
            /// The getter returns 0 whatever was set. SaveCurrentFile reads each property through
            /// its getter, so it writes 0 for this item.
            /// </summary>
            public decimal CapitalCostData
        {
            get { return 0; }
            set { ChangeAndNotify(ref _capitalCostData, value, () => CapitalCostData); }
        }

        decimal _annualCostData;
        /// <summary>
        /// Same pattern as CapitalCostData: the setter stores the value in the field, but the
        /// getter always reads as 0.
        /// </summary>
        public decimal AnnualCostData
        {
            get { return 0; }
            set { ChangeAndNotify(ref _annualCostData, value, () => AnnualCostData); }
        }

        /// <summary>
        /// Starts at 75 until a loaded file or the default data assigns another value. Both row
        /// pricing and the payout schedule take it as their first argument.
        /// </summary>
        double _recapitalizationCostCalculationPeriod = 75;
        public double RecapitalizationCostCalculationPeriod
        {
            get { return _recapitalizationCostCalculationPeriod; }
            set
            {
                // Rows are repriced only when ChangeAndNotify reports a change.
                // CalcRecapitalizationCostAnnual is computed in its getter, so it needs this
                // explicit notification to refresh after the period moves.
                if (ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, () => RecapitalizationCostCalculationPeriod, CalcPropertiesStringArray))
                {
                    UpdateRecapMaterialsForCalculationPeriod();
                    Notify("CalcRecapitalizationCostAnnual");
                }
            }
        }

        List<ObservableCollection<RecapMaterial>> _recapMaterials_All;
        public List<ObservableCollection<RecapMaterial>> RecapMaterials_All
        {
            // When any shared data is present, the getter ignores the stored field and re-reads
            // the list from the last SharedData entry on every read. The field is used only while
            // SharedDataCollection is empty. Each element is one module's row list and may be
            // null; FillAllRecapData skips null lists.
            get
            {
                if (SharedDataCollection.Count > 0)
                {
                    List<ObservableCollection<RecapMaterial>> output = new List<ObservableCollection<RecapMaterial>>();
                    foreach (var item in SharedDataCollection)
                    {
                        output = (List<ObservableCollection<RecapMaterial>>)item.Data["RecapMaterials_SharedData"];
                    }
                    _recapMaterials_All = output;
                }
                return _recapMaterials_All;
            }
            set { ChangeAndNotify(ref _recapMaterials_All, value, () => RecapMaterials_All); }
        }

        double _calcRecapitalizationCostCalculationPeriod;
        public double CalcRecapitalizationCostCalculationPeriod
        {
            // Reads straight through to RecapitalizationCostCalculationPeriod. The setter writes a
            // field that this getter never reads, so assigning here does not change the period.
            get { return RecapitalizationCostCalculationPeriod; }
            set { ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value, () => CalcRecapitalizationCostCalculationPeriod); }
        }

        double _recapitalizationCostInflationRate;
        public double RecapitalizationCostInflationRate
        {
            get { return _recapitalizationCostInflationRate; }
            // Every assignment, including one with the same value, runs SyncWithMainUi, which
            // rebuilds the row list, the totals and the schedule.
            set 
            { 
                ChangeAndNotify(ref _recapitalizationCostInflationRate, value, () => RecapitalizationCostInflationRate, CalcPropertiesStringArray);
                SyncWithMainUi();
            }
        }

        double _calcRecapitalizationCostInflationRate;
        public double CalcRecapitalizationCostInflationRate
        {
            // Reads straight through to RecapitalizationCostInflationRate; the setter's field is
            // not read back.
            get { return RecapitalizationCostInflationRate; }
            set { ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value, () => CalcRecapitalizationCostInflationRate); }
        }

        double _recapitalizationCostNetRateOfReturn;
        public double RecapitalizationCostNetRateOfReturn
        {
            get { return _recapitalizationCostNetRateOfReturn; }
            set 
            {
                // Same as the inflation rate: each assignment triggers a full SyncWithMainUi.
                ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, () => RecapitalizationCostNetRateOfReturn, CalcPropertiesStringArray);
                SyncWithMainUi();
            }
        }

        double _calcRecapitalizationCostNetRateOfReturn;
        public double CalcRecapitalizationCostNetRateOfReturn
        {
            // Reads straight through to RecapitalizationCostNetRateOfReturn; the setter's field is
            // not read back.
            get { return RecapitalizationCostNetRateOfReturn; }
            set { ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value, () => CalcRecapitalizationCostNetRateOfReturn); }
        }

        decimal _calcRapitalizationCostAnnual;
        public decimal CalcRecapitalizationCostAnnual
        {
            get
            {
                // Computed on every read rather than stored. It is the recapitalization cost of
                // CalcAnnualCost over the current period and rates, priced with a one-year life
                // cycle, 100 percent replacement and 1.0 in the slot where row pricing passes
                // Installation, plus CalcAnnualCost itself. The argument order here is period, net
                // rate of return, inflation rate; BuildPayoutSchedule takes the two rates the
                // other way round.
                return PATrustFundCalculations
                    .CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, 1, CalcAnnualCost, 100, 1.0m)
                    + CalcAnnualCost; 
            }
            set { ChangeAndNotify(ref _calcRapitalizationCostAnnual, value, () => CalcRecapitalizationCostAnnual); }
        }

        decimal _calcRecapitalizationCostTotal;
        /// <summary>
        /// Stored sum of the selected rows' TotalCost. Callers set it from
        /// CalcRecapMaterialsTotalCost before calling GetPayoutSchedule, which passes it on
        /// unchanged.
        /// </summary>
        public decimal CalcRecapitalizationCostTotal
        {
            get { return _calcRecapitalizationCostTotal; }
            set { ChangeAndNotify(ref _calcRecapitalizationCostTotal, value, () => CalcRecapitalizationCostTotal); }
        }

        /// <summary>
        /// Sums TotalCost over selected rows only. For selected rows at 100 and 250 and an
        /// unselected row at 400, the result is 350. It returns 0 while RecapMaterials is null and
        /// also for an empty list. It also pushes the sum into RecapCostData, whose getter reads as
        /// 0.
        /// </summary>
        public decimal CalcRecapMaterialsTotalCost()
        {
            List<decimal> output = new List<decimal>();

            if (RecapMaterials == null)
            {
                return 0;
            }

            foreach (RecapMaterial item in RecapMaterials)
            {
                if (item.IsSelected)
                {
                    output.Add(item.TotalCost);
                }
            }

            RecapCostData = output.Sum();
            return output.Sum();
        }

        /// <summary>
        /// Sums the cost in use for selected rows whose NameFixed is "annual" in any letter case:
        /// MaterialCostCustom when UseCustomCost is set, otherwise MaterialCostDefault. For
        /// example, an Annual row with UseCustomCost on, custom cost 500 and default 300 gives 500;
        /// if it is unselected, it gives 0. Rows other than Annual never contribute.
        /// </summary>
        public decimal CalcRecapMaterialsTotalForAnnualDefaults()
        {
            List<decimal> output = new List<decimal>();

            if (RecapMaterials == null)
            {
                return 0;
            }

            foreach (RecapMaterial item in RecapMaterials)
            {
                if (item.IsSelected &&
                    item.NameFixed != null && item.NameFixed.ToLower() == "annual")
                {
                    //Add if using custom cost if checked
                    //Add default cost if checked
                    if (item.UseCustomCost)
                    {
                        output.Add(item.MaterialCostCustom);
                    }
                    else
                    {
                        output.Add(item.MaterialCostDefault);
                    }
                }
            }
            return output.Sum();
        }

        //for open/save
        decimal _recapCostData;
        public decimal RecapCostData
        {
            get { return 0; }
            set { ChangeAndNotify(ref _recapCostData, value, () => RecapCostData); }
        }

        ObservableCollection<RecapMaterial> _recapMaterials;
        /// <summary>
        /// The live row list shown in the grid. It is replaced with a new collection in
        /// InitRecapMaterials, InitAnnualRecapMaterials, OpenCurrentFile and the constructor. Each
        /// replacement attaches RecapMaterialsItemCollectionChanged before adding rows, so every
        /// added row gets its PropertyChanged hooked.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get { return _recapMaterials; }
            set { ChangeAndNotify(ref _recapMaterials, value, () => RecapMaterials, CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Snapshot of the pulled rows, taken when PullAmdTreatData is turned off. While it has
        /// rows, FillAllRecapData restores it instead of re-reading shared data; SyncWithMainUi
        /// clears it to force a fresh pull.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapCustom1 { get; set; }

        /// <summary>
        /// Snapshot of the hand-edited rows, taken when PullAmdTreatData is turned on.
        /// LoadInitialRecap restores it when it has rows. The constructor sets it to null after the
        /// first pull, so that first snapshot, which holds only the blank starter row, is never
        /// restored.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapCustom2 { get; set; }


        List<RecapMaterial> _recapMaterials1;
        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                // Reading this page first hides pages 2 to 7 and then turns them back on from the
                // row count, so the grid flags follow whatever the view last read. Page 1 takes
                // the first 20 named, selected rows and each later page takes 25: page 2 covers
                // 21–45 and page 7 covers 146–170, so rows past 170 land on no page. The
                // thresholds compare the count of all rows, including blank or unselected ones.
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;
                RecapMaterialGrid4 = false;
                RecapMaterialGrid5 = false;
                RecapMaterialGrid6 = false;
                RecapMaterialGrid7 = false;

                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;
                    int grid2count = 20;

                    _recapMaterials1 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Take(grid2count).ToList();

                    if (RecapMaterials.Count > 20) //20
                    {
                        RecapMaterialGrid2 = true;
                    }
                    if (RecapMaterials.Count > 45) //20 + 25 = 45
                    {
                        RecapMaterialGrid3 = true;
                    }
                    if (RecapMaterials.Count > 70) //20 + 25 = 45 + 25 = 70
                    {
                        RecapMaterialGrid4 = true;
                    }
                    if (RecapMaterials.Count > 95) //20 + 25 = 45 + 25 = 70 + 25 = 95
                    {
                        RecapMaterialGrid5 = true;
                    }
                    if (RecapMaterials.Count > 120) //20 + 25 = 45 + 25 = 70 + 25 = 95 + 25 = 120
                    {
                        RecapMaterialGrid6 = true;
                    }
                    if (RecapMaterials.Count > 145) //20 + 25 = 45 + 25 = 70 + 25 = 95 + 25 = 120 + 25 = 145
                    {
                        RecapMaterialGrid7 = true;
                    }
                }

                return _recapMaterials1;
            }
        }

        List<RecapMaterial> _recapMaterials2;
        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                // Skip(20).Take(25) over the same filtered list yields rows 21 to 45. When the row
                // count is 20 or less, the field keeps its earlier value, but RecapMaterials1 has
                // already turned RecapMaterialGrid2 off in that case.
                int grid2count = 20;
                int grid3count = 25;

                if (RecapMaterials.Count > 20) //20
                {
                    RecapMaterialGrid2 = true;
                    _recapMaterials2 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Skip(grid2count).Take(grid3count).ToList();
                }

                return _recapMaterials2;
            }
        }

        List<RecapMaterial> _recapMaterials3;
        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                // Rows 46 to 70 of the named, selected rows. In this and the later pages, the
                // first number is how many filtered rows to skip and the second is the page size.
                int grid3count = 45; //20 + 25 = 45
                int grid4count = 25;

                if (RecapMaterials.Count > 45) //20 + 25 = 45
                {
                    RecapMaterialGrid3 = true;
                    _recapMaterials3 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Skip(grid3count).Take(grid4count).ToList();
                }

                return _recapMaterials3;
            }
        }

        List<RecapMaterial> _recapMaterials4;
        public List<RecapMaterial> RecapMaterials4
        {
            get
            {
                // Rows 71 to 95 of the filtered list; the field keeps its earlier value while
                // there are 70 rows or fewer.
                int grid4count = 70; // 20 + 25 = 45 + 25
                int grid5count = 25;

                if (RecapMaterials.Count > 70) //20 + 25 = 45 + 25 = 70
                {
                    RecapMaterialGrid4 = true;
                    _recapMaterials4 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Skip(grid4count).Take(grid5count).ToList();
                }

                return _recapMaterials4;
            }
        }

        List<RecapMaterial> _recapMaterials5;
        public List<RecapMaterial> RecapMaterials5
        {
            get
            {
                // Rows 96 to 120 of the filtered list.
                int grid5count = 95; // 20 + 25 = 45 + 25 = 70 + 25
                int grid6count = 25;

                if (RecapMaterials.Count > 95) //20 + 25 = 45 + 25 = 70 + 25 = 95
                {
                    RecapMaterialGrid5 = true;
                    _recapMaterials5 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Skip(grid5count).Take(grid6count).ToList();
                }

                return _recapMaterials5;
            }
        }

        List<RecapMaterial> _recapMaterials6;
        public List<RecapMaterial> RecapMaterials6
        {
            get
            {
                // Rows 121 to 145 of the filtered list.
                int grid6count = 120; // 20 + 25 = 45 + 25 = 70 + 25 = 95 + 25
                int grid7count = 25;

                if (RecapMaterials.Count > 120) //20 + 25 = 45 + 25 = 70 + 25 = 95 + 25 = 120
                {
                    RecapMaterialGrid6 = true;
                    _recapMaterials6 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Skip(grid6count).Take(grid7count).ToList();
                }

                return _recapMaterials6;
            }
        }

        List<RecapMaterial> _recapMaterials7;
        public List<RecapMaterial> RecapMaterials7
        {
            get
            {
                // Rows 146 to 170, the last page; no page reads filtered rows beyond this one.
                int grid7count = 145; // 20 + 25 = 45 + 25 = 70 + 25 = 95 + 25 = 120 + 25
                int grid7takecount = 25;

                if (RecapMaterials.Count > 145) //20 + 25 = 45 + 25 = 70 + 25 = 95 + 25 = 120 + 25 = 145
                {
                    RecapMaterialGrid7 = true;
                    _recapMaterials7 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Skip(grid7count).Take(grid7takecount).ToList();
                }

                return _recapMaterials7;
            }
        }

        ObservableCollection<RecapMaterial> _recapMaterials_Data;
        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get
            {
                return null;
            }
            set { ChangeAndNotify(ref _recapMaterials_Data, value, () => RecapMaterials_Data); }
        }

        double _calcUpdateRecapMaterialCostDefault;

        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                UpdateRecapMaterialCostDefault();
                return _calcUpdateRecapMaterialCostDefault;
            }
            set { ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value, () => CalcUpdateRecapMaterialCostDefault); }
        }

        public void UpdateRecapMaterialCostDefault()
        {
        }

        double _calcUpdateRecapMaterialCostTotal;

        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                UpdateRecapMaterialCostTotal();
                return _calcUpdateRecapMaterialCostTotal;
            }
            set { ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value, () => CalcUpdateRecapMaterialCostTotal); }
        }

        /// <summary>
        /// Only rows whose NameFixed is "annual" in any case are touched: a selected Annual row
        /// gets CalcRecapitalizationCostAnnual and an unselected one gets 0. The value is computed
        /// from whatever CalcAnnualCost holds at the time of the call. Other rows keep their
        /// current TotalCost.
        /// </summary>
        public void UpdateRecapMaterialCostTotal()
        {
            if (RecapMaterials == null)
            {
                return;
            }

            foreach (RecapMaterial item in RecapMaterials)
            {
                if (item.NameFixed != null && item.NameFixed.ToLower() == "annual")
                {
                    if (item.IsSelected)
                    {
                        item.TotalCost = CalcRecapitalizationCostAnnual;
                    }
                    else
                    {
                        item.TotalCost = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Returns null while RecapMaterials is null. The schedule is built from the period, the
        /// inflation rate and the net rate of return in that order, the stored
        /// CalcRecapitalizationCostTotal, a freshly summed Annual cost and a ToList copy of the
        /// rows. The stored total is used as is, so it has to be refreshed before the call, as the
        /// callers here do.
        /// </summary>
        public List<PayoutSchedule> GetPayoutSchedule()
        {
            if (RecapMaterials == null)
                return null;

            var payoutSchedule = PATrustFundCalculations.BuildPayoutSchedule(RecapitalizationCostCalculationPeriod, RecapitalizationCostInflationRate, RecapitalizationCostNetRateOfReturn, CalcRecapitalizationCostTotal, CalcRecapMaterialsTotalForAnnualDefaults(), RecapMaterials.ToList());

            return payoutSchedule;
        }


        List<PayoutSchedule> _allPayoutSchedule;
        /// <summary>
        /// The full schedule; AllPayoutSchedule1 and AllPayoutSchedule2 slice it into two pages for
        /// display.
        /// </summary>
        public List<PayoutSchedule> AllPayoutSchedule
        {
            get { return _allPayoutSchedule; }
            set { ChangeAndNotify(ref _allPayoutSchedule, value, () => AllPayoutSchedule); }
        }

        List<PayoutSchedule> _allPayoutSchedule1;
        public List<PayoutSchedule> AllPayoutSchedule1
        {
            get
            {
                // First page: up to the first 50 schedule rows, or null when the schedule is
                // empty. Reading it requires AllPayoutSchedule to be non-null.
                int maxCount = 50;
                if (_allPayoutSchedule.Count > 0)
                {
                    return _allPayoutSchedule.Take(maxCount).ToList();
                }

                return null;
            }
            set { ChangeAndNotify(ref _allPayoutSchedule1, value, () => AllPayoutSchedule1); }
        }

        List<PayoutSchedule> _allPayoutSchedule2;
        public List<PayoutSchedule> AllPayoutSchedule2
        {
            get
            {
                // The second page starts at row 51 and takes up to 51 rows, so a 120-row schedule
                // shows rows 51–101 here. It is null when the schedule has 50 rows or fewer.
                if (_allPayoutSchedule.Count > 50)
                {

                    return _allPayoutSchedule.Skip(50).Take(51).ToList();
                }
                return null;
            }
            set { ChangeAndNotify(ref _allPayoutSchedule2, value, () => AllPayoutSchedule2); }
        }

        /// <summary>
        /// Does nothing while a file is being loaded, so rows read from XML are kept. Otherwise it
        /// starts a new list with one empty RecapMaterial as the input row. The handler is attached
        /// first so that this row's PropertyChanged is hooked when it is added. The empty row has
        /// no NameFixed, so the add-time Annual checks do not apply to it.
        /// </summary>
        public void InitRecapMaterials()
        {
            if(InOpenFileMode)
                return;

            RecapMaterials = new ObservableCollection<RecapMaterial>();

            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
            RecapMaterials.Add(new RecapMaterial());
        }

        /// <summary>
        /// Restores the manual row set: the RecapCustom2 snapshot when it has rows, otherwise a new
        /// list holding just the Annual row. It does nothing while RecapMaterials is null. The
        /// finally block clears the wait cursor even after the early return, and this also clears a
        /// cursor set by a caller such as the PullAmdTreatData setter.
        /// </summary>
        private void LoadInitialRecap()
        {
            try
            {
                if (RecapMaterials == null)
                {
                    return;
                }

                System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;

                if (RecapCustom2 != null && RecapCustom2.Count > 0)
                {
                    LoadCurrentRecap(RecapCustom2);
                }
                else
                {
                    InitAnnualRecapMaterials();
                }
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Replaces RecapMaterials with a new collection holding one fixed Annual row. The row is
        /// selected, has its name and delete buttons locked, a life cycle of 1 and 100 percent
        /// replacement, and is priced from the custom cost, which starts at 0. Because the handler
        /// is attached before Add, the row is hooked for PropertyChanged. The totals, annual cost
        /// and schedule are then recomputed, total before schedule.
        /// </summary>
        public void InitAnnualRecapMaterials()
        {
            RecapMaterials = new ObservableCollection<RecapMaterial>();

            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

            RecapMaterials.Add(new RecapMaterial() { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Annual", NameFixed = "Annual", LifeCycle = 1, PercentReplacement = 100, MaterialCostDefault = 0, UseCustomCost = true, MaterialCostCustom = 0, TotalCost = 0 });

            UpdateRecapitalizationValues();

            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        /// <summary>
        /// Builds the pulled row set, and stops at once while a file is loading. A saved
        /// RecapCustom1 snapshot is restored as is. Otherwise the list is cleared and rebuilt by
        /// walking each module's rows from RecapMaterials_All. If that shared list is null, the
        /// method returns with RecapMaterials empty and both CalcAnnualCost and the total at 0.
        /// </summary>
        public void FillAllRecapData()
        {
            try
            {
                if (InOpenFileMode)
                    return;

                Mouse.OverrideCursor = Cursors.Wait;

                if (RecapCustom1 != null && RecapCustom1.Count > 0)
                {
                    LoadCurrentRecap(RecapCustom1);
                }
                else
                {
                    CalcAnnualCost = 0;
                    CalcRecapitalizationCostTotal = 0;

                    bool canAddAnnual = false;
                    string recapItem = String.Empty;
                    string recapItemFixed = String.Empty;
                    string recapName = String.Empty;
                    RecapMaterials.Clear();

                    RecapMaterial recapMaterialAnnual = new RecapMaterial();

                    if (RecapMaterials_All == null)
                    {
                        return;
                    }

                    foreach (var recapMatList in RecapMaterials_All)
                    {
                        if (recapMatList != null)
                        {
                            foreach (var rm in recapMatList)
                            {
                                if (rm.Name != null && rm.Name != "")
                                {
                                    // A proper ShortName is remembered. A ShortName starting with
                                    // "System.RuntimeMethodHandle" is overwritten, in the shared
                                    // row object itself, with the last proper ShortName seen
                                    // earlier in the walk. If no proper ShortName has been seen
                                    // yet, recapName is still empty, so the row's ShortName
                                    // becomes empty.
                                    if (!rm.ShortName.StartsWith("System.RuntimeMethodHandle"))
                                        recapName = rm.ShortName;
                                    else
                                        rm.ShortName = recapName;

                                    //if NameFixed hasn't been made yet, make it now.
                                    if (String.IsNullOrEmpty(rm.NameFixed) && !String.IsNullOrEmpty(rm.Name))
                                    {
                                        // Derives a missing NameFixed from Name by removing every
                                        // whitespace character, so "Clay Liner" becomes
                                        // "ClayLiner". The shared row object is updated in place.
                                        string removeSpaces = System.Text.RegularExpressions.Regex.Replace(rm.Name, @"\s", "");
                                        rm.NameFixed = removeSpaces;
                                    }

                                    //Find Annual Item
                                    if (rm.NameFixed != null && rm.NameFixed.ToLower().Equals("annual"))
                                    {
                                        // All Annual rows across the modules collapse into one
                                        // row. MaterialCostDefault and TotalCost are added up,
                                        // while the flags, custom cost and Installation come from
                                        // the last Annual row seen. For example, Annual rows with
                                        // defaults 100 and 200 give one row with a default of 300.
                                        recapMaterialAnnual.IsSelected = rm.IsSelected;
                                        recapMaterialAnnual.IsNameEnabled = rm.IsNameEnabled;
                                        recapMaterialAnnual.IsDeleteEnabled = rm.IsDeleteEnabled;
                                        recapMaterialAnnual.Name = "Annual";
                                        recapMaterialAnnual.NameFixed = "annual";
                                        recapMaterialAnnual.LifeCycle = 1;
                                        recapMaterialAnnual.PercentReplacement = 100;
                                        recapMaterialAnnual.MaterialCostDefault += rm.MaterialCostDefault;
                                        recapMaterialAnnual.UseCustomCost = rm.UseCustomCost;
                                        recapMaterialAnnual.MaterialCostCustom = rm.MaterialCostCustom;
                                        recapMaterialAnnual.TotalCost += rm.TotalCost;
                                        recapMaterialAnnual.Installation = rm.Installation;

                                        // CalcAnnualCost follows a different rule from the merged
                                        // row. An Annual row using a custom cost overwrites the
                                        // running figure with that custom cost, while a selected
                                        // default-cost row adds its default. With two selected
                                        // rows at defaults 100 and 200, it ends at 300; if a later
                                        // row uses a custom cost of 500, it ends at 500.
                                        if (rm.UseCustomCost)
                                        {
                                            CalcAnnualCost = rm.MaterialCostCustom;
                                        }
                                        else if (rm.IsSelected)
                                        {
                                            CalcAnnualCost = CalcAnnualCost + rm.MaterialCostDefault;
                                        }
                                    }
                                    else
                                    {
                                        // Other rows get a module-qualified Name, ShortName + "-"
                                        // + Name, and a NameFixed of ShortName + NameFixed without
                                        // the dash. This keeps same-named rows from different
                                        // modules apart.
                                        recapItem = rm.ShortName + "-" + rm.Name;
                                        recapItemFixed = rm.ShortName + rm.NameFixed;
                                        string isItemPresent = String.Empty;

                                        // Searches the suffixes _10 down to _1 for an existing
                                        // copy of this name and stops at the first hit, which is
                                        // the highest suffix present. If no suffixed copy exists
                                        // but the plain name is already taken, the new row gets
                                        // _1: a second "Pond-Liner" becomes "Pond-Liner_1".
                                        for (int i = 10; i > 0; i--)
                                        {
                                            isItemPresent = IsRecapItemPresentByName(RecapMaterials, rm.ShortName + "-" + rm.Name + "_" + i.ToString());
                                            if (!String.IsNullOrEmpty(isItemPresent))
                                                break;
                                        }

                                        // When a suffixed copy is found, the new names are built
                                        // from the number after the first underscore in that
                                        // copy's name.
                                        if (isItemPresent.Contains("_"))
                                        {
                                            var convertToInt = Convert.ToInt32(isItemPresent.Split('_')[1].Trim());
                                            recapItemFixed = rm.ShortName + rm.NameFixed + "_" + convertToInt++;
                                            recapItem = rm.ShortName + "-" + rm.Name + "_" + convertToInt++;
                                        }
                                        else if (!String.IsNullOrEmpty(IsRecapItemPresentByName(RecapMaterials, rm.ShortName + "-" + rm.Name)))
                                        {
                                            recapItemFixed = rm.ShortName + rm.NameFixed + "_" + 1.ToString();
                                            recapItem = rm.ShortName + "-" + rm.Name + "_" + 1.ToString();
                                        }

                                        // The row is added as a new RecapMaterial, so later edits
                                        // to it do not reach the shared module rows. Adding it
                                        // runs the collection handler, which hooks its
                                        // PropertyChanged.
                                        RecapMaterials.Add(new RecapMaterial() { IsSelected = rm.IsSelected, IsNameEnabled = rm.IsNameEnabled, IsDeleteEnabled = rm.IsDeleteEnabled, Name = recapItem, NameFixed = recapItemFixed, LifeCycle = rm.LifeCycle, Installation = rm.Installation, PercentReplacement = rm.PercentReplacement, MaterialCostDefault = rm.MaterialCostDefault, UseCustomCost = rm.UseCustomCost, MaterialCostCustom = rm.MaterialCostCustom, TotalCost = rm.TotalCost });
                                    }

                                    recapItem = String.Empty;
                                    recapItemFixed = String.Empty;

                                    // Set for every named row, Annual or not, and it decides
                                    // whether the merged Annual row is appended below.
                                    canAddAnnual = true;
                                }
                            }
                        }
                    }

                    //add annual
                    if (canAddAnnual)
                    {
                        // The merged Annual row always goes last. It is added whenever any named
                        // row was read; if none of them was Annual, it keeps the values of a new
                        // RecapMaterial.
                        RecapMaterials.Add(recapMaterialAnnual);
                    }

                    // Summed only after the whole list is built. CalcAnnualCost was already
                    // accumulated during the walk.
                    CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                }
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private string IsRecapItemPresent(ObservableCollection<RecapMaterial> recapMaterials, string nameFixed)
        {
            foreach (var item in recapMaterials)
            {
                if (item.NameFixed == nameFixed)
                    return item.NameFixed;
            }
            return string.Empty;
        }

        /// <summary>
        /// Exact, case-sensitive match on Name, where the first match wins. Returns the matched
        /// name or an empty string, which callers test with IsNullOrEmpty or Contains.
        /// </summary>
        private string IsRecapItemPresentByName(ObservableCollection<RecapMaterial> recapMaterials, string name)
        {
            foreach (var item in recapMaterials)
            {
                if (item.Name == name)
                    return item.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// Hooks PropertyChanged on each added row so later edits reprice it. For rows whose
        /// NameFixed is Annual, it raises a zero life cycle to 1 unless a custom cost is used, and
        /// raises a replacement below 100 percent to 100. Adds alone do not recompute the totals;
        /// the row's PropertyChanged handler does that when the row changes.
        /// </summary>
        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newTag in e.NewItems)
                {
                    newTag.PropertyChanged += RecapMaterialPropertyChanged;

                    if (newTag.NameFixed == null)
                        return;

                    if (newTag.NameFixed.ToLower() == "annual" && newTag.LifeCycle == 0 && !newTag.UseCustomCost)
                        newTag.LifeCycle = 1;

                    if (newTag.NameFixed.ToLower() == "annual" && newTag.PercentReplacement < 100)
                        newTag.PercentReplacement = 100;
                }
            }

            if(e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    RecapMaterials.Remove(item);
                }
            }

            // OldItems is set for removals and replacements, so only those paths unhook rows and
            // recompute the total and schedule. ObservableCollection.Clear raises a reset with no
            // OldItems, so a Clear skips this block.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldTag in e.OldItems)
                {
                    oldTag.PropertyChanged -= RecapMaterialPropertyChanged;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }
        }

        /// <summary>
        /// Runs after any property change on a hooked row and reprices that one row. Rows without a
        /// Name are ignored, which covers the empty input row until a name is typed into it.
        /// </summary>
        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(((RecapMaterial)sender).Name))
                return;

            // A deletable row named Annual with a zero default cost is treated as a second,
            // hand-typed Annual row: the error flyout opens and the row is not priced. The Annual
            // row made by InitAnnualRecapMaterials has IsDeleteEnabled false, so it passes this
            // check. Any other change clears the error.
            if (((RecapMaterial)sender).MaterialCostDefault == 0 &&
                ((RecapMaterial)sender).IsDeleteEnabled &&
                ((RecapMaterial)sender).Name.ToLower() == "annual")
            {
                ShowError("Annual cannot be added more than once.");
                return;
            }
            else
            {
                ShowNoError();
            }

            // Annual rows are pinned to 100 percent replacement, and rows matched by Name are also
            // pinned to a one-year life cycle. These writes to the sender can raise
            // PropertyChanged and enter this handler again.
            if (((RecapMaterial)sender).NameFixed != null && ((RecapMaterial)sender).NameFixed.ToLower() == "annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100;
            }

            if (((RecapMaterial)sender).Name != null && ((RecapMaterial)sender).Name.ToLower() == "annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100;
                ((RecapMaterial)sender).LifeCycle = 1;
            }

            if (((RecapMaterial)sender).Name == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = false;
            }

            // A row that has a Name but no NameFixed becomes deletable. Rows built with a
            // NameFixed keep their own IsDeleteEnabled setting.
            if (((RecapMaterial)sender).Name != null && ((RecapMaterial)sender).NameFixed == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = true;
            }

            decimal materialCostUsed;
            // The cost in use is the custom cost when UseCustomCost is set, otherwise the default
            // cost. CalcRecapMaterialsTotalForAnnualDefaults and
            // UpdateRecapMaterialsForCalculationPeriod make the same choice.
            if (((RecapMaterial)sender).UseCustomCost)
            {
                materialCostUsed = ((RecapMaterial)sender).MaterialCostCustom;
            }
            else
            {
                materialCostUsed = ((RecapMaterial)sender).MaterialCostDefault;
            }
            

            // Pricing rules after the annual sum is refreshed: a selected Annual row costs its
            // recapitalization cost plus one more copy of its cost in use. Any other row with a
            // zero cost, a zero life cycle or no selection costs 0, and an unselected Annual row
            // also falls into that branch. Otherwise the row costs the recapitalization cost
            // computed from the period, net rate, inflation, life cycle, cost, replacement percent
            // and Installation.
            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();

            //all the same calcs with just installation cost added
            if (((RecapMaterial)sender).NameFixed != null && ((RecapMaterial)sender).NameFixed.ToLower() == "annual" && ((RecapMaterial)sender).IsSelected)
            {
                ((RecapMaterial)sender).TotalCost = PATrustFundCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, ((RecapMaterial)sender).LifeCycle, materialCostUsed, ((RecapMaterial)sender).PercentReplacement, ((RecapMaterial)sender).Installation) + materialCostUsed;
            }
            else if (materialCostUsed == 0 || ((RecapMaterial)sender).LifeCycle == 0 || !((RecapMaterial)sender).IsSelected)
            {
                ((RecapMaterial)sender).TotalCost = 0;
            }
            else
            {
                ((RecapMaterial)sender).TotalCost = PATrustFundCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, ((RecapMaterial)sender).LifeCycle, materialCostUsed, ((RecapMaterial)sender).PercentReplacement, ((RecapMaterial)sender).Installation);
            }

            // The total comes first and then the schedule, because GetPayoutSchedule reads the
            // stored total.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        /// <summary>
        /// After the period changes, reprices every named row with the same rules as
        /// RecapMaterialPropertyChanged. CalcAnnualCost is set to the cost in use of each selected
        /// Annual row met, so with several such rows the last one wins, and it keeps its old value
        /// when none is selected. The total and schedule are rebuilt even for an empty list.
        /// </summary>
        private void UpdateRecapMaterialsForCalculationPeriod()
        {
            if (RecapMaterials != null && RecapMaterials.Count > 0)
            {
                foreach (RecapMaterial item in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        decimal materialCostUsed;
                        if (item.UseCustomCost)
                        {
                            materialCostUsed = item.MaterialCostCustom;
                        }
                        else
                        {
                            materialCostUsed = item.MaterialCostDefault;
                        }

                        if (item.NameFixed != null && item.NameFixed.ToLower() == "annual" && item.IsSelected)
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, item.LifeCycle, materialCostUsed, item.PercentReplacement, item.Installation) + materialCostUsed;
                            CalcAnnualCost = materialCostUsed;
                        }
                        else if (materialCostUsed == 0 || item.LifeCycle == 0 || !item.IsSelected)
                        {
                            item.TotalCost = 0;
                        }
                        else
                        {
                            item.TotalCost = PATrustFundCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, item.LifeCycle, materialCostUsed, item.PercentReplacement, item.Installation);
                        }
                    }
                }
            }

            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();
        }

        /// <summary>
        /// Names of this class's properties, gathered once in the constructor.
        /// CalcPropertiesStringArray is the subset filtered on "Calc", and most setters here pass
        /// it to ChangeAndNotify.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }
        public string[] CalcPropertiesStringArray { get; set; }

        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }
        public ICommand SyncCommand { get; }

        ICommand _showMessageDialogCommandAbout;
        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                // Each dialog command below is created on first read and cached in its field, so
                // bindings get the same instance every time.
                return _showMessageDialogCommandAbout ?? (_showMessageDialogCommandAbout = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => RunCustomDialog()
                });
            }
        }

        ICommand _showMessageDialogCommandPABondPullData;
        public ICommand ShowMessageDialogCommandPABondPullData
        {
            get
            {
                // Shows the pull-data help text from the resources in a plain MahApps message
                // dialog, with this view model as the dialog context.
                return _showMessageDialogCommandPABondPullData ?? (_showMessageDialogCommandPABondPullData = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Resources.infoPayoutSchedulePullData;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Pull Data from AMDTreat", message);
                    }
                });
            }
        }

        /// <summary>
        /// The view model for the dialog content gets a callback that hides this same customDialog,
        /// and that callback is how the dialog closes.
        /// </summary>
        private async void RunCustomDialog()
        {
            var customDialog = new CustomDialog() { Title = "About PA Trust Fund" };

            var instance = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                Message = Resources.infoLABOR,
                Image = new Uri(@"/Images/vertical-flow-pond.png", UriKind.Relative)
            };

            customDialog.Content = new CustomDialogInfo { DataContext = instance };

            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        ICommand _showMessageDialogCommandTbd;
        public ICommand ShowMessageDialogCommandTbd
        {
            get
            {
                return _showMessageDialogCommandTbd ?? (_showMessageDialogCommandTbd = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = "To Be Determined";
                        await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
                    }
                });
            }
        }

        ICommand _showMessageDialogCommandSystemProperties;
        public ICommand ShowMessageDialogCommandSystemProperties
        {
            get
            {
                return _showMessageDialogCommandSystemProperties ?? (_showMessageDialogCommandSystemProperties = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Resources.infoSystemPropertiesLABOR;
                        await _dialogCoordinator.ShowMessageAsync(this, "PA Trust Fund", message);
                    }
                });
            }
        }

        ICommand _showMessageDialogCommandCapitalCost;
        public ICommand ShowMessageDialogCommandCapitalCost
        {
            get
            {
                return _showMessageDialogCommandCapitalCost ?? (_showMessageDialogCommandCapitalCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Resources.infoCapitalCostLABOR;
                        await _dialogCoordinator.ShowMessageAsync(this, "Captial Cost", message);
                    }
                });
            }
        }

        ICommand _showMessageDialogCommandAnnualCost;
        public ICommand ShowMessageDialogCommandAnnualCost
        {
            get
            {
                return _showMessageDialogCommandAnnualCost ?? (_showMessageDialogCommandAnnualCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Resources.infoAnnualCostLABOR;
                        await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost", message);
                    }
                });
            }
        }

        ICommand _showMessageDialogCommandPayout;
        public ICommand ShowMessageDialogCommandPayout
        {
            get
            {
                return _showMessageDialogCommandPayout ?? (_showMessageDialogCommandPayout = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Resources.infoPayoutSchedule;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Payout Schedule Tool", message);
                    }
                });
            }
        }

        ICommand _showMessageDialogCommandRecapitalizationCost;
        public ICommand ShowMessageDialogCommandRecapitalizationCost
        {
            get
            {
                return _showMessageDialogCommandRecapitalizationCost ?? (_showMessageDialogCommandRecapitalizationCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = "The Term of Analysis, " +
                        "Inflation Rate, and Rate of Return are all pulled from" +
                        " the Main User Interface (UI). If the user wants to change " +
                        "those values, they must be changed from the Main UI. Users must" +
                        " make sure they hit the Sync button on all active modules if they" +
                        " make changes to the Term of Analysis, Inflation Rate, or Rate of Return," +
                        " and they must also then hit the Sync button on the Payout Schedule Tool.";
                        await _dialogCoordinator.ShowMessageAsync(this, "About Recapitalization Cost", message);
                    }
                });
            }
        }

        /// <summary>
        /// Windows created by the print commands; each run replaces the reference with a new
        /// window.
        /// </summary>
        public PrintDialogPayoutSchedule printWindow;
        public PrintDialogPayoutSchedulePreview printWindowPreview;

        ICommand _showMessageDialogCommandPrintPreview;
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        //preview
                        IsInModulePreview = false;
                        // The "/" in the format string is the current culture's date separator, so
                        // the separator shown depends on the culture. The "\n" puts the date on
                        // its own line under the label.
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                        // The preview window receives this view model and, unlike the one built by
                        // the print command, is shown here explicitly.
                        printWindowPreview = new PrintDialogPayoutSchedulePreview(this);
                        printWindowPreview.Show();
                    }
                });
            }
        }

        ICommand _showMessageDialogCommandPrint;
        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        //print
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                        // The print window is constructed with this view model but is not shown
                        // here.
                        printWindow = new PrintDialogPayoutSchedule(this);
                    }
                });
            }
        }

        public string GetCurrentDate { get; set; }

        string _saveFileName;
        public string SaveFileName
        {
            get { return _saveFileName; }
            set { ChangeAndNotify(ref _saveFileName, value, () => SaveFileName); }
        }
        public void ShowHelp()
        {
            System.Diagnostics.Process.Start(PathHelper.GetHelpPath("TestHtmlPage.html"));
        }

        #region Error Messaging
        bool _isError;
        public bool IsError
        {
            get { return _isError; }
            set { ChangeAndNotify(ref _isError, value, () => IsError); }
        }

        bool _isMajorError;
        public bool IsMajorError
        {
            get { return _isMajorError; }
            set { ChangeAndNotify(ref _isMajorError, value, () => IsMajorError); }
        }

        string _errorMessage;
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { ChangeAndNotify(ref _errorMessage, value, () => ErrorMessage); }
        }

        string _errorMessageShort;
        public string ErrorMessageShort
        {
            get { return _errorMessageShort; }
            set { ChangeAndNotify(ref _errorMessageShort, value, () => ErrorMessageShort); }
        }

        /// <summary>
        /// Clears the flags and texts but leaves IsOpenFlyoutError unchanged, so an open error
        /// flyout stays open.
        /// </summary>
        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Flags an error and opens the flyout, with both message texts blank.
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
        /// The only overload that sets a visible text: the message goes to ErrorMessageShort while
        /// ErrorMessage is blanked. Passing isError as false opens the flyout without flagging an
        /// error.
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
        /// Like ShowError, but it also sets IsMajorError; both texts stay blank.
        /// </summary>
        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        public async void ErrorMessageAsync(string message)
        {
            await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
        }

        //open the side menu to show/hide missing information required
        bool _isOpenFlyoutError;
        public bool IsOpenFlyoutError
        {
            get { return _isOpenFlyoutError; }
            set { ChangeAndNotify(ref _isOpenFlyoutError, value, () => IsOpenFlyoutError); }
        }
        #endregion

        #region SharedData
        private IDisposable unsubscriber;
        /// <summary>
        /// Keeps the provider's disposable so that Unsubscribe can detach later. Subscribe must run
        /// before Unsubscribe, because unsubscriber starts out null.
        /// </summary>
        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            unsubscriber = provider.Subscribe(this);
        }

        // Unsubscribing cleans up after itself, i.e. removes subscriber from the list and allows
        // the subscriber class to unsubscribe itself if needed.
        public virtual void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        /// <summary>
        /// Keeps one entry per ModuleId. A push from a known module overwrites its entry in place
        /// and returns. A push from a new module is appended and followed by a direct
        /// UpdateRecapitalizationValues call. The replace path reaches that method only through the
        /// CollectionChanged subscription made at the end of the constructor.
        /// </summary>
        public void OnNext(SharedData data)
        {
            if (SharedDataCollection.Count != 0)
            {
                int _index = 0;
                foreach (SharedData item in SharedDataCollection)
                {
                    if (item.ModuleId == data.ModuleId)
                    {
                        SharedDataCollection[_index] = data;
                        return;
                    }
                    _index++;
                }
            }
            SharedDataCollection.Add(data);

            UpdateRecapitalizationValues();
        }
        /// <summary>
        /// Errors and completion from the provider are only written to the console, and the
        /// collected data stays as it is.
        /// </summary>
        public void OnError(Exception error)
        {
            Console.Write($"OnError()!");
        }
        public void OnCompleted()
        {
            Console.Write($"OnCompleted()");
        }

        private void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateRecapitalizationValues();
        }

        /// <summary>
        /// Copies the collection with ToList before looping, and the last entry that carries the
        /// RecapMaterials_SharedData key wins. Entries without the key are skipped here, unlike in
        /// the RecapMaterials_All getter, which reads the key from the last entry directly.
        /// </summary>
        public void UpdateRecapitalizationValues()
        {
            if (SharedDataCollection == null || SharedDataCollection.Count() == 0)
            {
                return;
            }

            foreach (var item in SharedDataCollection.ToList())
            {
                if (item.Data.ContainsKey("RecapMaterials_SharedData"))
                {
                    RecapMaterials_All = (List<ObservableCollection<RecapMaterial>>)item.Data["RecapMaterials_SharedData"];
                }
            }
        }

        /// <summary>
        /// Dummy gets a new random value, passed through ChangeAndNotify together with
        /// CalcPropertiesStringArray. RecapCustom1 is emptied and dropped first so that
        /// FillAllRecapData reads shared data again instead of restoring the old pulled snapshot.
        /// RecapCustom2 is left alone, so hand-edited rows survive a sync.
        /// </summary>
        public void SyncWithMainUi()
        {
            Dummy = random.Next(1000);

            if (RecapCustom1 != null)
            {
                RecapCustom1.Clear();
                RecapCustom1 = null;
            }

            if (PullAmdTreatData)
            {
                FillAllRecapData();
            }
            else
            {
                LoadInitialRecap();
            }

            // After the rebuild, the Annual rows are repriced and the total is summed, and only
            // then is the schedule built from that total.
            UpdateRecapitalizationValues();

            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            AllPayoutSchedule = GetPayoutSchedule();
        }

        double _dummy;
        public double Dummy
        {
            get { return _dummy; }
            set { ChangeAndNotify(ref _dummy, value, () => Dummy, CalcPropertiesStringArray); }
        }
        #endregion

        public ICommand DeleteCommand { get; }

        /// <summary>
        /// The parameter comes from DeleteCommand. Null and WPF's new-item placeholder, whose
        /// ToString is "{NewItemPlaceholder}", are ignored; any other value must be a
        /// RecapMaterial, or the cast throws. The removal goes through the collection handler,
        /// which unhooks the row and recomputes the total and schedule.
        /// </summary>
        public void SelecteditemMethod(object parameter)
        {
            if (parameter == null || parameter.ToString() == "{NewItemPlaceholder}")
                return;

            //get selected items
            var delList = (RecapMaterial)parameter;

            //perform deletion
            RecapMaterials.Remove(delList);
        }

        /// <summary>
        /// Raises OnPropertyChanged on every assignment, even when the same row is set again.
        /// </summary>
        RecapMaterial _SelectedItems;
        public RecapMaterial SelectedItems
        {
            get { return _SelectedItems; }
            set
            {
                _SelectedItems = value;
                OnPropertyChanged("SelectedItems");
            }
        }



        /// <summary>
        /// Reflects over every public property and writes its current value, so each getter runs.
        /// The page properties toggle the grid flags, the name getters may cache shared values, and
        /// properties whose getters return 0 or null are saved that way. Only RecapMaterials is
        /// written as rows; the two snapshots are not part of this file. Nothing is written if the
        /// dialog is cancelled.
        /// </summary>
        public void SaveCurrentFile()
        {
            List<Item> items = new List<Item>();

            foreach (var property in this.GetType().GetProperties())
            {
                items.Add(new Item(property.Name, property.GetValue(this)));
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "AMD Treat PA Trust Module file (*.PATrustModule)|*.PATrustModule";
            saveFileDialog.FileName = ModuleType;

            if (saveFileDialog.ShowDialog() == true)
            {
                // Layout: module/items/item with name and value children holds the properties,
                // then module/RecapMaterials/RecapMaterial holds one attribute per row field. Null
                // names are written as empty strings, and the reader skips rows with an empty
                // Name.
                var xmlDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));

                // main project details
                xmlDoc.Add(new XElement("module",
                    new XElement("items",
                    items.Select(item =>
                    new XElement("item",
                    new XElement("name", item.Name),
                        new XElement("value", item.Value)))),
                        new XElement("RecapMaterials",
                            RecapMaterials.Select(x =>
                            new XElement("RecapMaterial",
                                new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                                new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                                new XAttribute("TotalCost", x.TotalCost))
                                )
                            )
                        ));
                xmlDoc.Save(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Appends this module, including both snapshots, to a larger document under
        /// /module/items/modules. That element must already exist; otherwise XPathSelectElement
        /// returns null and Add fails. Property values come from obj, while the rows always come
        /// from this instance. Null snapshots are first replaced by empty collections so the Select
        /// calls have something to enumerate, and they stay non-null afterwards.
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

            foreach (var property in obj.GetType().GetProperties())
            {
                items.Add(new Item(property.Name, property.GetValue(obj)));
            }

            // Each snapshot's container and its row elements share one name, RecapCustom1 inside
            // RecapCustom1. Reading still works because Descendants(name).Elements() finds nothing
            // under the attribute-only row elements, so only the container's children become rows.
            xmlDoc.Document.Root.XPathSelectElement("/module/items/modules").Add(
                new XElement("module",
                new XElement("items",
                    items.Select(item =>
                    new XElement("item",
                    new XElement("name", item.Name),
                        new XElement("value", item.Value)))),
                        new XElement("RecapMaterials",
                            RecapMaterials.Select(x =>
                            new XElement("RecapMaterial",
                                new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                                new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                                new XAttribute("TotalCost", x.TotalCost))
                                )
                            ),
                       new XElement("RecapCustom1",
                            RecapCustom1.Select(x =>
                            new XElement("RecapCustom1",
                                new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                                new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                                new XAttribute("TotalCost", x.TotalCost))
                                )
                            ),
                       new XElement("RecapCustom2",
                            RecapCustom2.Select(x =>
                            new XElement("RecapCustom2",
                                new XAttribute("Name", (x.Name == null ? "" : x.Name)),
                                new XAttribute("NameFixed", (x.NameFixed == null ? "" : x.NameFixed)),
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
                                new XAttribute("TotalCost", x.TotalCost))
                                )
                            )
                        )
                    );
        }

        public void AddModuleElement(XDocument xmlDoc)
        {
            // Entry point used when the module is written into a combined document; this instance
            // is both the property source and the row source.
            AddPATrustElementWithRecap(xmlDoc, this);
        }

        /// <summary>
        /// Appends one RecapMaterial for each child of every element named recapName anywhere in
        /// the document, so in a combined file the rows from each matching element are gathered.
        /// Rows with an empty Name are skipped. Numeric attributes default to 0 when absent, but
        /// Name, NameFixed and the boolean attributes must be present. Adding to RecapMats runs its
        /// CollectionChanged handler if one is attached.
        /// </summary>
        public void OpenPATrustXmlAndAssignXDocumentValues(XDocument data, ObservableCollection<RecapMaterial> RecapMats, string recapName)
        {
            foreach (XElement el in data.Descendants(recapName).Elements().ToList())
            {
                if (!string.IsNullOrEmpty(el.Attribute("Name").Value))
                {
                    var name = el.Attribute("Name").Value;
                    var nameFixed = el.Attribute("NameFixed").Value;
                    // Numbers are read with the invariant culture, as XAttribute writes them.
                    var percentReplacement = el.Attribute("PercentReplacement") != null ? Convert.ToDouble(el.Attribute("PercentReplacement").Value, CultureInfo.InvariantCulture) : 0;
                    var lifeCycle = el.Attribute("LifeCycle") != null ? Convert.ToDouble(el.Attribute("LifeCycle").Value, CultureInfo.InvariantCulture) : 0;
                    var materialCostDefault = el.Attribute("MaterialCostDefault") != null ? Convert.ToDecimal(el.Attribute("MaterialCostDefault").Value, CultureInfo.InvariantCulture) : 0;
                    var materialCostCustom = el.Attribute("MaterialCostCustom") != null ? Convert.ToDecimal(el.Attribute("MaterialCostCustom").Value, CultureInfo.InvariantCulture) : 0;
                    // Convert.ToBoolean compares without regard to case, so it accepts the
                    // lowercase "true" and "false" that XAttribute writes for bool values.
                    var isNameEnabled = Convert.ToBoolean(el.Attribute("IsNameEnabled").Value);
                    var isSelected = Convert.ToBoolean(el.Attribute("IsSelected").Value);
                    var installation = el.Attribute("Installation") != null ? Convert.ToDecimal(el.Attribute("Installation").Value, CultureInfo.InvariantCulture) : 0;
                    var isDeleteEnabled = Convert.ToBoolean(el.Attribute("IsDeleteEnabled").Value);
                    var isInModulePreview = Convert.ToBoolean(el.Attribute("IsInModulePreview").Value);
                    var useCustomCost = Convert.ToBoolean(el.Attribute("UseCustomCost").Value);
                    var totalCost = el.Attribute("TotalCost") != null ? Convert.ToDecimal(el.Attribute("TotalCost").Value, CultureInfo.InvariantCulture) : 0;

                    RecapMats.Add(new RecapMaterial()
                    {
                        Name = name,
                        NameFixed = nameFixed,
                        PercentReplacement = percentReplacement,
                        LifeCycle = lifeCycle,
                        MaterialCostDefault = materialCostDefault,
                        MaterialCostCustom = materialCostCustom,
                        IsNameEnabled = isNameEnabled,
                        IsSelected = isSelected,
                        Installation = installation,
                        IsDeleteEnabled = isDeleteEnabled,
                        IsInModulePreview = isInModulePreview,
                        UseCustomCost = useCustomCost,
                        TotalCost = totalCost
                    });
                }
            }
        }

        /// <summary>
        /// Loads a file written by SaveCurrentFile. Properties are assigned by name from the items
        /// element, then a new row list is filled from RecapMaterials. The snapshots are not read
        /// here, so RecapCustom1 and RecapCustom2 keep their current contents. Nothing happens if
        /// the dialog is cancelled.
        /// </summary>
        public void OpenCurrentFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Filter = "AMD Treat PA Trust Module file (*.PATrustModule)|*.PATrustModule"
            };

            if (openFileDialog.ShowDialog() == true)
            {
                XDocument data = XDocument.Load(openFileDialog.FileName);

                List<string> listOfItems = XmlHelper.GetElementNames(data, "items", null);

                // As in the constructor, InOpenFileMode keeps setters such as PullAmdTreatData and
                // the rates from pulling rows while the values are assigned; the file's rows then
                // go into a new list rather than being appended to the current rows.
                InOpenFileMode = true;
                AssignPropertyValues(this.GetType().GetProperties(), listOfItems, data, "items");

                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenPATrustXmlAndAssignXDocumentValues(data, RecapMaterials, "RecapMaterials");
                InOpenFileMode = false;

                // The total is summed from the TotalCost values read from the file, and the
                // schedule is built from it afterwards.
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
                AllPayoutSchedule = GetPayoutSchedule();
            }
        }

        #region Constructor
        List<PropertyChangedBase.Unsubscriber> unsubscribers 
            = new List<PropertyChangedBase.Unsubscriber>();

        IDialogCoordinator _dialogCoordinator;

        /// <summary>
        /// Set while values are assigned from XML. InitRecapMaterials, FillAllRecapData and the
        /// PullAmdTreatData setter check it.
        /// </summary>
        public bool InOpenFileMode { get; set; }

        /// <summary>
        /// Commands and the property-name lists are set up before any setter that passes
        /// CalcPropertiesStringArray runs. Then come the identity fields, then the rows from the
        /// given document or from the defaults, then the totals and the schedule. The shared-data
        /// handler is attached last.
        /// </summary>
        public PATrustFundViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            _dialogCoordinator = dialogCoordinator;

            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SyncCommand = new RelayCommand(SyncWithMainUi);

            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            ModuleType = "Payout Schedule Tool";
            ModuleName = "";
            ModuleTreatmentType = "Project";
            ShortName = "PATrust"; 
            ModuleId = random.Next(1000);
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
            Dummy = 0;

            RecapMaterialGrid1 = false;
            RecapMaterialGrid2 = false;
            RecapMaterialGrid3 = false;
            RecapMaterialGrid4 = false;
            RecapMaterialGrid5 = false;
            RecapMaterialGrid6 = false;
            RecapMaterialGrid7 = false;

            if (xmlDocument == null)
            {
                // Without a document, values come from the bundled default data file before any
                // rows are set up.
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-pa-bond-trust.xml"));
            }

            if (xmlDocument != null)
            {
                // With a document, the main rows and both snapshots are restored. Because all
                // three are non-null afterwards, toggling PullAmdTreatData later can bring back
                // the saved manual and pulled sets.
                InOpenFileMode = true;
                List<string> listOfItems = XmlHelper.GetElementNames(xmlDocument, "items", null);
                AssignPropertyValues(this.GetType().GetProperties(), listOfItems, xmlDocument, "items");

                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapCustom1 = new ObservableCollection<RecapMaterial>();
                RecapCustom2 = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenPATrustXmlAndAssignXDocumentValues(xmlDocument, RecapMaterials, "RecapMaterials");
                OpenPATrustXmlAndAssignXDocumentValues(xmlDocument, RecapCustom1, "RecapCustom1");
                OpenPATrustXmlAndAssignXDocumentValues(xmlDocument, RecapCustom2, "RecapCustom2");

                InOpenFileMode = false;
            }
            else
            {
                // For a new module, one blank input row is created, then PullAmdTreatData is set
                // to true, which copies that row into RecapCustom2 and pulls the shared rows.
                // ShowGrid is then forced off whatever the pull decided. RecapCustom2 is dropped,
                // so turning pull off later builds a fresh Annual row instead of restoring the
                // blank one.
                InOpenFileMode = false;

                InitRecapMaterials();
                PullAmdTreatData = true;
                ShowGrid = false;

                RecapCustom2 = null;
            }
            
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            AllPayoutSchedule = GetPayoutSchedule();

            // Attached only after the rows exist, so collection changes made during construction
            // do not call UpdateRecapitalizationValues through this handler.
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;

            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);
        }

        double _clearAndGrubAreaData;
        public double ClearAndGrubAreaData
        {
            // The getter reads 0 whatever was stored by the setter.
            get
            {
                return 0;
            }
            set { ChangeAndNotify(ref _clearAndGrubAreaData, value, () => ClearAndGrubAreaData); }
        }

        #endregion
    }
}
