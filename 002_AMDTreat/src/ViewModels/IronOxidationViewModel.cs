/*
 * Backs an iron oxidation tool screen that takes water-quality inputs for either an abiotic or a
 * biotic homogeneous oxidation case and exposes the resulting final Fe2 concentration and amount
 * of oxidized iron as computed properties. The radio-button enum property keeps the
 * AbioticSelected and BioticSelected flags opposite, and each calculated getter returns 0 unless
 * its own flag is set. Input setters pass CalcPropertiesStringArray to ChangeAndNotify, and the
 * constructor fills that array before any input is assigned. Commands open help dialogs and a
 * print preview or print window bound to this instance. Two more commands save or load every
 * public property as name/value items in an XML file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AMDTreat.Models;
using System.Windows.Input;
using AMDTreat.Commands;
using AMDTreat.Views;
using System.Reflection;
using System.Windows;
using MahApps.Metro.Controls.Dialogs;
using static AMDTreat.Models.IronOxidationCalculations;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Inputs are stored doubles, while the results are recomputed from them on every read through
    /// the statically imported IronOxidationCalculations methods, so a result changes only when the
    /// view reads it again.
    /// </summary>
    public class IronOxidationViewModel : PropertyChangedBase
    {
        #region Private Properties

        /// <summary>
        /// Free-form module label that the constructor sets to an empty string.
        /// </summary>
        string _ModuleType;

        private bool _isOpenProjectInfo;

        private bool _isOpenFlyoutModule;

        private double _waterTemperature;

        private double _dissolvedOxygen;

        private double _k25DegreeC;

        private double _initialFE2Concentration;

        private double _retentionTime;

        private double _pHAbiotic;

        private double _activationEnergy;

        /// <summary>
        /// These four fields receive whatever is assigned to the calculated properties, but the
        /// getters of those properties compute from the inputs instead of returning them.
        /// </summary>
        private double _calcFinalFE2Concentration;

        private double _calcAmountOfOxidizedIron;

        private double _bacteria;

        private double _dissolvedOxygenBiotic;

        private double _k25DegreeCBiotic;

        private double _initialFE2ConcentrationBiotic;

        private double _pHBiotic;

        private double _retentionTimeBiotic;

        /// <summary>
        /// Kept as opposites by the IronOxidationMethodsOptionsProperty setter; the calculated
        /// getters test them to decide whether to run a calculation at all.
        /// </summary>
        private bool _abioticSelected;

        private bool _bioticSelected;

        private RadioButtonsIronOxidationMethodsOptionsEnum _ironOxidationMethodsOptionsProperty;

        private double _calcFinalFE2ConcentrationBiotic;

        private double _calcAmountOfOxidizedIronBiotic;

        private ICommand _showMessageDialogCommandIronOxidationAbioticHomogeneous;

        private ICommand _showMessageDialogCommandIronOxidationAbioticHomogeneousResults;

        private ICommand _showMessageDialogCommandIronOxidationBioticHomogeneous;

        private ICommand _showMessageDialogCommandIronOxidationBioticHomogeneousResults;

        /// <summary>
        /// Supplied by the constructor and used, with this view model as context, for every message
        /// and custom dialog.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;

        /// <summary>
        /// Replaced with a new window each time the print or print-preview command runs.
        /// </summary>
        public PrintDialogIronOxidation printWindow;

        private ICommand _showMessageDialogCommandPrintPreview;

        private ICommand _showMessageDialogCommandPrint;

        /// <summary>
        /// Base name for printed output, set to AbioticIronOxidation or BioticIronOxidation by the
        /// constructor and by both print commands.
        /// </summary>
        private string _saveFileName;
        #endregion
        #region Public Properties

        public string ModuleType
        {
            get
            {
                return _ModuleType;
            }
            set
            {
                ChangeAndNotify(ref _ModuleType, value);
            }
        }

        /// <summary>
        /// GetCurrentDate is overwritten by both print commands with a "Printed on" label, a line
        /// break and today's date.
        /// </summary>
        public string CompanyName { get; set; }
        public string ProjectName { get; set; }
        public string SiteName { get; set; }
        public string GetCurrentDate { get; set; }
        public bool IsOpenProjectInfo
        {
            get 
            { 
                return this._isOpenProjectInfo; 
            }
            set 
            { 
                ChangeAndNotify(ref this._isOpenProjectInfo, value); 
            }
        }

        public bool IsOpenFlyoutModule
        {
            get 
            { 
                return this._isOpenFlyoutModule; 
            }
            set 
            { 
                ChangeAndNotify(ref this._isOpenFlyoutModule, value); 
            }
        }
        /// <summary>
        /// Names of this class's properties, gathered by Helpers in the constructor and then
        /// filtered with "Calc" to build CalcPropertiesStringArray.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }
        /// <summary>
        /// Passed to ChangeAndNotify by every input setter; it is null until the constructor
        /// assigns it, which happens before the first input is set.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }
        /// <summary>
        /// Abiotic inputs start here: WaterTemperature, DissolvedOxygen, K25DegreeC,
        /// InitialFE2Concentration, RetentionTime, PHAbiotic and ActivationEnergy are the seven
        /// arguments of the abiotic final-concentration calculation.
        /// </summary>
        public double WaterTemperature
        {
            get 
            { 
                return this._waterTemperature; 
            }
            set 
            { 
                ChangeAndNotify(ref this._waterTemperature, value, "WaterTemperature", CalcPropertiesStringArray); 
            }
        }
        public double DissolvedOxygen
        {
            get 
            { 
                return this._dissolvedOxygen; 
            }
            set 
            { 
                ChangeAndNotify(ref this._dissolvedOxygen, value, "DissolvedOxygen", CalcPropertiesStringArray); 
            }
        }
        public double K25DegreeC
        {
            get 
            { 
                return this._k25DegreeC; 
            }
            set 
            { 
                ChangeAndNotify(ref this._k25DegreeC, value, "K25DegreeC", CalcPropertiesStringArray); 
            }
        }
        public double InitialFE2Concentration
        {
            get 
            { 
                return this._initialFE2Concentration; 
            }
            set 
            { 
                ChangeAndNotify(ref this._initialFE2Concentration, value, "InitialFE2Concentration", CalcPropertiesStringArray); 
            }
        }
        public double RetentionTime
        {
            get 
            { 
                return this._retentionTime; 
            }
            set 
            { 
                ChangeAndNotify(ref this._retentionTime, value, "RetentionTime", CalcPropertiesStringArray); 
            }
        }
        public double PHAbiotic
        {
            get 
            { 
                return this._pHAbiotic; 
            }
            set 
            { 
                ChangeAndNotify(ref this._pHAbiotic, value, "PHAbiotic", CalcPropertiesStringArray); 
            }
        }
        public double ActivationEnergy
        {
            get 
            { 
                return this._activationEnergy; 
            }
            set 
            { 
                ChangeAndNotify(ref this._activationEnergy, value, "ActivationEnergy", CalcPropertiesStringArray); 
            }
        }
        /// <summary>
        /// Calls the abiotic calculation only when AbioticSelected is true; a zero, negative or NaN
        /// result reads as 0, since NaN &gt; 0 is false. For example, with the biotic option
        /// chosen, result stays 0 and 0 is returned without calling the calculation.
        /// </summary>
        public double CalcFinalFE2Concentration 
        {
            get
            {
                double result = 0;
                if (AbioticSelected)
                {
                    result = CalcFinalIronConcentration_AbioticOxidation(InitialFE2Concentration, K25DegreeC, PHAbiotic, DissolvedOxygen, RetentionTime, WaterTemperature, ActivationEnergy);
                }
                if(result > 0) 
                { 
                    return result; 
                }
                return 0;
            }
            set
            { 
                ChangeAndNotify(ref this._calcFinalFE2Concentration, value, "CalcFinalFE2Concentration", CalcPropertiesStringArray); 
            }
        }
        /// <summary>
        /// Passes the clamped getter value of CalcFinalFE2Concentration, so each read also
        /// recomputes the final concentration and inherits its 0 when the abiotic option is not
        /// chosen.
        /// </summary>
        public double CalcAmountOfOxidizedIron
        {
            get
            {
                double result = 0;
                if (AbioticSelected)
                {
                    result = CalcOxidizedIron_AbioticOxidation(InitialFE2Concentration, CalcFinalFE2Concentration);
                }
                if (result > 0)
                {
                    return result;
                }
                return 0;
            }
            set
            { 
                ChangeAndNotify(ref this._calcAmountOfOxidizedIron, value, "CalcAmountOfOxidizedIron", CalcPropertiesStringArray); 
            }
        }
        /// <summary>
        /// Biotic inputs: Bacteria, DissolvedOxygenBiotic, K25DegreeCBiotic,
        /// InitialFE2ConcentrationBiotic, PHBiotic and RetentionTimeBiotic form a separate set from
        /// the abiotic inputs, so switching options keeps both sets of values.
        /// </summary>
        public double Bacteria
        {
            get 
            { 
                return this._bacteria; 
            }
            set 
            { 
                ChangeAndNotify(ref this._bacteria, value, "Bacteria", CalcPropertiesStringArray); 
            }
        }
        public double DissolvedOxygenBiotic
        {
            get 
            { 
                return this._dissolvedOxygenBiotic; 
            }
            set 
            { 
                ChangeAndNotify(ref this._dissolvedOxygenBiotic, value, "DissolvedOxygenBiotic", CalcPropertiesStringArray); 
            }
        }
        public double K25DegreeCBiotic
        {
            get 
            { 
                return this._k25DegreeCBiotic; 
            }
            set 
            { 
                ChangeAndNotify(ref this._k25DegreeCBiotic, value, "K25DegreeCBiotic", CalcPropertiesStringArray); 
            }
        }
        public double InitialFE2ConcentrationBiotic
        {
            get 
            { 
                return this._initialFE2ConcentrationBiotic; 
            }
            set 
            { 
                ChangeAndNotify(ref this._initialFE2ConcentrationBiotic, value, "InitialFE2ConcentrationBiotic", CalcPropertiesStringArray); 
            }
        }
        public double PHBiotic
        {
            get 
            { 
                return this._pHBiotic; 
            }
            set 
            { 
                ChangeAndNotify(ref this._pHBiotic, value, "PHBiotic", CalcPropertiesStringArray); 
            }
        }
        public double RetentionTimeBiotic
        {
            get 
            { 
                return this._retentionTimeBiotic; 
            }
            set 
            { 
                ChangeAndNotify(ref this._retentionTimeBiotic, value, "RetentionTimeBiotic", CalcPropertiesStringArray); 
            }
        }
        public bool AbioticSelected
        {
            get 
            { 
                return this._abioticSelected; 
            }
            set 
            { 
                ChangeAndNotify(ref this._abioticSelected, value, "AbioticSelected", CalcPropertiesStringArray); 
            }
        }
        public bool BioticSelected
        {
            get 
            { 
                return this._bioticSelected; 
            }
            set 
            { 
                ChangeAndNotify(ref this._bioticSelected, value, "BioticSelected", CalcPropertiesStringArray); 
            }
        }

        /// <summary>
        /// The two choices of the method radio buttons; the property below translates them into the
        /// two selection flags.
        /// </summary>
        public enum RadioButtonsIronOxidationMethodsOptionsEnum
        {
            OptionAbiotic,
            OptionBiotic
        }

        public RadioButtonsIronOxidationMethodsOptionsEnum IronOxidationMethodsOptionsProperty
        {
            get 
            { 
                return this._ironOxidationMethodsOptionsProperty; 
            }
            // Clears AbioticSelected first, sets it only for OptionAbiotic, then makes
            // BioticSelected its opposite, so exactly one flag is true after any assignment;
            // OptionBiotic, for example, leaves AbioticSelected false and BioticSelected true.
            // Both flags are updated before the enum field is stored and notified.
            set
            { 
                AbioticSelected = false;
                if(value == RadioButtonsIronOxidationMethodsOptionsEnum.OptionAbiotic) 
                { 
                    AbioticSelected = true; 
                }
                BioticSelected = !AbioticSelected;
                ChangeAndNotify(ref this._ironOxidationMethodsOptionsProperty, value, "IronOxidationMethodsOptionsProperty", CalcPropertiesStringArray); 
            }
        }
        /// <summary>
        /// Same pattern as the abiotic result but fed the biotic inputs, with no temperature or
        /// activation energy argument; it returns 0 unless BioticSelected is true and the result is
        /// above 0.
        /// </summary>
        public double CalcFinalFE2ConcentrationBiotic
        {
            get
            {
                double result = 0;
                if (BioticSelected)
                {
                    result = CalcFinalIronConcentration_BioticOxidation(InitialFE2ConcentrationBiotic, K25DegreeCBiotic, Bacteria, PHBiotic, DissolvedOxygenBiotic, RetentionTimeBiotic);
                }
                if (result > 0)
                {
                    return result;
                }
                return 0;
            }
            set
            {
                ChangeAndNotify(ref this._calcFinalFE2ConcentrationBiotic, value, "CalcFinalFE2ConcentrationBiotic", CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Reads CalcFinalFE2ConcentrationBiotic through its getter, so it recomputes the biotic
        /// final concentration on each read and returns 0 when the biotic option is not chosen.
        /// </summary>
        public double CalcAmountOfOxidizedIronBiotic
        {
            get
            {
                double result = 0;
                if (BioticSelected)
                {
                    result = CalcOxidizedIron_BioticOxidation(InitialFE2ConcentrationBiotic, CalcFinalFE2ConcentrationBiotic);
                }
                if (result > 0)
                {
                    return result;
                }
                return 0;
            }
            set
            {
                ChangeAndNotify(ref this._calcAmountOfOxidizedIronBiotic, value, "CalcAmountOfOxidizedIronBiotic", CalcPropertiesStringArray);
            }
        }
        public ICommand SetVNotchWeirConstantsCommand { get; }
        /// <summary>
        /// Each help command is built on the first read of its property and the same instance is
        /// returned afterwards; it can always execute and shows a message whose text comes from the
        /// project resources.
        /// </summary>
        public ICommand ShowMessageDialogCommandIronOxidationAbioticHomogeneous
        {
            get
            {
                return _showMessageDialogCommandIronOxidationAbioticHomogeneous ?? (_showMessageDialogCommandIronOxidationAbioticHomogeneous = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "About Iron Oxidation - Abiotic Homogeneous", AMDTreat.Properties.Resources.infoIronOxidationAbioticHomogeneous)
                });
            }
        }
        public ICommand ShowMessageDialogCommandIronOxidationAbioticHomogeneousResults
        {
            get
            {
                return _showMessageDialogCommandIronOxidationAbioticHomogeneousResults ?? (_showMessageDialogCommandIronOxidationAbioticHomogeneousResults = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Abiotic Homogeneous Results", AMDTreat.Properties.Resources.infoIronOxidationAbioticHomogeneousResults)
                });
            }
        }
        public ICommand ShowMessageDialogCommandIronOxidationBioticHomogeneous
        {
            get
            {
                return _showMessageDialogCommandIronOxidationBioticHomogeneous ?? (_showMessageDialogCommandIronOxidationBioticHomogeneous = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "About Iron Oxidation - Biotic Homogeneous", AMDTreat.Properties.Resources.infoIronOxidationBioticHomogeneous)
                });
            }
        }
        public ICommand ShowMessageDialogCommandIronOxidationBioticHomogeneousResults
        {
            get
            {
                return _showMessageDialogCommandIronOxidationBioticHomogeneousResults ?? (_showMessageDialogCommandIronOxidationBioticHomogeneousResults = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Biotic Homogeneous Results", AMDTreat.Properties.Resources.infoIronOxidationBioticHomogeneousResults)
                });
            }
        }
        /// <summary>
        /// Builds a MahApps custom dialog whose content is a CustomDialogInfo bound to a
        /// CustomDialogViewModel; the callback handed to that view model hides this same dialog
        /// through the coordinator, so the dialog's own view model closes it. The hide call is not
        /// awaited.
        /// </summary>
        private async void RunCustomDialog(string text, string content)
        {
            var customDialog = new CustomDialog() { Title = text };

            var instance = new CustomDialogViewModel(dialogInstance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                Message = content
            };
            var dialog = new CustomDialogInfo { DataContext = instance };

            customDialog.Content = dialog;

            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);

        }
        /// <summary>
        /// Creates a fresh PrintDialogIronOxidation on every run and sets SaveFileName and
        /// GetCurrentDate before binding the window to this view model, so the shown window sees
        /// current values. Show opens it without blocking.
        /// </summary>
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        printWindow = new PrintDialogIronOxidation();
                        if (BioticSelected)
                        {
                            SaveFileName
                           = "BioticIronOxidation";
                        }
                        else
                        {
                            SaveFileName
                           = "AbioticIronOxidation";
                        }
                        // In this custom format .NET replaces "/" with the current culture's date
                        // separator.
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        printWindow.DataContext = this;
                        printWindow.Show();

                    }
                });
            }
        }
        /// <summary>
        /// Unlike the preview, hands this view model to the PrintDialogIronOxidation constructor
        /// and does not call Show here.
        /// </summary>
        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        if (BioticSelected)
                        {
                            SaveFileName
                           = "BioticIronOxidation";
                        }
                        else
                        {
                            SaveFileName
                           = "AbioticIronOxidation";
                        }
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        printWindow = new PrintDialogIronOxidation(this);
                    }
                });
            }
        }
        public string SaveFileName
        {
            get
            {
                return _saveFileName;
            }
            set
            {
                ChangeAndNotify(ref _saveFileName, value);
            }
        }
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        /// <summary>
        /// Reflects over every public property, including commands, lists and the calculated
        /// results, and records each name with its current value. XElement writes each value as
        /// text, and a null value gives an empty value element. The flyout is closed whether or not
        /// the user confirms the dialog.
        /// </summary>
        public void SaveCurrentFile()
        {
            var itemList = new List<Item>();
            foreach (PropertyInfo propertyInfo in GetType().GetProperties())
            {
                itemList.Add(new Item(propertyInfo.Name, propertyInfo.GetValue(this)));
            }
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "Iron Oxidation Tool file (*.IronOxTool)|*.IronOxTool",
                FileName = "IronOxTool"
            };
            // ShowDialog returns a nullable bool, so comparing with true treats both cancel and
            // null as no save.
            if (saveFileDialog.ShowDialog() == true)
            {
                // Resulting layout is tool/items/item, where each item holds a name element and a
                // value element for one property.
                var xDocument = new XDocument(
                                        new XDeclaration("1.0", "utf-8", "yes"));
                xDocument.Add(
                    new XElement("tool",
                        new XElement("items", itemList.Select(item =>
                            new XElement("item", new XElement("name", item.Name), new XElement("value", item.Value))
                                )
                            )
                        )
                    );
                xDocument.Save(saveFileDialog.FileName);
            }
            IsOpenFlyoutModule = false;
        }
        public  bool InOpenFileMode { get; set; }
        /// <summary>
        /// InOpenFileMode stays true while OpenXmlAndAssignValues assigns the loaded values and is
        /// cleared afterwards; the flag reset and the flyout closing also run when the dialog is
        /// cancelled.
        /// </summary>
        public void OpenCurrentFile()
        {
            InOpenFileMode = true;

            var openFileDialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "Iron Oxidation Tool file (*.IronOxTool)|*.IronOxTool"
            };

            if (openFileDialog.ShowDialog() == true)
            {
                var xDocument = XDocument.Load(openFileDialog.FileName);
                OpenXmlAndAssignValues(openFileDialog.FileName);
            }
            InOpenFileMode = false;
            IsOpenFlyoutModule = false;
        }

        #endregion

        /// <summary>
        /// Order matters: commands and the property-name arrays come first because every input
        /// setter passes CalcPropertiesStringArray to ChangeAndNotify; defaults are then loaded
        /// from default-data-iron-oxidation.xml under the data path, and only after that are the
        /// option and save name set.
        /// </summary>
        public IronOxidationViewModel(IDialogCoordinator dialogCoordinator)
        {
            _dialogCoordinator = dialogCoordinator;
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");
            ModuleType = "";
            ModuleName = "Iron Oxidation (Abiotic & Biotic)";
            ModuleTreatmentType = "Tools";
            // random.Next(1000) gives a value from 0 to 999, so two modules can receive the same
            // id.
            ModuleId = random.Next(1000);
            OpenXmlAndAssignValues(Utilities.PathHelper.GetCurrentDataPath("default-data-iron-oxidation.xml"));
            // Setting the abiotic option after the defaults load leaves AbioticSelected true and
            // BioticSelected false whatever the default file held.
            IronOxidationMethodsOptionsProperty = RadioButtonsIronOxidationMethodsOptionsEnum.OptionAbiotic;
            IsOpenProjectInfo = false;
            SaveFileName
           = "AbioticIronOxidation";
        }
    }
}
