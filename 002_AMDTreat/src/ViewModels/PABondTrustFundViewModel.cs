/*
 * Holds the inputs, derived figures and recapitalization rows for a comparison of a conventional
 * bond with a fully funded trust, and exposes them to a WPF view. Input setters hand
 * CalcPropertiesStringArray to ChangeAndNotify. Most Calc getters recompute on every read through
 * PABondTrustFundCalculations, chaining the annual treatment cost and the recapitalization totals
 * into bond and trust figures, with and without insurance. The rows in RecapMaterials come either
 * from manual entry, seeded with default rows, or from other modules' rows received as SharedData
 * and merged by FillAllRecapData. PullAmdTreatData switches between these two sources and parks
 * the inactive list in RecapCustom1 or RecapCustom2, while collection and item handlers keep each
 * row's trust and bond totals and the grand total current. State is saved and restored as XML,
 * with InOpenFileMode set during a load so that setters leave the loaded rows alone.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Windows.Input;
using System.Collections.Specialized;
using System.Reflection;
using MahApps.Metro.Controls.Dialogs;
using MahApps.Metro.Controls;
using Microsoft.Win32;
using AMDTreat.Utilities;
using AMDTreat.Models;
using AMDTreat.Commands;
using System.Diagnostics;
using AMDTreat.Views;
using System.Data;
using ExcelDataReader;
using System.Text.RegularExpressions;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Acts as an IObserver of SharedData: OnNext collects each module's latest data in
    /// SharedDataCollection, which the company, project and site name getters, RecapMaterials_All
    /// and, through it, FillAllRecapData read from.
    /// </summary>
    public class PABondTrustFundViewModel : AMDTreat.Models.PropertyChangedBase, IObserver<SharedData>
    {

        /// <summary>
        /// Used as the title of the plain message dialogs and of ErrorMessageAsync, and passed to
        /// the file-open helper in OpenCurrentFile.
        /// </summary>
        private string _ModuleType;
        public string ModuleType
        {
            get => _ModuleType;
            set => ChangeAndNotify(ref _ModuleType, value);
        }
        /**
         * Main UI related fields and properties
         */
        private DateTime _dateSelected;
        /// <summary>
        /// Reads as the current date and time until a value has been set, because an unset DateTime
        /// field holds DateTime.MinValue; explicitly setting DateTime.MinValue also reads back as
        /// now.
        /// </summary>
        public DateTime DateSelected
        {
            get
            {
                if (_dateSelected == DateTime.MinValue) { return DateTime.Now; }
                else { return _dateSelected; }
            }
            set => ChangeAndNotify(ref _dateSelected, value, CalcPropertiesStringArray);
        }
        /// <summary>
        /// Plain auto-property without change notification; like every public property it is
        /// written as a name/value item by both save paths.
        /// </summary>
        public string UserNotes { get; set; }
        private string _companyName;
        /// <summary>
        /// While the backing field is null, the getter walks every SharedData entry, keeps the
        /// value from the last one and caches it, so shared data arriving later no longer changes
        /// the name. With no shared data it stays null and the lookup repeats on the next read. The
        /// key is indexed directly for each entry, without the ContainsKey check that
        /// UpdateRecapitalizationValues makes.
        /// </summary>
        public string CompanyName
        {

            get
            {
                if (_companyName != null)
                {
                    return _companyName;
                }
                else
                {
                    if (SharedDataCollection.Count > 0)
                    {
                        string tempCompanyName = null;
                        foreach (SharedData item in SharedDataCollection)
                        { tempCompanyName = (string)item.Data["CompanyName_SharedData"]; }
                        _companyName = tempCompanyName;
                    }
                    return _companyName;
                }
            }
            set => ChangeAndNotify(ref _companyName, value, CalcPropertiesStringArray);
        }
        private string _projectName;
        /// <summary>
        /// Same lazy lookup as CompanyName, using the ProjectName_SharedData key; an explicit
        /// non-null value, including one restored from a file, takes priority over the shared
        /// value.
        /// </summary>
        public string ProjectName
        {

            get
            {
                if (_projectName != null)
                {
                    return _projectName;
                }
                else
                {
                    if (SharedDataCollection.Count > 0)
                    {
                        string tempProjectName = null;
                        foreach (SharedData item in SharedDataCollection)
                        { tempProjectName = (string)item.Data["ProjectName_SharedData"]; }
                        _projectName = tempProjectName;
                    }
                    return _projectName;
                }
            }
            set => ChangeAndNotify(ref _projectName, value, CalcPropertiesStringArray);
        }
        private string _siteName;
        /// <summary>
        /// Same lazy lookup as CompanyName, using the SiteName_SharedData key and caching the last
        /// entry's value on first success.
        /// </summary>
        public string SiteName
        {

            get
            {
                if (_siteName != null)
                {
                    return _siteName;
                }
                else
                {
                    if (SharedDataCollection.Count > 0)
                    {
                        string tempSiteName = null;
                        foreach (SharedData item in SharedDataCollection)
                        { tempSiteName = (string)item.Data["SiteName_SharedData"]; }
                        _siteName = tempSiteName;
                    }
                    return _siteName;
                }
            }
            set => ChangeAndNotify(ref _siteName, value, CalcPropertiesStringArray);
        }
        private double _inflationRate;
        /// <summary>
        /// Feeds most present-value figures below and, because RecapitalizationCostInflationRate
        /// reads it back, the pricing of every recapitalization row; CalcInflationRateMaximum and
        /// its tooltip publish an upper bound derived from RecBondRateOfReturn.
        /// </summary>
        public double InflationRate
        {
            get => _inflationRate;
            set => ChangeAndNotify(ref _inflationRate, value, CalcPropertiesStringArray);
        }
        private double _yrsBeforeTreatmentStart;
        public double YrsBeforeTreatmentStart
        {
            get => _yrsBeforeTreatmentStart;
            set => ChangeAndNotify(ref _yrsBeforeTreatmentStart, value, CalcPropertiesStringArray);
        }
        private double _trustFees;
        /// <summary>
        /// Enters only CalcEffectiveRateOfReturnOfTrust, together with both investment shares, so a
        /// change moves every trust figure and every row's TotalCost, but not the bond-side values.
        /// </summary>
        public double TrustFees
        {
            get => _trustFees;
            set => ChangeAndNotify(ref _trustFees, value, CalcPropertiesStringArray);
        }
        private decimal _bond;
        /// <summary>
        /// The existing bond amount that the three CalcBondAdjustment figures pair with their
        /// conventional-bond totals.
        /// </summary>
        public decimal Bond
        {
            get => _bond;
            set => ChangeAndNotify(ref _bond, value, CalcPropertiesStringArray);
        }
        private double _yearOfAnalysis;
        public double YearOfAnalysis
        {
            get => _yearOfAnalysis;
            set => ChangeAndNotify(ref _yearOfAnalysis, value, CalcPropertiesStringArray);
        }
        private double _investmentRatioStock;
        /// <summary>
        /// Stock share of the trust portfolio in percent; the bond share is derived as 100 minus
        /// this value, so only this ratio is stored. Example: 60 gives a bond share of 40.
        /// </summary>
        public double InvestmentRatioStock
        {
            get => _investmentRatioStock;
            set => ChangeAndNotify(ref _investmentRatioStock, value, CalcPropertiesStringArray);
        }
        /**
          * Calculated values
          */
        private decimal _calcPresentValueOfCapitalCostsForBond;
        /// <summary>
        /// Recomputed on every read from the bond-side grand total and the inflation rate. As with
        /// the other Calc properties below, the setter writes a backing field that the getter
        /// doesn't read, so the value shown is the fresh computation.
        /// </summary>
        public decimal CalcPresentValueOfCapitalCostsForBond
        {
            get => PABondTrustFundCalculations.CalcPresentValueOfCapitalCostsForBond(CalcGrandTotalBond, InflationRate);
            set => ChangeAndNotify(ref _calcPresentValueOfCapitalCostsForBond, value);
        }
        private double _calcInflationRateMaximum;
        /// <summary>
        /// Keeps the inflation ceiling 0.01 below the bond rate of return. Example: a bond rate of
        /// 3 gives a maximum of 2.99.
        /// </summary>
        public double CalcInflationRateMaximum
        {
            get => RecBondRateOfReturn - 0.01;
            set => ChangeAndNotify(ref _calcInflationRateMaximum, value);
        }

        private string _calcInflationRateToolTip;
        /// <summary>
        /// Text for the same bound with the minimum fixed at 0; it formats RecBondRateOfReturn -
        /// 0.01 itself rather than reading CalcInflationRateMaximum, so the two expressions have to
        /// change together.
        /// </summary>
        public string CalcInflationRateToolTip
        {
            get => String.Format("min = 0, max = {0}", RecBondRateOfReturn - 0.01);
            set => ChangeAndNotify(ref _calcInflationRateToolTip, value);
        }


        private decimal _calcPresentValueOfInsuranceForBond;
        /// <summary>
        /// Present value of insuring the bond, from the annual premium in CalcBondAnnualInsurance,
        /// the inflation rate, the remaining permit time and the bond rate. The premium is derived
        /// from the total with recapitalization, not from the total with insurance, so this chain
        /// does not refer back to itself.
        /// </summary>
        public decimal CalcPresentValueOfInsuranceForBond
        {
            get => PABondTrustFundCalculations.CalcPresentValueOfInsuranceForBond(CalcBondAnnualInsurance, InflationRate, RemainingTimeOnPermit, RecBondRateOfReturn);
            set => ChangeAndNotify(ref _calcPresentValueOfInsuranceForBond, value);
        }
        private double _calcInvestmentRatioBond;
        /// <summary>
        /// Bond share in percent; CalcInvestmentRatiosBond repeats the same formula.
        /// CalcEffectiveRateOfReturnOfTrust reads this one, while CalcInvestmentVolatilityIndex
        /// reads the other.
        /// </summary>
        public double CalcInvestmentRatioBond
        {
            get => 100.0 - InvestmentRatioStock;
            set => ChangeAndNotify(ref _calcInvestmentRatioBond, value);
        }
        private double _calcPresentValueOfInsuranceForTrust;
        /// <summary>
        /// Present value of insuring the trust, from the annual trust premium, the trust's
        /// effective rate, the inflation rate and the volatility index; the premium comes from the
        /// trust total with recapitalization, so there is no cycle.
        /// </summary>
        public double CalcPresentValueOfInsuranceForTrust
        {
            get => PABondTrustFundCalculations.CalcPresentValueOfInsuranceForTrust(CalcTrustAnnualInsurance, CalcEffectiveRateOfReturnOfTrust, InflationRate, CalcInvestmentVolatilityIndex);
            set => ChangeAndNotify(ref _calcPresentValueOfInsuranceForTrust, value);
        }
        private double _calcConventionalBondOnMOnly;
        /// <summary>
        /// First step of the bond chain: the annual treatment cost (selected rows named annual)
        /// with inflation, remaining permit time and the bond rate. The decimal cost is cast to
        /// double for this helper, and CalcConventionalBondTotalWithRecap casts the result back to
        /// decimal.
        /// </summary>
        public double CalcConventionalBondOnMOnly
        {
            get => PABondTrustFundCalculations.CalcConventionalBondOandMOnly((double)CalcAnnualTreatmentCost, InflationRate, RemainingTimeOnPermit, RecBondRateOfReturn);
            set => ChangeAndNotify(ref _calcConventionalBondOnMOnly, value);
        }
        private decimal _calcConventionalBondTotalWithRecap;
        /// <summary>
        /// Adds the recapitalization side by combining the O and M figure with CalcGrandTotalBond,
        /// the sum of each selected row's TotalBondCost, and the inflation rate.
        /// </summary>
        public decimal CalcConventionalBondTotalWithRecap
        {
            get => PABondTrustFundCalculations.CalcConventionalBondWithRecap((decimal)CalcConventionalBondOnMOnly, CalcGrandTotalBond, InflationRate);
            set => ChangeAndNotify(ref _calcConventionalBondTotalWithRecap, value);
        }
        private decimal _calcConventionalBondTotalWithRecapNInsurance;
        /// <summary>
        /// Last bond total: the figure with recapitalization combined with the present value of
        /// bond insurance, which is itself derived from that same with-recapitalization figure.
        /// </summary>
        public decimal CalcConventionalBondTotalWithRecapNInsurance
        {
            get => PABondTrustFundCalculations.CalcConventionalBondTotalWithRecapAndInsurance(CalcConventionalBondTotalWithRecap, (double)CalcPresentValueOfInsuranceForBond, InflationRate);
            set => ChangeAndNotify(ref _calcConventionalBondTotalWithRecapNInsurance, value);
        }
        private decimal _calcBondAdjustmentOnMOnly;
        /// <summary>
        /// Each adjustment pairs one conventional-bond total with the entered Bond amount through a
        /// PABondTrustFundCalculations helper; this one uses the O and M only total.
        /// </summary>
        public decimal CalcBondAdjustmentOnMOnly
        {
            get => PABondTrustFundCalculations.CalcBondAdjustmentOandMOnly((decimal)CalcConventionalBondOnMOnly, Bond);
            set => ChangeAndNotify(ref _calcBondAdjustmentOnMOnly, value);
        }
        private decimal _calcBondAdjustmentTotalWithRecap;
        /// <summary>
        /// Calls the same helper as the with-insurance adjustment below, so the two differ only in
        /// the conventional total passed in.
        /// </summary>
        public decimal CalcBondAdjustmentTotalWithRecap
        {
            get => PABondTrustFundCalculations.CalcBondAdjustmentTotalWithRecapAndInsurance(CalcConventionalBondTotalWithRecap, Bond);
            set => ChangeAndNotify(ref _calcBondAdjustmentTotalWithRecap, value);
        }
        private decimal _calcBondAdjustmentTotalWithRecapNInsurance;
        public decimal CalcBondAdjustmentTotalWithRecapNInsurance
        {
            get => PABondTrustFundCalculations.CalcBondAdjustmentTotalWithRecapAndInsurance(CalcConventionalBondTotalWithRecapNInsurance, Bond);
            set => ChangeAndNotify(ref _calcBondAdjustmentTotalWithRecapNInsurance, value);
        }
        private double _calcBondInYear;
        /// <summary>
        /// One past the remaining permit time. Example: 10 years remaining gives 11, and
        /// CalcBondInYearText then reads "$ in year 11".
        /// </summary>
        public double CalcBondInYear
        {
            get => RemainingTimeOnPermit + 1;
            set => ChangeAndNotify(ref _calcBondInYear, value);
        }
        private string _calcBondInYearText;
        public string CalcBondInYearText
        {
            get => String.Format("$ in year {0}", CalcBondInYear);
            set => ChangeAndNotify(ref _calcBondInYearText, value);
        }
        private decimal _calcFullyTrustedFundOnMOnly;
        /// <summary>
        /// First step of the trust chain: annual treatment cost, the trust's effective rate,
        /// inflation and the volatility index, with the double inputs converted to decimal for this
        /// helper, whereas the bond chain starts in double.
        /// </summary>
        public decimal CalcFullyTrustedFundOnMOnly
        {
            get => PABondTrustFundCalculations.CalcFullyFundedTrustOandMOnly(CalcAnnualTreatmentCost, CalcEffectiveRateOfReturnOfTrust, (decimal)InflationRate, (decimal)CalcInvestmentVolatilityIndex);
            set => ChangeAndNotify(ref _calcFullyTrustedFundOnMOnly, value);
        }
        private decimal _calcFullyTrustedFundTotalWithRecap;
        /// <summary>
        /// Adds CalcGrandTotalTrust, the sum of TotalCost over the selected rows, to the trust O
        /// and M figure.
        /// </summary>
        public decimal CalcFullyTrustedFundTotalWithRecap
        {
            get => PABondTrustFundCalculations.CalcFullyFundedTrustWithRecap(CalcFullyTrustedFundOnMOnly, CalcGrandTotalTrust);
            set => ChangeAndNotify(ref _calcFullyTrustedFundTotalWithRecap, value);
        }
        private decimal _calcFullyTrustedFundTotalWithRecapNInsurance;
        /// <summary>
        /// Last trust total: the figure with recapitalization plus the present value of trust
        /// insurance, converted from double to decimal.
        /// </summary>
        public decimal CalcFullyTrustedFundTotalWithRecapNInsurance
        {
            get => PABondTrustFundCalculations.CalcFullyFundedTrustTotalWithRecapAndInsurance(CalcFullyTrustedFundTotalWithRecap, (decimal)CalcPresentValueOfInsuranceForTrust);
            set => ChangeAndNotify(ref _calcFullyTrustedFundTotalWithRecapNInsurance, value);
        }

        private double _recBondRateOfReturn;
        /// <summary>
        /// Bond-side rate: it prices each row's TotalBondCost in CalcRecapitalizationCostForBond,
        /// enters the bond O and M and bond insurance figures, and sets the inflation ceiling.
        /// </summary>
        public double RecBondRateOfReturn
        {
            get => _recBondRateOfReturn;
            set => ChangeAndNotify(ref _recBondRateOfReturn, value, CalcPropertiesStringArray);
        }
        private double _remainingTimeOnPermit;
        /// <summary>
        /// Time span for the bond O and M and bond insurance figures and, plus one, the year
        /// reported by CalcBondInYear.
        /// </summary>
        public double RemainingTimeOnPermit
        {
            get => _remainingTimeOnPermit;
            set => ChangeAndNotify(ref _remainingTimeOnPermit, value, CalcPropertiesStringArray);
        }
        private double _liabilityInsuranceFactor;
        /// <summary>
        /// Factor passed with each with-recapitalization total to the bond and trust annual
        /// insurance calculations.
        /// </summary>
        public double LiabilityInsuranceFactor
        {
            get => _liabilityInsuranceFactor;
            set => ChangeAndNotify(ref _liabilityInsuranceFactor, value, CalcPropertiesStringArray);
        }
        private bool _pullAmdTreatData;
        /// <summary>
        /// Switches the row source between shared module data (true) and the manual rows (false),
        /// parking the list being left so that it can come back later.
        /// </summary>
        public bool PullAmdTreatData
        {
            get => _pullAmdTreatData;
            set
            {
                // Shows a wait cursor for the whole switch; the finally block restores it even if
                // loading throws.
                Mouse.OverrideCursor = Cursors.Wait;
                try
                {
                    // While a file loads, only the flag is stored, so the rows read from the file
                    // are not replaced by pulled or default rows.
                    if (InOpenFileMode)
                    {
                        ChangeAndNotify(ref _pullAmdTreatData, value, CalcPropertiesStringArray);
                        return;
                    }
                    ChangeAndNotify(ref _pullAmdTreatData, value, CalcPropertiesStringArray);

                    // Turning the pull on first parks the manual rows in RecapCustom2, which
                    // LoadInitialRecap restores when the pull is turned off again.
                    if (value)
                    {
                        SaveToCustom2();
                        IsEnable = true;
                        FillAllRecapData();
                        // The grid is hidden when the shared data produced no rows at all.
                        if (RecapMaterials.Count == 0) { ShowGrid = false; }
                        else { ShowGrid = true; }
                    }
                    else
                    {
                        // Turning the pull off parks the pulled rows in RecapCustom1 and rebuilds
                        // the manual list from RecapCustom2 or the default rows.
                        SaveToCustom1();
                        ShowGrid = true;
                        IsEnable = true;
                        LoadInitialRecap();
                    }
                    // Refreshes RecapMaterials_All from the latest shared data once either path
                    // has finished.
                    UpdateRecapitalizationValues();
                    UpdateRecapMaterialCostDefault();
                    UpdateRecapMaterialCostTotal();
                }
                finally { Mouse.OverrideCursor = null; }
                return;
            }
        }

        // Save the current recap materials into custom2
        // This will replace the contents
        private void SaveToCustom2()
        {
            // The new collection holds the same RecapMaterial objects, not copies, so later edits
            // to a row show in both lists. A fresh collection is needed so that clearing
            // RecapMaterials afterwards leaves the parked rows intact.
            RecapCustom2 = new ObservableCollection<RecapMaterial>();
            foreach (var item in RecapMaterials)
            {
                RecapCustom2.Add(item);
            }
        }
        // Save the current recap materials into custom1
        // This will replace the contents
        private void SaveToCustom1()
        {
            // Same as SaveToCustom2 for the pulled rows: a new collection referencing the current
            // row objects.
            RecapCustom1 = new ObservableCollection<RecapMaterial>();
            foreach (var item in RecapMaterials)
            {
                RecapCustom1.Add(item);
            }
        }
        // Load the current recap into RecapMaterials
        // This will replace the contents
        private void LoadCurrentRecap(ObservableCollection<RecapMaterial> recapSaved)
        {
            // Swap contents with array
            RecapMaterials.Clear();
            // Rows without a Name are dropped. Each Add passes through
            // RecapMaterialsItemCollectionChanged, which hooks the row, while the stored TotalCost
            // values are kept and only summed at the end. recapSaved must not be RecapMaterials
            // itself, because the Clear above would empty the source first.
            foreach (var item in recapSaved)
            {
                if (item.Name != null && item.Name != "")
                {
                    RecapMaterials.Add(item);
                }
            }
            // Recompute all values
            UpdateRecapitalizationValues();
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            // CalcRecapMaterialsTotalCost also pushes the trust grand total and the annual
            // treatment cost as side effects.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }


        private bool _showGrid;
        public bool ShowGrid
        {
            get => _showGrid;
            set => ChangeAndNotify(ref _showGrid, value, CalcPropertiesStringArray);
        }
        private bool _isEnable;
        public bool IsEnable
        {
            get => _isEnable;
            set => ChangeAndNotify(ref _isEnable, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid1;
        /// <summary>
        /// Visibility flags for the six row pages; the RecapMaterials1 to RecapMaterials6 getters
        /// set them, so they change only when the view reads those lists.
        /// </summary>
        public bool RecapMaterialGrid1
        {
            get => _recapMaterialGrid1;
            set => ChangeAndNotify(ref _recapMaterialGrid1, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid2;
        public bool RecapMaterialGrid2
        {
            get => _recapMaterialGrid2;
            set => ChangeAndNotify(ref _recapMaterialGrid2, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid3;
        public bool RecapMaterialGrid3
        {
            get => _recapMaterialGrid3;
            set => ChangeAndNotify(ref _recapMaterialGrid3, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid4;
        public bool RecapMaterialGrid4
        {
            get => _recapMaterialGrid4;
            set => ChangeAndNotify(ref _recapMaterialGrid4, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid5;
        public bool RecapMaterialGrid5
        {
            get => _recapMaterialGrid5;
            set => ChangeAndNotify(ref _recapMaterialGrid5, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid6;
        public bool RecapMaterialGrid6
        {
            get => _recapMaterialGrid6;
            set => ChangeAndNotify(ref _recapMaterialGrid6, value, CalcPropertiesStringArray);
        }

        /**
         * Main UI: Recapitalization Related Fields and Values
         */
        public decimal CalcAnnualCost
        {
            // Annual cost from the selected rows whose NameFixed is "Annual", set by
            // FillAllRecapData and on every row change; a value of 0 makes both annual
            // recapitalization figures read 0.
            get => _calcAnnualCost;
            set => ChangeAndNotify(ref _calcAnnualCost, value);
        }

        public decimal CapitalCostData
        {
            get => 0;
            set => ChangeAndNotify(ref _capitalCostData, value);
        }
        public decimal AnnualCostData
        {
            get => 0;
            set => ChangeAndNotify(ref _annualCostData, value);
        }



        private decimal _calcAnnualCost;
        private decimal _capitalCostData;
        private decimal _annualCostData;


        /**
         * Recapitalization Cost: Other fields
         */
        //Recapitalization Cost Calculation Period
        private double _recapitalizationCostCalculationPeriod;
        /// <summary>
        /// Period used to price every row. Setting it also calls SyncWithMainUi, which rebuilds the
        /// rows; during a file load SyncWithMainUi returns at once.
        /// </summary>
        public double RecapitalizationCostCalculationPeriod
        {
            get => _recapitalizationCostCalculationPeriod;
            set
            {
                ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, CalcPropertiesStringArray);
                SyncWithMainUi();
            }
        }
        private List<ObservableCollection<RecapMaterial>> _recapMaterials_All;
        /// <summary>
        /// One row list per module, as FillAllRecapData walks it, read from the last SharedData
        /// entry on every get; the cached field is returned only while no shared data exists. The
        /// key is indexed for each entry without the ContainsKey check that
        /// UpdateRecapitalizationValues makes.
        /// </summary>
        public List<ObservableCollection<RecapMaterial>> RecapMaterials_All
        {
            get
            {
                if (SharedDataCollection.Count > 0)
                {
                    List<ObservableCollection<RecapMaterial>> tempRecapMaterials = new List<ObservableCollection<RecapMaterial>>();
                    foreach (SharedData item in SharedDataCollection)
                    {
                        tempRecapMaterials = (List<ObservableCollection<RecapMaterial>>)item.Data["RecapMaterials_SharedData"];
                    }
                    _recapMaterials_All = tempRecapMaterials;
                }
                return _recapMaterials_All;
            }
            set => ChangeAndNotify(ref _recapMaterials_All, value);
        }
        private double _calcRecapitalizationCostCalculationPeriod;
        /// <summary>
        /// Read-only mirror of the calculation period for display.
        /// </summary>
        public double CalcRecapitalizationCostCalculationPeriod
        {
            get => RecapitalizationCostCalculationPeriod;
            set => ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value);
        }
        // Recapitalization Cost Inflation Rate
        private double _recapitalizationCostInflationRate;
        /// <summary>
        /// Reads back InflationRate rather than the value assigned; assigning stores a separate
        /// field and triggers SyncWithMainUi, so this rate can only really be changed through
        /// InflationRate.
        /// </summary>
        public double RecapitalizationCostInflationRate
        {
            get => InflationRate;
            set
            {
                ChangeAndNotify(ref _recapitalizationCostInflationRate, value, CalcPropertiesStringArray);
                SyncWithMainUi();
            }
        }
        private double _calcRecapitalizationCostInflationRate;
        public double CalcRecapitalizationCostInflationRate
        {
            get => RecapitalizationCostInflationRate;
            set => ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value);
        }

        // Calcs in Recapitalization Cost
        private double _calcYearsBeforeTreatmentStarts;
        public double CalcYearsBeforeTreatmentStarts
        {
            get => 0;
            set => ChangeAndNotify(ref _calcYearsBeforeTreatmentStarts, value);
        }

        private double _calcInvestmentRatiosBond;
        public double CalcInvestmentRatiosBond
        {
            get => 100.0 - InvestmentRatioStock;
            set => ChangeAndNotify(ref _calcInvestmentRatiosBond, value, CalcPropertiesStringArray);
        }

        private double _calcInvestmentRatiosStock;
        public double CalcInvestmentRatiosStock
        {
            get => InvestmentRatioStock;
            set => ChangeAndNotify(ref _calcInvestmentRatiosStock, value, CalcPropertiesStringArray);
        }

        private double _calcRecBondRateOfReturn;
        public double CalcRecBondRateOfReturn
        {
            get => RecBondRateOfReturn;
            set => ChangeAndNotify(ref _calcRecBondRateOfReturn, value);
        }
        private double _calcEffectiveRateOfReturnOfTrust;
        /// <summary>
        /// Net rate of the trust, from the stock share, the bond share and TrustFees. It prices
        /// each row's TotalCost, enters the trust O and M and insurance figures, and is what
        /// RecapitalizationCostNetRateOfReturn reads back.
        /// </summary>
        public double CalcEffectiveRateOfReturnOfTrust
        {
            get => PABondTrustFundCalculations.CalcEffectiveRateOfReturnOfTrust(InvestmentRatioStock, CalcInvestmentRatioBond, TrustFees);
            set => ChangeAndNotify(ref _calcEffectiveRateOfReturnOfTrust, value, CalcPropertiesStringArray);
        }
        private double _calcEffectiveRateOfReturnOfBond;
        public double CalcEffectiveRateOfReturnOfBond
        {
            get => RecapitalizationCostNetRateOfReturnBond;
            set => ChangeAndNotify(ref _calcEffectiveRateOfReturnOfBond, value, CalcPropertiesStringArray);
        }
        private double _calcInvestmentVolatilityIndex;
        /// <summary>
        /// Index derived from the stock and bond shares that the trust O and M and trust insurance
        /// figures take as an extra input.
        /// </summary>
        public double CalcInvestmentVolatilityIndex
        {
            get => PABondTrustFundCalculations.CalcInvestmentVolatilityIndex(InvestmentRatioStock, CalcInvestmentRatiosBond);
            set => ChangeAndNotify(ref _calcInvestmentVolatilityIndex, value);
        }
        private double _calcTrustAnnualInsurance;
        /// <summary>
        /// Annual trust premium from the trust total with recapitalization and
        /// LiabilityInsuranceFactor; it feeds CalcPresentValueOfInsuranceForTrust.
        /// </summary>
        public double CalcTrustAnnualInsurance
        {
            get => PABondTrustFundCalculations.CalcTrustAnnualInsurance((double)CalcFullyTrustedFundTotalWithRecap, LiabilityInsuranceFactor);
            set => ChangeAndNotify(ref _calcTrustAnnualInsurance, value);
        }
        private double _calcBondAnnualInsurance;
        /// <summary>
        /// Annual bond premium from the conventional-bond total with recapitalization and
        /// LiabilityInsuranceFactor; it feeds CalcPresentValueOfInsuranceForBond.
        /// </summary>
        public double CalcBondAnnualInsurance
        {
            get => PABondTrustFundCalculations.CalcBondAnnualInsurance((double)CalcConventionalBondTotalWithRecap, LiabilityInsuranceFactor);
            set => ChangeAndNotify(ref _calcBondAnnualInsurance, value);
        }
        //Recapitalization Cost Net Rate of Return
        private double _recapitalizationCostNetRateOfReturn;
        /// <summary>
        /// Reads back the trust's effective rate; as with the inflation-rate property, assigning
        /// stores a separate field and triggers SyncWithMainUi.
        /// </summary>
        public double RecapitalizationCostNetRateOfReturn
        {
            get => CalcEffectiveRateOfReturnOfTrust;
            set
            {
                ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, CalcPropertiesStringArray);
                SyncWithMainUi();
            }
        }
        private double _recapitalizationCostNetRateOfReturnBond;
        /// <summary>
        /// Reads back RecBondRateOfReturn; CalcEffectiveRateOfReturnOfBond in turn mirrors this
        /// value.
        /// </summary>
        public double RecapitalizationCostNetRateOfReturnBond
        {
            get => RecBondRateOfReturn;
            set => ChangeAndNotify(ref _recapitalizationCostNetRateOfReturnBond, value, CalcPropertiesStringArray);
        }
        private double _calcRecapitalizationCostNetRateOfReturn;
        public double CalcRecapitalizationCostNetRateOfReturn
        {
            get => RecapitalizationCostNetRateOfReturn;
            set => ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value);
        }
        private decimal _calcRapitalizationCostAnnual;
        /// <summary>
        /// Prices the annual cost as a row with life cycle 1 and full replacement at the trust's
        /// net rate, then adds one year's cost on top. Example: an annual cost of 1000 gives the
        /// helper's result for (period, rate, inflation, 1, 1000, 100, 0) plus 1000.
        /// </summary>
        public decimal CalcRecapitalizationCostAnnual
        {
            get
            {
                // This gets rid of the total when we don't have any recap material to calculate
                if (CalcAnnualCost > 0)
                {
                    return PABondTrustFundCalculations.CalcRecapitalizationCost(
                        RecapitalizationCostCalculationPeriod,
                        RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate,
                        1,
                        CalcAnnualCost,
                        100.0,
                        0
                    ) + CalcAnnualCost;
                }
                else
                {
                    return 0;
                }
            }
            set => ChangeAndNotify(ref _calcRapitalizationCostAnnual, value);
        }
        /// <summary>
        /// Same computation and rate as CalcRecapitalizationCostAnnual; its setter writes the same
        /// backing field.
        /// </summary>
        public decimal CalcRecapitalizationCostTrustAnnual
        {
            get
            {
                // This gets rid of the total when we don't have any recap material to calculate
                if (CalcAnnualCost > 0)
                {
                    return PABondTrustFundCalculations.CalcRecapitalizationCost(
                        RecapitalizationCostCalculationPeriod,
                        RecapitalizationCostNetRateOfReturn,
                        RecapitalizationCostInflationRate,
                        1,
                        CalcAnnualCost,
                        100.0,
                        0
                    ) + CalcAnnualCost;
                }
                else
                {
                    return 0;
                }
            }
            set => ChangeAndNotify(ref _calcRapitalizationCostAnnual, value);
        }
        /// <summary>
        /// Prices one row over the calculation period at the trust's effective rate. A life cycle
        /// or cost of zero or less returns 0 without calling the helper, which keeps empty rows out
        /// of the totals. The last helper argument is 0 in every call in this class.
        /// </summary>
        private decimal CalcRecapitalizationCostForTrust(double lifeCycle, decimal defaultCost, double percentageReplacement)
        {
            if (lifeCycle > 0 && defaultCost > 0)
            {
                return PABondTrustFundCalculations.CalcRecapitalizationCost(
                        RecapitalizationCostCalculationPeriod,
                        CalcEffectiveRateOfReturnOfTrust,
                        RecapitalizationCostInflationRate,
                        lifeCycle,
                        defaultCost,
                        percentageReplacement,
                        0
                        );
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Identical to CalcRecapitalizationCostForTrust except that RecBondRateOfReturn is the
        /// rate, which is why each row carries both a TotalCost and a TotalBondCost.
        /// </summary>
        private decimal CalcRecapitalizationCostForBond(double lifeCycle, decimal defaultCost, double percentageReplacement)
        {
            if (lifeCycle > 0 && defaultCost > 0)
            {
                return PABondTrustFundCalculations.CalcRecapitalizationCost(
                        RecapitalizationCostCalculationPeriod,
                        RecBondRateOfReturn,
                        RecapitalizationCostInflationRate,
                        lifeCycle,
                        defaultCost,
                        percentageReplacement,
                        0
                        );
            }
            else
            {
                return 0;
            }
        }
        private decimal _calcRecapitalizationCostTotal;
        /// <summary>
        /// Stored, not computed: it holds whatever CalcRecapMaterialsTotalCost last returned, so
        /// each path that changes rows assigns it after the change.
        /// </summary>
        public decimal CalcRecapitalizationCostTotal
        {
            get => _calcRecapitalizationCostTotal;
            set => ChangeAndNotify(ref _calcRecapitalizationCostTotal, value);
        }
        /// <summary>
        /// Sums TotalCost over selected rows that have a Name or a NameFixed. Example: selected
        /// rows with TotalCost 100 and 250 plus an unselected row with 400 return 350. A null list
        /// returns 0.
        /// </summary>
        public decimal CalcRecapMaterialsTotalCost()
        {
            // Any exception during the walk is swallowed and the method returns 0, which the
            // callers then store in CalcRecapitalizationCostTotal.
            try
            {
                List<decimal> totalRecapMaterialCostList = new List<decimal>();
                if (RecapMaterials == null)
                {
                    return 0;
                }
                foreach (var materialItem in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(materialItem.Name) || materialItem.NameFixed != null)
                    {
                        if (materialItem.IsSelected)
                        {
                            totalRecapMaterialCostList.Add(materialItem.TotalCost);
                        }
                    }
                }
                // The same sum is pushed into RecapCostData and CalcGrandTotalTrust so that their
                // change notifications fire; CalcGrandTotalTrust's getter recomputes this sum
                // itself.
                RecapCostData = totalRecapMaterialCostList.Sum();
                CalcGrandTotalTrust = totalRecapMaterialCostList.Sum();



                // Second pass: annual rows are matched on Name ignoring case, and their custom or
                // default material cost, not their TotalCost, is summed. Example: a selected
                // "Annual" row with UseCustomCost on and a custom cost of 1200 adds 1200.
                List<decimal> totalAnnualMaterialCostList = new List<decimal>();
                foreach (var materialItem in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(materialItem.Name) || materialItem.NameFixed != null)
                    {
                        if (materialItem.IsSelected)
                        {
                            if (materialItem.Name.ToLower() == "annual")
                            {
                                if (materialItem.UseCustomCost)
                                {
                                    totalAnnualMaterialCostList.Add(materialItem.MaterialCostCustom);
                                }
                                else
                                {
                                    totalAnnualMaterialCostList.Add(materialItem.MaterialCostDefault);
                                }
                            }
                        }
                    }
                }
                // The setter passes CalcPropertiesStringArray; the getter redoes the same annual
                // sum rather than returning this value.
                CalcAnnualTreatmentCost = totalAnnualMaterialCostList.Sum();

                return totalRecapMaterialCostList.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Matches annual rows by NameFixed equal to "Annual", case-sensitive, without looking at
        /// Name, unlike CalcAnnualTreatmentCost, which compares Name ignoring case. The default
        /// Annual row and the merged row from FillAllRecapData carry "Annual" in both fields, so in
        /// those cases the two sums agree.
        /// </summary>
        public decimal CalcRecapMaterialsTotalForAnnualDefaults()
        {
            //Calculate annual RecapMaterial cost
            List<decimal> totalRecapMaterialCostList = new List<decimal>();
            if (RecapMaterials == null)
            {
                return 0;
            }
            foreach (var materialItem in RecapMaterials)
            {
                if ((bool)materialItem.IsSelected)
                {
                    if (materialItem.NameFixed == "Annual")
                    {
                        if (materialItem.UseCustomCost)
                        {
                            totalRecapMaterialCostList.Add((decimal)materialItem.MaterialCostCustom);
                        }
                        else
                        {
                            totalRecapMaterialCostList.Add((decimal)materialItem.MaterialCostDefault);
                        }
                    }
                }
            }
            return totalRecapMaterialCostList.Sum();
        }
        private decimal _calcGrandTotalBond;
        //Calc Grand Total for Bond
        public decimal CalcGrandTotalBond
        {
            // Bond-side counterpart of CalcGrandTotalTrust: the sum of TotalBondCost over selected
            // rows that have a Name or NameFixed, recomputed on each read and feeding the
            // conventional-bond total with recapitalization.
            get
            {
                List<decimal> totalRecapMaterialCostList = new List<decimal>();
                if (RecapMaterials == null)
                {
                    return 0;
                }
                foreach (var materialItem in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(materialItem.Name) || materialItem.NameFixed != null)
                    {
                        if (materialItem.IsSelected)
                        {
                            totalRecapMaterialCostList.Add(materialItem.TotalBondCost);
                        }
                    }
                }
                return totalRecapMaterialCostList.Sum();
            }
            set => ChangeAndNotify(ref _calcGrandTotalBond, value, CalcPropertiesStringArray);
        }
        //Annual Changes
        private decimal _calcAnnualTreatmentCost;
        public decimal CalcAnnualTreatmentCost
        {
            // Recomputes on every read the same annual sum as the second pass of
            // CalcRecapMaterialsTotalCost; this is the cost the bond and trust O and M figures
            // start from.
            get
            {
                List<decimal> totalRecapMaterialCostList = new List<decimal>();
                if (RecapMaterials == null)
                {
                    return 0;
                }

                foreach (var materialItem in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(materialItem.Name) || materialItem.NameFixed != null)
                    {
                        if (materialItem.IsSelected)
                        {
                            if (materialItem.Name.ToLower() == "annual")
                            {
                                if (materialItem.UseCustomCost)
                                {
                                    totalRecapMaterialCostList.Add(materialItem.MaterialCostCustom);
                                }
                                else
                                {
                                    totalRecapMaterialCostList.Add(materialItem.MaterialCostDefault);
                                }
                            }
                        }
                    }
                }
                return totalRecapMaterialCostList.Sum();
            }
            set => ChangeAndNotify(ref _calcAnnualTreatmentCost, value, CalcPropertiesStringArray);
        }
        private decimal _annualTreatmentCost;
        public decimal AnnualTreatmentCost
        {
            get => _annualTreatmentCost;
            set => ChangeAndNotify(ref _annualTreatmentCost, value, CalcPropertiesStringArray);
        }

        private decimal _calcGrandTotalTrust;
        //Calc Grand Total for Fully Trust
        public decimal CalcGrandTotalTrust
        {
            // Sum of TotalCost over selected rows that have a Name or NameFixed, recomputed on
            // each read; it feeds CalcFullyTrustedFundTotalWithRecap.
            get
            {
                List<decimal> totalRecapMaterialCostList = new List<decimal>();
                if (RecapMaterials == null)
                {
                    return 0;
                }
                foreach (var materialItem in RecapMaterials)
                {
                    if (!string.IsNullOrEmpty(materialItem.Name) || materialItem.NameFixed != null)
                    {
                        if (materialItem.IsSelected)
                        {
                            totalRecapMaterialCostList.Add(materialItem.TotalCost);
                        }
                    }
                }
                return totalRecapMaterialCostList.Sum();
            }
            set => ChangeAndNotify(ref _calcGrandTotalTrust, value, CalcPropertiesStringArray);
        }



        private decimal _recapCostData;
        public decimal RecapCostData
        {
            get => 0;
            set => ChangeAndNotify(ref _recapCostData, value);
        }


        private ObservableCollection<RecapMaterial> _RecapMaterials;
        /// <summary>
        /// The live row list behind the grid. Each place in this class that creates a new
        /// collection attaches RecapMaterialsItemCollectionChanged before adding rows, so the rows
        /// are hooked and repriced when edited.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get => _RecapMaterials;
            set => ChangeAndNotify(ref _RecapMaterials, value, CalcPropertiesStringArray);
        }

        /// <summary>
        /// Parking lists: RecapCustom1 receives the pulled rows when the pull is turned off, and
        /// RecapCustom2 the manual rows when it is turned on or at a sync. Both are written to
        /// project files by AddPABondElementWithRecap and read back in the constructor.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapCustom1 { get; set; }
        public ObservableCollection<RecapMaterial> RecapCustom2 { get; set; }


        private List<RecapMaterial> _recapMaterials1;
        /// <summary>
        /// Splits RecapMaterials into six pages for separate grids: the first 15 rows here, then up
        /// to 20 rows each in the next five lists, covering indexes 0–14, 15–34, 35–54, 55–74,
        /// 75–94 and 95–114. This getter also sets the visibility flags. Example: 40 rows show
        /// grids 1 to 3, holding 15, 20 and 5 rows.
        /// </summary>
        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;
                RecapMaterialGrid4 = false;
                RecapMaterialGrid5 = false;
                RecapMaterialGrid6 = false;
                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;
                    var gridStop1 = 15;
                    _recapMaterials1 = RecapMaterials.ToList().Take(gridStop1).ToList();
                    if (RecapMaterials.Count > 15)
                    {
                        RecapMaterialGrid2 = true;
                    }
                    if (RecapMaterials.Count > 35)
                    {
                        RecapMaterialGrid3 = true;
                    }
                    if (RecapMaterials.Count > 55)
                    {
                        RecapMaterialGrid4 = true;
                    }
                    if (RecapMaterials.Count > 75)
                    {
                        RecapMaterialGrid5 = true;
                    }
                    if (RecapMaterials.Count > 95)
                    {
                        RecapMaterialGrid6 = true;
                    }
                }
                // With no rows, the list from the previous non-empty read is returned, or null
                // before any.
                return _recapMaterials1;
            }
        }
        private List<RecapMaterial> _recapMaterials2;
        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                // Take receives a count, not an end index, so each later page takes at most 20
                // rows from its start. When the row count is at or below the start index, the page
                // built on an earlier read is returned.
                var gridStart2 = 15;
                var gridStop2 = 20;
                if (RecapMaterials.Count > 15)
                {
                    RecapMaterialGrid2 = true;
                    _recapMaterials2 = RecapMaterials.ToList().Skip(gridStart2).Take(gridStop2).ToList();
                }

                
                return _recapMaterials2;
            }
        }
        private List<RecapMaterial> _recapMaterials3;
        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                var gridStart3 = 35;
                var gridStop3 = 20;
                if (RecapMaterials.Count > 35)
                {
                    RecapMaterialGrid3 = true;
                    _recapMaterials3 = RecapMaterials.ToList().Skip(gridStart3).Take(gridStop3).ToList();
                }
                
                return _recapMaterials3;
            }
        }
        private List<RecapMaterial> _recapMaterials4;
        public List<RecapMaterial> RecapMaterials4
        {
            get
            {
                var gridStart4 = 55;
                var gridStop4 = 20;
                if (RecapMaterials.Count > 55)
                {
                    RecapMaterialGrid4 = true;
                    _recapMaterials4 = RecapMaterials.ToList().Skip(gridStart4).Take(gridStop4).ToList();
                }
                
                return _recapMaterials4;
            }
        }
        private List<RecapMaterial> _recapMaterials5;
        public List<RecapMaterial> RecapMaterials5
        {
            get
            {
                var gridStart5 = 75;
                var gridStop5 = 20;
                if (RecapMaterials.Count > 75)
                {
                    RecapMaterialGrid5 = true;
                    _recapMaterials5 = RecapMaterials.ToList().Skip(gridStart5).Take(gridStop5).ToList();
                }
                
                return _recapMaterials5;
            }
        }
        private List<RecapMaterial> _recapMaterials6;
        /// <summary>
        /// Last page, starting at index 95; rows from index 115 on fall on none of the six pages.
        /// </summary>
        public List<RecapMaterial> RecapMaterials6
        {
            get
            {
                var gridStart6 = 95;
                var gridStop6 = 20;
                if (RecapMaterials.Count > 95)
                {
                    RecapMaterialGrid6 = true;
                    _recapMaterials6 = RecapMaterials.ToList().Skip(gridStart6).Take(gridStop6).ToList();
                }
                return _recapMaterials6;
            }
        }
        private ObservableCollection<RecapMaterial> _recapMaterials_Data;
        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get
            {
                return null;
            }
            set => ChangeAndNotify(ref _recapMaterials_Data, value);
        }

        // Update Recap Material Default Cost
        private double _calcUpdateRecapMaterialCostDefault;
        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                UpdateRecapMaterialCostDefault();
                return _calcUpdateRecapMaterialCostDefault;
            }
            set => ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value);
        }
        public void UpdateRecapMaterialCostDefault()
        {
        }
        private double _calcUpdateRecapMaterialCostTotal;
        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                UpdateRecapMaterialCostTotal();
                return _calcUpdateRecapMaterialCostTotal;
            }
            set => ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value);
        }
        public void UpdateRecapMaterialCostTotal()
        {
        }
        /// <summary>
        /// Starts a fresh list with one blank row, hooking the handler first so that the row is
        /// watched. It is skipped while a file loads so that the loaded rows stay.
        /// </summary>
        public void InitRecapMaterials()
        {
            if (InOpenFileMode)
            {
                return;
            }
            RecapMaterials = new ObservableCollection<RecapMaterial>();
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
            RecapMaterials.Add(new RecapMaterial());
        }
        // This will initialize the recap and recap custom tags with an annual material
        private void LoadInitialRecap()
        {
            // With a null RecapMaterials the method returns at once, and the finally block still
            // clears the wait cursor.
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                if (RecapMaterials == null) { return; }
                if (RecapMaterials != null) { RecapMaterials.Clear(); }
                // A saved manual list, kept when the pull was turned on or at a sync, takes
                // priority over the default rows.
                if (RecapCustom2 != null && RecapCustom2.Count > 0)
                {
                    LoadCurrentRecap(RecapCustom2);
                }
                else
                {
                    // InitAnnualRecapMaterials swaps in a new collection, so the Clear above
                    // matters only for the RecapCustom2 branch.
                    InitAnnualRecapMaterials();
                }
                // Computed after either branch, so the stored total and the annual treatment cost
                // match the rows now shown.
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
            finally { Mouse.OverrideCursor = null; }
        }
        // Initial Annual Recap Materials
        public void InitAnnualRecapMaterials()
        {
            // Builds the default manual rows: Annual and two items, all selected, with custom cost
            // on and all costs 0, so the totals stay 0 until costs are entered. IsNameEnabled and
            // IsDeleteEnabled are false on each.
            RecapMaterials = new ObservableCollection<RecapMaterial>();
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
            // NameFixed "Annual" is what the annual sums and the annual pricing branch of
            // RecapMaterialPropertyChanged key on.
            RecapMaterials.Add(
                new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Annual",
                    NameFixed = "Annual",
                    YearInstalled = 0,
                    LifeCycle = 1,
                    PercentReplacement = 100,
                    MaterialCostDefault = 0,
                    UseCustomCost = true,
                    MaterialCostCustom = 0,
                    TotalCost = 0
                });
            RecapMaterials.Add(
                new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Item 1",
                    NameFixed = "Item1",
                    YearInstalled = 2019,
                    LifeCycle = 1,
                    PercentReplacement = 100,
                    MaterialCostDefault = 0,
                    UseCustomCost = true,
                    MaterialCostCustom = 0,
                    TotalCost = 0
                });
            RecapMaterials.Add(
                new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Item 2",
                    NameFixed = "Item2",
                    YearInstalled = 2021,
                    LifeCycle = 1,
                    PercentReplacement = 100,
                    MaterialCostDefault = 0,
                    UseCustomCost = true,
                    MaterialCostCustom = 0,
                    TotalCost = 0
                });
            UpdateRecapitalizationValues();
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
        }
        /// <summary>
        /// Retrieve the recap materials (values and names) shared by the other modules
        /// </summary>
        public void FillAllRecapData()
        {
            // The wait cursor is set inside the try, so the finally clears it on the early returns
            // below as well.
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                if (RecapMaterials == null)
                {
                    return;
                }
                // Clearing raises a Reset without OldItems, so the item handler doesn't recompute
                // the total; it is zeroed here and rebuilt at the end.
                RecapMaterials.Clear();
                CalcAnnualCost = 0;
                CalcRecapitalizationCostTotal = 0;
                var annualFound = false;
                var recapMaterialNamePrevious = string.Empty;
                var recapMaterialName = string.Empty;
                var recapMaterialAreaType = string.Empty;
                // One merged Annual row gathers the annual rows of every module. It is added only
                // after the loop, so its fields can be accumulated without the per-row handler
                // repricing it along the way.
                var recapAnnualTmp = new RecapMaterial();
                // With no shared data and nothing cached, RecapMaterials_All is null and the list
                // stays empty.
                if (RecapMaterials_All == null)
                {
                    return;
                }
                foreach (var recapMaterialListOrig in RecapMaterials_All)
                {
                    // This accounts for recapMaterialListOrig being not null
                    //    but not having any recapMaterial
                    if (recapMaterialListOrig == null)
                    {
                        continue;
                    }
                    foreach (RecapMaterial recapMaterial in recapMaterialListOrig)
                    {
                        if (recapMaterial.Name != null && recapMaterial.Name != "")
                        {
                            // ShortName, the prefix kept in recapMaterialAreaType, is carried
                            // forward: a row whose ShortName starts with
                            // System.RuntimeMethodHandle takes the value from the last row that
                            // had a usable one. This assignment, like the NameFixed one below,
                            // changes the shared RecapMaterial object itself.
                            if (!recapMaterial.ShortName.StartsWith("System.RuntimeMethodHandle"))
                            {
                                recapMaterialAreaType = recapMaterial.ShortName;
                            }
                            else
                            {
                                recapMaterial.ShortName = recapMaterialAreaType;
                            }

                            //Not ideal, we should change the NameFixed to not have spaces, but just ohne because
                            // we may need to revert if we do end up changing it
                            if (string.IsNullOrEmpty(recapMaterial.NameFixed) && !string.IsNullOrEmpty(recapMaterial.Name)) { recapMaterial.NameFixed = Regex.Replace(recapMaterial.Name,@"\s",""); }
                            // Annual is matched ignoring case on NameFixed, including a NameFixed
                            // just derived from Name, where whitespace is stripped so that "Item
                            // 1" becomes "Item1". Every module's annual row is folded into
                            // recapAnnualTmp instead of becoming its own row.
                            if (recapMaterial.NameFixed != null && recapMaterial.NameFixed.ToLower().Equals("annual"))
                            {
                                // Annual found (adds to same one all the time)
                                recapAnnualTmp.IsSelected = recapMaterial.IsSelected;
                                // The flags, UseCustomCost and the custom cost are overwritten by
                                // each annual row, so the last module's values win.
                                recapAnnualTmp.IsNameEnabled = recapMaterial.IsNameEnabled;
                                recapAnnualTmp.IsDeleteEnabled = recapMaterial.IsDeleteEnabled;
                                recapAnnualTmp.Name = "Annual";
                                recapAnnualTmp.NameFixed = "Annual";
                                recapAnnualTmp.LifeCycle = 1;
                                recapAnnualTmp.PercentReplacement = 100;

                                // Default costs accumulate. Example: annual default costs of 1000
                                // and 500 from two modules give MaterialCostDefault 1500.
                                recapAnnualTmp.MaterialCostDefault += recapMaterial.MaterialCostDefault;
                                recapAnnualTmp.UseCustomCost = recapMaterial.UseCustomCost;
                                recapAnnualTmp.MaterialCostCustom = recapMaterial.MaterialCostCustom;
                                // Only selected annual rows add to the totals, each priced once at
                                // the trust rate into TotalCost and once at the bond rate into
                                // TotalBondCost.
                                if ((bool)recapMaterial.IsSelected)
                                {
                                    // With a custom cost, the custom cost is priced, as for
                                    // the other rows.
                                    if ((bool)recapMaterial.UseCustomCost)
                                    {
                                        // Calc Trust
                                        recapAnnualTmp.TotalCost +=
                                            CalcRecapitalizationCostForTrust(
                                                recapMaterial.LifeCycle,
                                                recapMaterial.MaterialCostCustom,
                                                recapMaterial.PercentReplacement
                                                ); // Always with Custom Cost

                                        // Calc Bond
                                        recapAnnualTmp.TotalBondCost +=
                                             CalcRecapitalizationCostForBond(
                                                 recapMaterial.LifeCycle,
                                                 recapMaterial.MaterialCostCustom,
                                                 recapMaterial.PercentReplacement
                                                 ); // Always with Custom Cost
                                    }
                                    else
                                    {
                                        // Calculate it into the total
                                        // using the default value in this case
                                        // Calc Trust
                                        recapAnnualTmp.TotalCost +=
                                            CalcRecapitalizationCostForTrust(
                                                recapMaterial.LifeCycle,
                                                recapMaterial.MaterialCostDefault,
                                                recapMaterial.PercentReplacement
                                                );


                                        // Calc Bond
                                         recapAnnualTmp.TotalBondCost +=
                                            CalcRecapitalizationCostForBond(
                                                recapMaterial.LifeCycle,
                                                recapMaterial.MaterialCostDefault,
                                                recapMaterial.PercentReplacement
                                                );

                                    }
                                }
                            }
                            else
                            {
                                // Other rows get the area prefix: display name ShortName-Name and
                                // key ShortName+NameFixed, so equal names from different areas
                                // stay apart. Example: ShortName "Pond" and Name "Pump" give
                                // "Pond-Pump" and "PondPump".
                                recapMaterialName = recapMaterial.ShortName + "-" + recapMaterial.Name;
                                recapMaterialNamePrevious = recapMaterial.ShortName + recapMaterial.NameFixed;
                                var fixedNameString = string.Empty;
                                // Looks for a numbered copy of the key already in the list, trying
                                // suffixes _10 down to _1 and stopping at the first hit, so the
                                // highest-numbered copy up to 10 is found.
                                for (int count = 10; count > 0; count--)
                                {
                                    fixedNameString = IsRecapItemPresent(RecapMaterials,
                                        recapMaterial.ShortName + recapMaterial.NameFixed + "_" +count.ToString());
                                    if (!string.IsNullOrEmpty(fixedNameString))
                                    {
                                        break;
                                    }
                                }
                                if (fixedNameString.Contains("_")){
                                    var fixedNameStringCount = Convert.ToInt32(fixedNameString.Split('_')[1].Trim());
                                    recapMaterialNamePrevious = recapMaterial.ShortName + recapMaterial.NameFixed + "_" + fixedNameStringCount++;
                                    recapMaterialName = recapMaterial.ShortName + "-" + recapMaterial.Name +  "-" + fixedNameStringCount++;
                                }
                                else if (!string.IsNullOrEmpty(IsRecapItemPresent(RecapMaterials, recapMaterial.ShortName + recapMaterial.NameFixed)))
                                {
                                    // A row whose unnumbered key is already present becomes the
                                    // first numbered copy. Example: a second "PondPump" gets the
                                    // key "PondPump_1" and the name "Pond-Pump-1".
                                    recapMaterialNamePrevious = recapMaterial.ShortName + recapMaterial.NameFixed + "_" + 1.ToString(); 
                                    recapMaterialName = recapMaterial.ShortName + "-" + recapMaterial.Name + "-" + 1.ToString();
                                }


                                    // Each row is added as a new object with both totals computed
                                    // here, because the handler hooks PropertyChanged only on Add
                                    // and so does not price values set in the initializer.
                                    // Unselected rows get totals of 0; selected rows are priced
                                    // from the custom or the default cost, as UseCustomCost says.
                                    RecapMaterials.Add(
                                        new RecapMaterial
                                        {
                                            IsSelected = recapMaterial.IsSelected,
                                            IsNameEnabled = recapMaterial.IsNameEnabled,
                                            IsDeleteEnabled = recapMaterial.IsDeleteEnabled,
                                            Name = recapMaterialName,
                                            NameFixed = recapMaterialNamePrevious,
                                            LifeCycle = recapMaterial.LifeCycle,
                                            PercentReplacement = recapMaterial.PercentReplacement,
                                            MaterialCostDefault = recapMaterial.MaterialCostDefault,
                                            UseCustomCost = recapMaterial.UseCustomCost,
                                            MaterialCostCustom = recapMaterial.MaterialCostCustom,
                                            TotalCost = (bool)recapMaterial.IsSelected ?
                                                ((bool)!recapMaterial.UseCustomCost ?
                                                    CalcRecapitalizationCostForTrust(
                                                        recapMaterial.LifeCycle,
                                                        recapMaterial.MaterialCostDefault,
                                                        recapMaterial.PercentReplacement
                                                        )
                                                    : CalcRecapitalizationCostForTrust(
                                                        recapMaterial.LifeCycle,
                                                        recapMaterial.MaterialCostCustom,
                                                        recapMaterial.PercentReplacement
                                                        )
                                                ) : 0,
                                            TotalBondCost = (bool)recapMaterial.IsSelected ?
                                                ((bool)!recapMaterial.UseCustomCost ?
                                                    CalcRecapitalizationCostForBond(
                                                        recapMaterial.LifeCycle,
                                                        recapMaterial.MaterialCostDefault,
                                                        recapMaterial.PercentReplacement
                                                        )
                                                    : CalcRecapitalizationCostForBond(
                                                        recapMaterial.LifeCycle,
                                                        recapMaterial.MaterialCostCustom,
                                                        recapMaterial.PercentReplacement
                                                        )
                                                ) : 0
                                        }
                                    );
                            }
                        }
                    }
                    // Names are reset for each module list. annualFound becomes true after any
                    // non-null module list, whether or not that list held an annual row, so the
                    // merged row is appended whenever at least one list was read.
                    recapMaterialName = string.Empty;
                    recapMaterialNamePrevious = string.Empty;
                    annualFound = true;
                }
                if (annualFound)
                {
                    // The merged annual row goes last; its Add runs the item handler, which hooks
                    // it and applies the Annual rules for LifeCycle and PercentReplacement.
                    RecapMaterials.Add(recapAnnualTmp);
                }
                // Both figures are recomputed from the finished list.
                CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
            finally { Mouse.OverrideCursor = null; }
        }


        /// <summary>
        /// Verify if the fixed name is already present
        /// </summary>
        /// <param name="recapMaterials"></param>
        /// <param name="nameFixed"></param>
        /// <returns></returns>
        private string IsRecapItemPresent(ObservableCollection<RecapMaterial> recapMaterials, string nameFixed)
        {
            // Linear scan by exact, case-sensitive NameFixed; it returns the match or an empty
            // string, so callers test the result with string.IsNullOrEmpty. FillAllRecapData runs
            // up to eleven of these scans for each pulled row.
            foreach (var recapMaterial in recapMaterials)
            {
                if (recapMaterial.NameFixed == nameFixed)
                {
                    return recapMaterial.NameFixed;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Keeps every row in RecapMaterials watched: new rows are hooked to
        /// RecapMaterialPropertyChanged, while removed rows are unhooked and the total recomputed.
        /// </summary>
        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial newRecapMaterial in e.NewItems)
                {
                    // We want to hook into the propertychanged event
                    newRecapMaterial.PropertyChanged += RecapMaterialPropertyChanged;
                    if (newRecapMaterial.NameFixed == "Annual" && newRecapMaterial.LifeCycle == 0)
                    {
                        // Force Annual to only be once a year
                        newRecapMaterial.LifeCycle = 1;
                    }
                    // An Annual row with PercentReplacement below 100 is raised to 100, just as
                    // RecapMaterialPropertyChanged does on every change.
                    if (newRecapMaterial.NameFixed == "Annual" && newRecapMaterial.PercentReplacement < 100)
                    {
                        newRecapMaterial.PercentReplacement = 100;
                    }
                }


            }
            // remove items from the selected
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    RecapMaterials.Remove(item);
                }
            }
            // This block runs whenever the event carries OldItems, which the Reset from Clear
            // doesn't; callers that clear the list recompute the total themselves.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial oldRecapMaterial in e.OldItems)
                {
                    //We want to unhook the propertychanged event
                    oldRecapMaterial.PropertyChanged -= RecapMaterialPropertyChanged;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
        }


        //This will update the individual costs and the total cost of the recap material
        //This will also update the recap UI (to update any new recap cost and totals)
        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reprices the changed row after any property change. Rows without a Name are ignored,
            // so a new grid row is priced only once it has a name.
            if (string.IsNullOrEmpty(((RecapMaterial)sender).Name))
            {
                return;
            }
            // Annual stays at full replacement whatever value was entered.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100;
            }
            // The default, pulled and merged rows always carry a NameFixed, so a named row without
            // one was added by the user and is made deletable.
            if (((RecapMaterial)sender).Name != null && ((RecapMaterial)sender).NameFixed == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = true;
            }


            // Update the fields
            decimal currentMaterialCost;
            // The effective cost is the custom cost when UseCustomCost is set, and the default
            // cost otherwise.
            if (((RecapMaterial)sender).UseCustomCost)
            {
                currentMaterialCost = ((RecapMaterial)sender).MaterialCostCustom;
            }
            else
            {
                currentMaterialCost = ((RecapMaterial)sender).MaterialCostDefault;
            }
            // Three cases follow. A selected Annual row (by Name or NameFixed) is priced at both
            // rates with its own cost added once more; a row with zero cost, zero life cycle or
            // not selected gets totals of 0; any other row gets the plain recapitalization cost.
            // Example: a selected Annual row with cost 1000 gets TotalCost =
            // CalcRecapitalizationCostForTrust(LifeCycle, 1000, 100) + 1000.
            CalcAnnualCost = CalcRecapMaterialsTotalForAnnualDefaults();
            // Treat default costs and annual rows differently
            if ((((RecapMaterial)sender).Name == "Annual" || ((RecapMaterial)sender).NameFixed == "Annual")
                && ((RecapMaterial)sender).IsSelected)
            {
                ((RecapMaterial)sender).TotalCost =
                    CalcRecapitalizationCostForTrust(
                        ((RecapMaterial)sender).LifeCycle,
                        currentMaterialCost,
                        ((RecapMaterial)sender).PercentReplacement
                        ) + currentMaterialCost;
                ((RecapMaterial)sender).TotalBondCost =
                    CalcRecapitalizationCostForBond(
                        ((RecapMaterial)sender).LifeCycle,
                        currentMaterialCost,
                        ((RecapMaterial)sender).PercentReplacement
                        ) + currentMaterialCost;
            }
            else if (currentMaterialCost == 0
                || ((RecapMaterial)sender).LifeCycle == 0
                || !((RecapMaterial)sender).IsSelected
                )
            {
                ((RecapMaterial)sender).TotalCost = 0;
                ((RecapMaterial)sender).TotalBondCost = 0;
            }
            else
            {
                ((RecapMaterial)sender).TotalCost =
                    CalcRecapitalizationCostForTrust(
                        ((RecapMaterial)sender).LifeCycle,
                        currentMaterialCost,
                        ((RecapMaterial)sender).PercentReplacement
                        );

                ((RecapMaterial)sender).TotalBondCost =
                    CalcRecapitalizationCostForBond(
                        ((RecapMaterial)sender).LifeCycle,
                        currentMaterialCost,
                        ((RecapMaterial)sender).PercentReplacement
                        );
            }
            // The grand total is recomputed after the row's totals are set, so that it includes
            // this change.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }






        //the lists below are for the propertychanged method to register
        public List<string> PropertiesStringList { get; private set; }
        /// <summary>
        /// Names of the properties starting with Calc, built once in the constructor before any
        /// setter that passes this array to ChangeAndNotify runs.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }


        // Main UI Related Commands and Variable
        private IDialogCoordinator _dialogCoordinator;
        /// <summary>
        /// Assigned in the constructor to file open, save, help and sync.
        /// </summary>
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }
        public ICommand SyncCommand { get; }


        private ICommand _showMessageDialogCommandAbout;
        /// <summary>
        /// Each dialog command is created on first read and cached in its field, so every later
        /// read returns the same instance.
        /// </summary>
        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                return _showMessageDialogCommandAbout ?? (_showMessageDialogCommandAbout = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => RunCustomDialog()
                });
            }
        }
        /// <summary>
        /// async void because it runs from a command. The callback given to the dialog's view model
        /// hides this dialog through the coordinator.
        /// </summary>
        private async void RunCustomDialog()
        {
            var customDialog = new CustomDialog
            {
                Title = "About PA Trust Fund"
            };

            var customDialogViewModel = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                Message = Properties.Resources.infoLABOR,
                Image = new Uri(@"/Images/vertical-flow-pond.png", UriKind.Relative)
            };

            customDialog.Content = new CustomDialogInfo { DataContext = customDialogViewModel };

            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        private ICommand _showMessageDialogCommandTbd;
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
        private ICommand _showMessageDialogCommandSystemProperties;
        public ICommand ShowMessageDialogCommandSystemProperties
        {
            get
            {
                return _showMessageDialogCommandSystemProperties ?? (_showMessageDialogCommandSystemProperties = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoSystemPropertiesLABOR;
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
                return _showMessageDialogCommandCapitalCost ?? (_showMessageDialogCommandCapitalCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoCapitalCostLABOR;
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
                return _showMessageDialogCommandAnnualCost ?? (_showMessageDialogCommandAnnualCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoAnnualCostLABOR;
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
                return _showMessageDialogCommandPayout ?? (_showMessageDialogCommandPayout = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoPABondTrustCalculator;
                        await _dialogCoordinator.ShowMessageAsync(this, "About PA Bond Calculator Tool", message);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandFinancialInformationInput;
        public ICommand ShowMessageDialogCommandFinancialInformationInput
        {
            get
            {
                return _showMessageDialogCommandFinancialInformationInput ?? (_showMessageDialogCommandFinancialInformationInput = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoFinancialInformationInput;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Financial Information Input", message);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandFinancialInformationOutput;
        public ICommand ShowMessageDialogCommandFinancialInformationOutput
        {
            get
            {
                return _showMessageDialogCommandFinancialInformationOutput ?? (_showMessageDialogCommandFinancialInformationOutput = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoFinancialInformationOutput;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Financial Information Output", message);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandPABondAnnualCost;
        public ICommand ShowMessageDialogCommandPABondAnnualCost
        {
            get
            {
                return _showMessageDialogCommandPABondAnnualCost ?? (_showMessageDialogCommandPABondAnnualCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoPABondAnnualCost;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Annual Cost", message);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandPABondRecapitalizationCost;
        public ICommand ShowMessageDialogCommandPABondRecapitalizationCost
        {
            get
            {
                return _showMessageDialogCommandPABondRecapitalizationCost ?? (_showMessageDialogCommandPABondRecapitalizationCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoPABondRecapitalizationCost;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Recapitalization Cost", message);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandPABondRecapSummary;
        public ICommand ShowMessageDialogCommandPABondRecapSummary
        {
            get
            {
                return _showMessageDialogCommandPABondRecapSummary ?? (_showMessageDialogCommandPABondRecapSummary = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoPABondRecapSummary;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Recapitalized Summary", message);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandPABondPullData;
        public ICommand ShowMessageDialogCommandPABondPullData
        {
            get
            {
                return _showMessageDialogCommandPABondPullData ?? (_showMessageDialogCommandPABondPullData = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoPABondPullData;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Pull Data from AMDTreat", message);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandPABondNetPresentValue;
        public ICommand ShowMessageDialogCommandPABondNetPresentValue
        {
            get
            {
                return _showMessageDialogCommandPABondNetPresentValue ?? (_showMessageDialogCommandPABondNetPresentValue = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message = Properties.Resources.infoPABondNetPresentValue;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Net Present Value of Annual & Replacement Cost", message);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandRecapitalizationCost;
        public ICommand ShowMessageDialogCommandRecapitalizationCost
        {
            get
            {
                return _showMessageDialogCommandRecapitalizationCost ?? (_showMessageDialogCommandRecapitalizationCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string message =
                        "The Term of Analysis, Inflation Rate, and Rate of Return are all pulled from the Main User Interface (UI). " +
                        "If the user wants to change those values, they must be changed from the Main UI. " +
                        "Users must make sure they hit the &quot;Sync&quot; button on all active modules if they make changes " +
                        "to the Term of Analysis, Inflation Rate, or Rate of Return, and they must also then hit the Sync button " +
                        "on the Payout Schedule Tool.";
                        await _dialogCoordinator.ShowMessageAsync(this, "About Recapitalization Cost", message);
                    }
                });
            }
        }

        public PrintDialogPaBondTrustFund printWindow;
        public PrintDialogPaBondTrustFundPreview printWindowPreview;

        private ICommand _showMessageDialogCommandPrintPreview;
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        // Resets IsInModulePreview and stamps the print date as month/day/year
                        // before the preview window opens on this view model.
                        IsInModulePreview = false;

                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        new PrintDialogPaBondTrustFundPreview(this).Show();
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandPrint;
        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        // Constructs the print dialog on this view model without calling Show on
                        // it, unlike the preview command.
                        new PrintDialogPaBondTrustFund(this);
                    }
                });
            }
        }
        // This is for the date printed at the bottom of the custom pdf modal/window thingy
        public string GetCurrentDate { get; set; }




        private string _saveFileName;
        public string SaveFileName
        {
            get => _saveFileName;
            set => ChangeAndNotify(ref _saveFileName, value);
        }

        public void ShowHelp()
        {
            Process.Start(PathHelper.GetHelpPath("TestHtmlPage.html"));
        }

        /// <summary>
        /// Error Handling
        /// </summary>
        private bool _isError;
        public bool IsError
        {
            get => _isError;
            set => ChangeAndNotify(ref _isError, value);
        }
        private bool _isMajorError;
        public bool IsMajorError
        {
            get => _isMajorError;
            set => ChangeAndNotify(ref _isMajorError, value);
        }
        private string _errorMessage;
        public string ErrorMessage
        {
            get => _errorMessage;
            set => ChangeAndNotify(ref _errorMessage, value);
        }
        private string _errorMessageShort;
        public string ErrorMessageShort
        {
            get => _errorMessageShort;
            set => ChangeAndNotify(ref _errorMessageShort, value);
        }

        /// <summary>
        /// The three helpers set the flag pair that tells the view whether, and how badly,
        /// something failed; the two error helpers also open the error flyout. All three clear both
        /// message strings, so callers set any message afterwards.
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

        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// async void: the caller can't await the dialog or catch its exceptions; the title is
        /// ModuleType.
        /// </summary>
        public async void ErrorMessageAsync(string message)
        {
            await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
        }

        private bool _isOpenFlyoutError;
        public bool IsOpenFlyoutError
        {
            get => _isOpenFlyoutError;
            set => ChangeAndNotify(ref _isOpenFlyoutError, value);
        }
        /// <summary>
        /// End error handling
        /// </summary>

        private IDisposable unsubscriber;

        /// <summary>
        /// Registers with a SharedData provider and keeps the disposable it returns. Unsubscribe
        /// disposes it, so Subscribe has to run first, and a second Subscribe replaces the kept
        /// disposable.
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
        /// Stores the shared data of a module, replacing earlier data of the same module
        /// </summary>
        /// <param name="data"></param>
        public void OnNext(SharedData data)
        {
            // Keeps one entry per ModuleId. Data from a module already present replaces its entry
            // in place and returns at once, skipping the explicit refresh below, so that path gets
            // its refresh only from the CollectionChanged subscription made in the constructor.
            // Example: data from modules A, B, then A again leaves two entries, with A's second
            // version at index 0.
            if (SharedDataCollection.Count != 0)
            {
                int count = 0;
                foreach (var item in SharedDataCollection)
                {
                    if (item.ModuleId == data.ModuleId)
                    {
                        SharedDataCollection[count] = data;
                        return;
                    }
                    count += 1;
                }
            }
            SharedDataCollection.Add(data);

            UpdateRecapitalizationValues();
        }
        /// <summary>
        /// Only writes a marker to the console; the collected shared data is left as it is.
        /// </summary>
        public void OnError(Exception error)
        {
            // Documentation Information / stub
            Console.Write("OnError()!");
        }

        public void OnCompleted()
        {
            // Documentation information / stub
            Console.Write("OnCompleted()");
        }

        /// <summary>
        /// Subscribed at the end of the constructor, so changes made before then do not reach this
        /// handler.
        /// </summary>
        private void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateRecapitalizationValues();
        }

        public void UpdateRecapitalizationValues()
        {
            // Enumerates a ToList copy of the shared data and keeps the row lists of the last
            // entry that has the RecapMaterials_SharedData key. RecapMaterials itself is not
            // touched; FillAllRecapData turns these lists into rows.
            foreach (var item in SharedDataCollection.ToList())
            {
                if (item.Data.ContainsKey("RecapMaterials_SharedData"))
                {
                    RecapMaterials_All = (List<ObservableCollection<RecapMaterial>>)item.Data["RecapMaterials_SharedData"];
                }
            }
        }

        public void SyncWithMainUi()
        {
            // The period and rate setters call this while a file is loaded; the loaded rows stay.
            if (InOpenFileMode) return;
            // Writes a random number below 1000 into Dummy, whose setter passes
            // CalcPropertiesStringArray like the other inputs.
            Dummy = random.Next(1000);
            // Rebuilds from the current source, either shared module data or the manual rows as
            // they stand, so totals reflect new main-UI rates and terms.
            if (PullAmdTreatData)
            {
                FillAllRecapData();
            }
            else
            {
                // The manual rows as they stand are parked in RecapCustom2 and loaded back by
                // LoadInitialRecap, which drops rows without a Name.
                if (RecapMaterials != null) { SaveToCustom2(); }
                LoadInitialRecap();
            }
            UpdateRecapitalizationValues();
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
        }
        private double _dummy;
        public double Dummy
        {
            get => _dummy;
            set => ChangeAndNotify(ref _dummy, value, CalcPropertiesStringArray);
        }
        public ICommand DeleteCommand { get; }

        /// <summary>
        /// Delete command target: it removes the row passed in, ignoring null and WPF's new-item
        /// placeholder, whose ToString is {NewItemPlaceholder}. The resulting Remove event unhooks
        /// the row and recomputes the total.
        /// </summary>
        public void SelecteditemMethod(object parameter)
        {
            if (parameter != null && parameter.ToString() != "{NewItemPlaceholder}")
            {
                var selectedItem = (RecapMaterial)parameter;
                RecapMaterials.Remove(selectedItem);
                return;
            }
        }
        private RecapMaterial _SelectedItems = null;
        public RecapMaterial SelectedItems
        {
            get { return _SelectedItems; }
            set { _SelectedItems = value; OnPropertyChanged("SelectedItems"); }
        }
        /// <summary>
        /// Writes a standalone module file: every public property as a name/value item, then one
        /// RecapMaterial element per row with its fields as attributes. Property values are read
        /// before the dialog opens, which runs every getter, including the Calc chain and the page
        /// getters that set the grid flags, even when the user cancels. RecapCustom1 and
        /// RecapCustom2 are not part of this file.
        /// </summary>
        public void SaveCurrentFile()
        {
            List<Item> saveList = new List<Item>();
            PropertyInfo[] properties = this.GetType().GetProperties();

            foreach (PropertyInfo property in properties)
            {
                saveList.Add(new Item(property.Name, property.GetValue(this)));
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "AMD Treat PA Bond Module file (*.PABondModule)|*.PABondModule";
            if (saveFileDialog.ShowDialog() == true)
            {
                // XElement and XAttribute format numbers, booleans and dates with XmlConvert,
                // independent of the current culture, and other objects through ToString; the
                // loader parses with InvariantCulture to match.
                XDocument moduleElement = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
                moduleElement.Add(new XElement("module",
                    new XElement("items",
                        from item in saveList
                        select new XElement("item",
                        new XElement("name", item.Name),
                        new XElement("value", item.Value))),
                    new XElement("RecapMaterials",
                        from x in RecapMaterials
                        select new XElement("RecapMaterial",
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
                            new XAttribute("TotalBondCost", x.TotalBondCost),
                            new XAttribute("TotalCost", x.TotalCost)))
                ));

                moduleElement.Save(saveFileDialog.FileName);
            }
        }
        public void AddModuleElement(XDocument xmlDoc)
        {
            // Entry point used when a whole project is saved; it passes this instance as both the
            // property source and the row source.
            AddPABondElementWithRecap(xmlDoc, this);
        }

        public void OpenCurrentFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "AMD Treat PA Bond Module file (*.PABondModule)|*.PABondModule";
            if (openFileDialog.ShowDialog() == true)
            {
                XDocument xdoc = XDocument.Load(openFileDialog.FileName);
                // As in the constructor: the setters assigned during the load leave the rows alone.
                InOpenFileMode = true;
                // A fresh row list with the handler attached first, so the loaded rows are hooked
                // as they are added.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenXmlAndAssignXDocumentValues(ModuleType, xdoc, RecapMaterials);
                InOpenFileMode = false;
                // The total is recomputed once InOpenFileMode is off again.
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
        }
        /*
         * Add a data element with a recap material element
         * to the module to xdoc
         */
        public void AddPABondElementWithRecap(XDocument xmlDoc, PropertyChangedBase obj)
        {
            /*
            First section
            This creates the module item objects
            and saves them into the list of items
             */
            List<Item> saveList = new List<Item>();
            // Appends one module element under /module/items/modules, which must already exist
            // because XPathSelectElement returns null otherwise. It holds the property items and
            // the RecapMaterials, RecapCustom1 and RecapCustom2 lists. Each custom list's row
            // elements share the list's element name; the loader's Descendants query copes with
            // this because row elements have no children. Missing parking lists are created empty
            // so that the queries can enumerate them.
            if (RecapCustom1 == null)
            {
                RecapCustom1 = new ObservableCollection<RecapMaterial>();
            }
            if (RecapCustom2 == null)
            {
                RecapCustom2 = new ObservableCollection<RecapMaterial>();
            }
            // The items come from obj's properties, while the row lists come from this instance;
            // AddModuleElement passes this, so both come from the same view model.
            PropertyInfo[] properties = obj.GetType().GetProperties();
            foreach (PropertyInfo property in properties)
            {
                saveList.Add(new Item(property.Name, property.GetValue(obj)));
            }
            /*
            Second section
            This adds to the XML
             */
            xmlDoc.Document.Root.XPathSelectElement("/module/items/modules")
                .Add(new XElement("module",
                    new XElement("items",
                        from item in saveList
                        select new XElement("item",
                        new XElement("name", item.Name),
                        new XElement("value", item.Value))),
                    new XElement("RecapMaterials",
                        from x in RecapMaterials
                        select new XElement("RecapMaterial",
                            new XAttribute("Name", (x.Name == null ? "": x.Name)),
                            new XAttribute("NameFixed", (x.NameFixed == null ? "": x.NameFixed)),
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
                            new XAttribute("TotalBondCost", x.TotalBondCost),
                            new XAttribute("TotalCost", x.TotalCost))),
                    new XElement("RecapCustom1",
                        from x in RecapCustom1
                        select new XElement("RecapCustom1",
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
                            new XAttribute("TotalBondCost", x.TotalBondCost),
                            new XAttribute("TotalCost", x.TotalCost))),
                    new XElement("RecapCustom2",
                        from x in RecapCustom2
                        select new XElement("RecapCustom2",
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
                            new XAttribute("TotalBondCost", x.TotalBondCost),
                            new XAttribute("TotalCost", x.TotalCost)))
                    ));
        }
        /*
         * Open the file and assign values
         */
        public void OpenPABondXmlAndAssignXDocumentValues(XDocument data, ObservableCollection<RecapMaterial> RecapMats, string recapName)
        {
            // Reads every child of every element named recapName anywhere in data into RecapMats,
            // skipping rows with an empty Name. Numeric attributes default to 0 when absent; Name,
            // NameFixed and the boolean attributes are read without a presence check. Rows go
            // through RecapMats.Add, so when RecapMats is the live RecapMaterials its handler
            // hooks them and applies the Annual rules.
            foreach (XElement project in data.Descendants(recapName).Elements().ToList()) //modules
            {
                if (!string.IsNullOrEmpty(project.Attribute("Name").Value))
                {
                    var name = project.Attribute("Name").Value;
                    var nameFixed = project.Attribute("NameFixed").Value;
                    double percentReplacement = project.Attribute("PercentReplacement") != null ? Convert.ToDouble(project.Attribute("PercentReplacement").Value, CultureInfo.InvariantCulture) : 0;
                    double lifeCycle = project.Attribute("LifeCycle") != null ? Convert.ToDouble(project.Attribute("LifeCycle").Value, CultureInfo.InvariantCulture) : 0;
                    decimal materialCostDefault = project.Attribute("MaterialCostDefault") != null ? Convert.ToDecimal(project.Attribute("MaterialCostDefault").Value, CultureInfo.InvariantCulture) : 0;
                    decimal materialCostCustom = project.Attribute("MaterialCostCustom") != null ? Convert.ToDecimal(project.Attribute("MaterialCostCustom").Value, CultureInfo.InvariantCulture) : 0;
                    // Convert.ToBoolean accepts the "true"/"false" text that XmlConvert writes,
                    // ignoring case.
                    var isNameEnabled = Convert.ToBoolean(project.Attribute("IsNameEnabled").Value);
                    var isSelected = Convert.ToBoolean(project.Attribute("IsSelected").Value);
                    decimal installation = project.Attribute("Installation") != null ? Convert.ToDecimal(project.Attribute("Installation").Value, CultureInfo.InvariantCulture) : 0;
                    var isDeleteEnabled = Convert.ToBoolean(project.Attribute("IsDeleteEnabled").Value);
                    var isInModulePreview = Convert.ToBoolean(project.Attribute("IsInModulePreview").Value);
                    var useCustomCost = Convert.ToBoolean(project.Attribute("UseCustomCost").Value);
                    decimal totalBondCost = project.Attribute("TotalBondCost") != null ? Convert.ToDecimal(project.Attribute("TotalBondCost").Value, CultureInfo.InvariantCulture) : 0;
                    decimal totalCost = project.Attribute("TotalCost") != null ? Convert.ToDecimal(project.Attribute("TotalCost").Value, CultureInfo.InvariantCulture) : 0;
                    RecapMats.Add(
                        new RecapMaterial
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
                            TotalBondCost = totalBondCost,
                            TotalCost = totalCost
                        }
                    );
                }
            }
        }
        // OpenFileMode (for the top portion of module)
        public bool InOpenFileMode { get; set; }
        private List<PropertyChangedBase.Unsubscriber> unsubscribers = new List<PropertyChangedBase.Unsubscriber>();
        // Constructor with file opening ability
        public PABondTrustFundViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            // The coordinator is needed by every dialog command and by ErrorMessageAsync.
            _dialogCoordinator = dialogCoordinator;

            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SyncCommand = new RelayCommand(SyncWithMainUi);

            // this next line gets the names of all the class properties in a list of strings
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            // this next line returns which class properties start with Calc_
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            // Start of Error Settings
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
            // End of Error Settings
            Dummy = 0;
            RecapMaterialGrid1 = false;
            RecapMaterialGrid2 = false;
            RecapMaterialGrid3 = false;
            // Without a document, the defaults file is applied first through
            // OpenXmlAndAssignValues; the row setup follows in the else branch below.
            if (xmlDocument == null)
            {
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-pa-bond-trust.xml"));
            }
            if (xmlDocument != null)
            {
                // With a project document, InOpenFileMode stops setters assigned during the load,
                // such as PullAmdTreatData and the period and rate setters, from rebuilding the
                // rows. Only RecapMaterials gets the item handler; the two parking lists are plain
                // collections.
                InOpenFileMode = true;
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapCustom1 = new ObservableCollection<RecapMaterial>();
                RecapCustom2 = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenPABondXmlAndAssignXDocumentValues(xmlDocument, RecapMaterials, "RecapMaterials");
                OpenPABondXmlAndAssignXDocumentValues(xmlDocument, RecapCustom1, "RecapCustom1");
                OpenPABondXmlAndAssignXDocumentValues(xmlDocument, RecapCustom2, "RecapCustom2");
                List<string> elementNamesList = XmlHelper.GetElementNames(xmlDocument, "items", null);
                // Property values from the items section are applied after the rows are loaded,
                // while the mode is still on.
                AssignPropertyValues(this.GetType().GetProperties(), elementNamesList, xmlDocument, "items");
                InOpenFileMode = false;
            }
            else
            {
                // New module: InitRecapMaterials adds one blank row, then PullAmdTreatData = false
                // runs the setter's manual path. That path parks the blank row in RecapCustom1,
                // sets ShowGrid back to true and, when RecapCustom2 holds no rows, builds the
                // default rows; LoadInitialRecap then rebuilds the list once more.
                InOpenFileMode = false;
                InitRecapMaterials();
                ShowGrid = false;
                PullAmdTreatData = false;
                LoadInitialRecap();
            }
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            // Totals are computed for whichever row list the branches left in place.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            // Watches for added/removed items to the shared data collection
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;
            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);


        }
        double _clearAndGrubAreaData;
        public double ClearAndGrubAreaData
        {
            get => 0;
            set => ChangeAndNotify(ref _clearAndGrubAreaData, value);
        }
    }
}
