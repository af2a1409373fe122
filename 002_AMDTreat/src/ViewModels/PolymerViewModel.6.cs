using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Utilities;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace AMDTreat.ViewModels
{
    public partial class PolymerViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        public enum RadioButtonsPolymerOptionsEnum
        {
            OptionDryPolymer,
            OptionEmulsionPolymer,
            OptionPreDilutedPolymer
        }

        public enum RadioButtonsDryPolymerOptionsEnum
        {
            OptionDryPolymer,
            OptionDryPolymer55,
            OptionDryPolymer1650
        }

        public enum RadioButtonsDryPolymerOptionsEnumProperty
        {
            OptionDryPolymer55,
            OptionAutomaticDryPolymer
        }

        public enum RadioButtonsXLHDPEOptionsEnum
        {
            OptionEstimate,
            OptionCustom
        }

        public enum RadioButtonsTwoDiaphragmPumpsOptionsEnum
        {
            OptionEstimate,
            OptionCustom
        }

        public enum RadioButtonAutomaticDryPolymerMakeDownOptionsEnumProperty
        {
            OptionEstimate,
            OptionCustom
        }

        public enum RadioButtonAutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty
        {
            OptionEstimate,
            OptionCustom
        }

        public enum EmulsionPolymerBlendingSkidEnum
        {
            OptionEstimate,
            OptionCustom
        }

        public enum PreDilutedPolymerTypesEnum
        {
            OptionEstimate,
            OptionCustom
        }

        public enum RadioButtonsAnnualCostElectricOptionsEnum
        {
            OptionAnnualCostElectricEstimate,
            OptionAnnualCostElectricUserSpecified
        }

        // No value of these four is used; they only type unused option fields.
        public enum RadioButtonsSystemInstallationOptionsEnum { }
        public enum RadioButtonsAnnualCostChemicalOptionsEnum { }
        public enum RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum { }
        public enum RadioButtonsAnnualCostWaterOptionsEnum { }

        // The setter is private so that loading a module file does not assign the saved value:
        // this property is listed (and saved) before the option setters that call
        // InitRecapMaterials, and a loaded False would let them replace the rows being read.
        public bool InOpenFileMode { get; private set; }

        public decimal CalcAnnualCostChemical
        {
            get => _calcAnnualCostChemical;
            set => ChangeAndNotify(ref _calcAnnualCostChemical, value);
        }
        public decimal CalcAnnualCostOperationAndMaintanence
        {
            get => _calcAnnualCostOperationAndMaintanence;
            set => ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanence, value);
        }
        public decimal CalcAnnualCostWater
        {
            get => _calcAnnualCostWater;
            set => ChangeAndNotify(ref _calcAnnualCostWater, value);
        }
        public decimal CalcDryPolymerMakeDownSystemCost
        {
            get => _calcDryPolymerMakeDownSystemCost;
            set => ChangeAndNotify(ref _calcDryPolymerMakeDownSystemCost, value);
        }
        public decimal CalcMakeDownPolymerDosingAndMixingEquipCost
        {
            get => _calcMakeDownPolymerDosingAndMixingEquipCost;
            set => ChangeAndNotify(ref _calcMakeDownPolymerDosingAndMixingEquipCost, value);
        }
        public decimal RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuildDefaultCost
        {
            get => _recapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuildDefaultCost;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuildDefaultCost, value, nameof(RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuildDefaultCost), CalcPropertiesStringArray);
        }
        public double RecapitalizationCostLifeCycleEmulsionPolymerBlendingUnit
        {
            get => _recapitalizationCostLifeCycleEmulsionPolymerBlendingUnit;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleEmulsionPolymerBlendingUnit, value, nameof(RecapitalizationCostLifeCycleEmulsionPolymerBlendingUnit), CalcPropertiesStringArray);
        }
        public double RecapitalizationCostLifeCycleManualDryPolymerMakeDownSystem
        {
            get => _recapitalizationCostLifeCycleManualDryPolymerMakeDownSystem;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleManualDryPolymerMakeDownSystem, value, nameof(RecapitalizationCostLifeCycleManualDryPolymerMakeDownSystem), CalcPropertiesStringArray);
        }
        public double RecapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem
        {
            get => _recapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem, value, nameof(RecapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem), CalcPropertiesStringArray);
        }
        public decimal CalcRecapitalizationCostManualDryPolymerMakeDownSystem
        {
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleManualDryPolymerMakeDownSystem,
                                                                CalcDryPolymerMakeDownSystemCost,
                                                                RecapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem);
            set => ChangeAndNotify(ref _calcRapitalizationCostManualDryPolymerMakeDownSystem, value, nameof(CalcRecapitalizationCostManualDryPolymerMakeDownSystem));
        }
        public double RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuild
        {
            get => _recapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuild;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuild, value, nameof(RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuild), CalcPropertiesStringArray);
        }
        public double RecapitalizationCostPercentReplacementPolymerLowRPMMixerMotorRebuild
        {
            get => _recapitalizationCostPercentReplacementPolymerLowRPMMixerMotorRebuild;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementPolymerLowRPMMixerMotorRebuild, value, nameof(RecapitalizationCostPercentReplacementPolymerLowRPMMixerMotorRebuild), CalcPropertiesStringArray);
        }
        public decimal CalcRecapitalizationCostPolymerLowRPMMixerMotorRebuild
        {
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuild,
                                                                RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuildDefaultCost,
                                                                RecapitalizationCostPercentReplacementPolymerLowRPMMixerMotorRebuild);
            set => ChangeAndNotify(ref _calcRapitalizationCostPolymerLowRPMMixerMotorRebuild, value, nameof(CalcRecapitalizationCostPolymerLowRPMMixerMotorRebuild));
        }
        public double RecapitalizationCostLifeCycleDiaphragmPumps
        {
            get => _recapitalizationCostLifeCycleDiaphragmPumps;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleDiaphragmPumps, value, nameof(RecapitalizationCostLifeCycleDiaphragmPumps), CalcPropertiesStringArray);
        }
        public double RecapitalizationCostPercentReplacementDiaphragmPumps
        {
            get => _recapitalizationCostPercentReplacementDiaphragmPumps;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementDiaphragmPumps, value, nameof(RecapitalizationCostPercentReplacementDiaphragmPumps), CalcPropertiesStringArray);
        }
        public decimal CalcRecapitalizationCostDiaphragmPumps
        {
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleDiaphragmPumps,
                                                                CalcMakeDownPolymerDosingAndMixingEquipCost,
                                                                RecapitalizationCostPercentReplacementDiaphragmPumps);
            set => ChangeAndNotify(ref _calcRapitalizationCostDiaphragmPumps, value, nameof(CalcRecapitalizationCostDiaphragmPumps));
        }
        public double RecapitalizationCostLifeCycleAutomaticDryPolymerMakeDownSystem
        {
            get => _recapitalizationCostLifeCycleAutomaticDryPolymerMakeDownSystem;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleAutomaticDryPolymerMakeDownSystem, value, nameof(RecapitalizationCostLifeCycleAutomaticDryPolymerMakeDownSystem), CalcPropertiesStringArray);
        }
        public double RecapitalizationCostPercentReplacementAutomaticDryPolymerMakeDownSystem
        {
            get => _recapitalizationCostPercentReplacementAutomaticDryPolymerMakeDownSystem;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementAutomaticDryPolymerMakeDownSystem, value, nameof(RecapitalizationCostPercentReplacementAutomaticDryPolymerMakeDownSystem), CalcPropertiesStringArray);
        }
        public decimal CalcRecapitalizationCostAutomaticDryPolymerMakeDownSystem
        {
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleAutomaticDryPolymerMakeDownSystem,
                                                                CalcAutomaticDryPolymerMakeDownEstimate + CalcAutomaticDryPolymerMakeDownCustom,
                                                                RecapitalizationCostPercentReplacementAutomaticDryPolymerMakeDownSystem);
            set => ChangeAndNotify(ref _calcRapitalizationCostAutomaticDryPolymerMakeDownSystem, value, nameof(CalcRecapitalizationCostAutomaticDryPolymerMakeDownSystem));
        }
        public double RecapitalizationCostLifeCycleBulkBagSuperSackFeeder
        {
            get => _recapitalizationCostLifeCycleBulkBagSuperSackFeeder;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleBulkBagSuperSackFeeder, value, nameof(RecapitalizationCostLifeCycleBulkBagSuperSackFeeder), CalcPropertiesStringArray);
        }
        public double RecapitalizationCostPercentReplacementBulkBagSuperSackFeeder
        {
            get => _recapitalizationCostPercentReplacementBulkBagSuperSackFeeder;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementBulkBagSuperSackFeeder, value, nameof(RecapitalizationCostPercentReplacementBulkBagSuperSackFeeder), CalcPropertiesStringArray);
        }
        public decimal CalcRecapitalizationCostBulkBagSuperSackFeeder
        {
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleBulkBagSuperSackFeeder,
                                                                CalcAutomaticBulkBagSackFeeder,
                                                                RecapitalizationCostPercentReplacementBulkBagSuperSackFeeder);
            set => ChangeAndNotify(ref _calcRapitalizationCostBulkBagSuperSackFeeder, value, nameof(CalcRecapitalizationCostBulkBagSuperSackFeeder));
        }
        public double RecapitalizationCostLifeCyclePolymerDosingandPumpSkid
        {
            get => _recapitalizationCostLifeCyclePolymerDosingandPumpSkid;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCyclePolymerDosingandPumpSkid, value, nameof(RecapitalizationCostLifeCyclePolymerDosingandPumpSkid), CalcPropertiesStringArray);
        }
        public double RecapitalizationCostPercentReplacementPolymerDosingandPumpSkid
        {
            get => _recapitalizationCostPercentReplacementPolymerDosingandPumpSkid;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementPolymerDosingandPumpSkid, value, nameof(RecapitalizationCostPercentReplacementPolymerDosingandPumpSkid), CalcPropertiesStringArray);
        }
        public decimal CalcRecapitalizationCostPolymerDosingandPumpSkid
        {
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCyclePolymerDosingandPumpSkid,
                                                                CalcMakeDownPolymerDosingAndMixingEquipCost,
                                                                RecapitalizationCostPercentReplacementPolymerDosingandPumpSkid);
            set => ChangeAndNotify(ref _calcRapitalizationCostPolymerDosingandPumpSkid, value, nameof(CalcRecapitalizationCostPolymerDosingandPumpSkid));
        }

        public void OnNext(SharedData data)
        {
            // Keeps at most one entry per ModuleId. A later message from the same module
            // overwrites that module's entry in place.
            if (SharedDataCollection.Count != 0)
            {
                int i = 0;
                foreach (SharedData sharedData in SharedDataCollection)
                {
                    if (sharedData.ModuleId == data.ModuleId)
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
            Console.Write("OnError()!");
        }

        public void OnCompleted()
        {
            Console.Write("OnCompleted()");
        }

        /// <summary>
        /// Only triggers notifications: its setter re-notifies every Calc property.
        /// </summary>
        public double Dummy
        {
            get => _dummy;
            set => ChangeAndNotify(ref _dummy, value, CalcPropertiesStringArray);
        }

        public void SyncWithMainUi()
        {
            Dummy = random.Next(1000);
        }

        /// <summary>
        /// Saves every public property by name and the recap rows to a module file.
        /// </summary>
        public void SaveCurrentFile()
        {
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "AMD Treat Polymer Module file (*.PolymerModule)|*.PolymerModule",
                FileName = ModuleType
            };

            if (saveFileDialog.ShowDialog() == true)
            {
                new XDocument(new XDeclaration("1.0", "utf-8", "yes"), ModuleElement(this, RecapMaterials)).Save(saveFileDialog.FileName);
            }

            IsOpenFlyoutModule = false;
        }

        public void AddModuleElement(XDocument xmlDoc)
        {
            AddModuleElementWithRecap(xmlDoc, this, RecapMaterials);
        }

        /// <summary>
        /// Loads properties and recap rows from a module file; the recap totals are recomputed
        /// even when the dialog is cancelled.
        /// </summary>
        public void OpenCurrentFile()
        {
            // Keeps InitRecapMaterials from replacing the rows while they are loaded.
            InOpenFileMode = true;

            var openFileDialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "AMD Treat Polymer Module file (*.PolymerModule)|*.PolymerModule"
            };

            if (openFileDialog.ShowDialog() == true)
            {
                var xmlDoc = XDocument.Load(openFileDialog.FileName);

                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                OpenXmlAndAssignXDocumentValues(ShortName, xmlDoc, RecapMaterials);
            }

            UpdateAll();

            InOpenFileMode = false;
            IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// Main Constructor: with no document the default data file is loaded and the recap rows
        /// are built from it; a document (a module of a project file) supplies both instead.
        /// </summary>
        public PolymerViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            _dialogCoordinator = dialogCoordinator;

            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SyncCommand = new RelayCommand(SyncWithMainUi);

            // Filled before any setter below runs, so every input setter re-notifies the Calc
            // properties.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            ModuleType = "Polymer";
            ModuleTreatmentType = "Active";
            ShortName = "Polymer";
            ModuleId = random.Next(1000);

            if (xmlDocument != null)
            {
                // The option setters call InitRecapMaterials, which returns at once while
                // InOpenFileMode is set, so the rows come from the document only.
                InOpenFileMode = true;
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);
                InOpenFileMode = false;
            }
            else
            {
                InOpenFileMode = false;
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-polymer.xml"));
                InitRecapMaterials();
            }

            IsOpenFlyoutModule = false;

            // Default costs first, then the row totals that use them, then the grand total.
            UpdateAll();
        }
    }
}
