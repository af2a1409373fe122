/*
 * Holds the values behind a printed project summary: company, project and site names,
 * recapitalization period and rates, capital, annual and recapitalization cost totals, passive
 * cleared area, user notes and a date string. Every property except UserNotes and GetCurrentDate
 * stores its value through ChangeAndNotify from PropertyChangedBase, so bound views get a change
 * notice. The constructor keeps the dialog coordinator and labels the module as a "Labor" project
 * with a ModuleId drawn at random.
 */
using AMDTreat.Models;
using AMDTreat.Utilities;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace AMDTreat.ViewModels
{
    public class MainUIPrintViewModel : PropertyChangedBase
    {
        private string _ModuleType;
        public string ModuleType
        {
            get { return _ModuleType; }
            // ChangeAndNotify gets the backing field by ref along with the property's own name;
            // the empty array means no other property names are raised with it.
            set { this.ChangeAndNotify<string>(ref this._ModuleType, value, "ModuleType", Array.Empty<string>()); }
        }
        private string _companyName;
        public string CompanyName
        {
            get { return this._companyName; }
            set { this.ChangeAndNotify<string>(ref this._companyName, value, "CompanyName", Array.Empty<string>()); }
        }
        private string _projectName;
        public string ProjectName
        {
            get { return this._projectName; }
            set { this.ChangeAndNotify<string>(ref this._projectName, value, "ProjectName", Array.Empty<string>()); }
        }
        private string _siteName;
        public string SiteName
        {
            get { return this._siteName; }
            set { this.ChangeAndNotify<string>(ref this._siteName, value, "SiteName", Array.Empty<string>()); }
        }
        private double _recapitalizationCostCalculationPeriod;
        public double RecapitalizationCostCalculationPeriod
        {
            get { return this._recapitalizationCostCalculationPeriod; }
            set { this.ChangeAndNotify<double>(ref this._recapitalizationCostCalculationPeriod, value, "RecapitalizationCostCalculationPeriod", Array.Empty<string>()); }
        }
        private double _recapitalizationCostInflationRate;
        public double RecapitalizationCostInflationRate
        {
            get { return this._recapitalizationCostInflationRate; }
            set { this.ChangeAndNotify<double>(ref this._recapitalizationCostInflationRate, value, "RecapitalizationCostInflationRate", Array.Empty<string>()); }
        }
        private double _recapitalizationCostNetRateOfReturn;
        public double RecapitalizationCostNetRateOfReturn
        {
            get { return this._recapitalizationCostNetRateOfReturn; }
            set { this.ChangeAndNotify<double>(ref this._recapitalizationCostNetRateOfReturn, value, "RecapitalizationCostNetRateOfReturn", Array.Empty<string>()); }
        }
        /// <summary>
        /// A plain auto-property that raises no change notice, so a view already bound to it will
        /// not refresh if code sets it later.
        /// </summary>
        public string UserNotes { get; set; }
        /// <summary>
        /// Cost totals are held as decimal while the recapitalization period and rates are double,
        /// so any calculation that mixes them needs an explicit conversion.
        /// </summary>
        private decimal _capitalCostDataAll;
        public decimal CapitalCostDataAll
        {
            get { return this._capitalCostDataAll; }
            set { this.ChangeAndNotify<decimal>(ref this._capitalCostDataAll, value, "CapitalCostDataAll", Array.Empty<string>()); }
        }
        private decimal _annualCostDataAll;
        public decimal AnnualCostDataAll
        {
            get { return this._annualCostDataAll; }
            set { this.ChangeAndNotify<decimal>(ref this._annualCostDataAll, value, "AnnualCostDataAll", Array.Empty<string>()); }
        }
        private decimal _recapCostDataAll;
        public decimal RecapCostDataAll
        {
            get { return this._recapCostDataAll; }
            set { this.ChangeAndNotify<decimal>(ref this._recapCostDataAll, value, "RecapCostDataAll", Array.Empty<string>()); }
        }
        private double _clearAndGrubAreaDataTotalPassive;
        public double ClearAndGrubAreaDataTotalPassive
        {
            get { return this._clearAndGrubAreaDataTotalPassive; }
            set { this.ChangeAndNotify<double>(ref this._clearAndGrubAreaDataTotalPassive, value, "ClearAndGrubAreaDataTotalPassive", Array.Empty<string>()); }
        }
        /// <summary>
        /// A plain string with no change notice; the object only stores whatever date text a caller
        /// assigns.
        /// </summary>
        public string GetCurrentDate { get; set; } 
        /// <summary>
        /// Set once in the constructor and not read anywhere else in this class.
        /// </summary>
        IDialogCoordinator _dialogCoordinator;

        public MainUIPrintViewModel(IDialogCoordinator dialogCoordinator)
        {
            _dialogCoordinator = dialogCoordinator;

            this.ModuleType = "Labor";
            this.ShortName = "Labor";
            this.ModuleTreatmentType = "Project";
            // random.Next(1000) returns a value from 0 through 999, so two instances can end up
            // with the same ModuleId.
            this.ModuleId = random.Next(1000);

        }
    }
}
