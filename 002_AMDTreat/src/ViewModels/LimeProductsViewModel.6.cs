using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Utilities;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace AMDTreat.ViewModels
{
    public partial class LimeProductsViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        public double SystemInstallCostMultiplier
        {
            get { return _systemInstallCostMultiplier; }
            set { ChangeAndNotify(ref _systemInstallCostMultiplier, value, nameof(SystemInstallCostMultiplier), CalcPropertiesStringArray); }
        }
        public decimal CalcCapitalCostTotal
        {
            get { return _calcCapitalCostTotal; }
            set { ChangeAndNotify(ref _calcCapitalCostTotal, value, nameof(CalcCapitalCostTotal), CalcPropertiesStringArray); }
        }
        public double CalcLimeAnnualConsumptionTons
        {
            get { return _calcLimeAnnualConsumptionTons; }
            set { ChangeAndNotify(ref _calcLimeAnnualConsumptionTons, value, nameof(CalcLimeAnnualConsumptionTons), CalcPropertiesStringArray); }
        }
        public double CalcLimeSiloRefillFrequency
        {
            get { return _calcLimeSiloRefillFrequency; }
            set { ChangeAndNotify(ref _calcLimeSiloRefillFrequency, value, nameof(CalcLimeSiloRefillFrequency), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity1
        {
            get { return _OtherAnnualItemQuantity1; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity1, value, nameof(OtherAnnualItemQuantity1), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost1
        {
            get { return _OtherAnnualItemUnitCost1; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost1, value, nameof(OtherAnnualItemUnitCost1), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity2
        {
            get { return _OtherAnnualItemQuantity2; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity2, value, nameof(OtherAnnualItemQuantity2), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost2
        {
            get { return _OtherAnnualItemUnitCost2; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost2, value, nameof(OtherAnnualItemUnitCost2), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity3
        {
            get { return _OtherAnnualItemQuantity3; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity3, value, nameof(OtherAnnualItemQuantity3), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost3
        {
            get { return _OtherAnnualItemUnitCost3; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost3, value, nameof(OtherAnnualItemUnitCost3), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity4
        {
            get { return _OtherAnnualItemQuantity4; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity4, value, nameof(OtherAnnualItemQuantity4), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost4
        {
            get { return _OtherAnnualItemUnitCost4; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost4, value, nameof(OtherAnnualItemUnitCost4), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity5
        {
            get { return _OtherAnnualItemQuantity5; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity5, value, nameof(OtherAnnualItemQuantity5), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost5
        {
            get { return _OtherAnnualItemUnitCost5; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost5, value, nameof(OtherAnnualItemUnitCost5), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearingName
        {
            get { return _foundationSiteSoilLoadBearingName; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearingName, value, nameof(FoundationSiteSoilLoadBearingName), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearingQuantity
        {
            get { return _foundationSiteSoilLoadBearingQuantity; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearingQuantity, value, nameof(FoundationSiteSoilLoadBearingQuantity), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearingMultiplier
        {
            get { return _foundationSiteSoilLoadBearingMultiplier; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearingMultiplier, value, nameof(FoundationSiteSoilLoadBearingMultiplier), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearingRating
        {
            get { return _foundationSiteSoilLoadBearingRating; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearingRating, value, nameof(FoundationSiteSoilLoadBearingRating), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing4500Quantity
        {
            get { return _foundationSiteSoilLoadBearing4500Quantity; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing4500Quantity, value, nameof(FoundationSiteSoilLoadBearing4500Quantity), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing1500Multiplier
        {
            get { return _foundationSiteSoilLoadBearing1500Multiplier; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing1500Multiplier, value, nameof(FoundationSiteSoilLoadBearing1500Multiplier), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing3000Multiplier
        {
            get { return _foundationSiteSoilLoadBearing3000Multiplier; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing3000Multiplier, value, nameof(FoundationSiteSoilLoadBearing3000Multiplier), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing4500Multiplier
        {
            get { return _foundationSiteSoilLoadBearing4500Multiplier; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing4500Multiplier, value, nameof(FoundationSiteSoilLoadBearing4500Multiplier), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing1500Rating
        {
            get { return _foundationSiteSoilLoadBearing1500Rating; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing1500Rating, value, nameof(FoundationSiteSoilLoadBearing1500Rating), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing3000Rating
        {
            get { return _foundationSiteSoilLoadBearing3000Rating; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing3000Rating, value, nameof(FoundationSiteSoilLoadBearing3000Rating), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing4500Rating
        {
            get { return _foundationSiteSoilLoadBearing4500Rating; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing4500Rating, value, nameof(FoundationSiteSoilLoadBearing4500Rating), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Main Constructor: with no document the default data file is loaded and the recap rows
        /// are built from it; a document (a module of a project file) supplies both instead.
        /// </summary>
        public LimeProductsViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            _dialogCoordinator = dialogCoordinator;

            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SetSiloSystemCostCommand = new RelayCommandWithParameter(SetSiloSystemCostEstimated);
            SetSiloSystemCommand = new RelayCommandWithParameter(SetSiloSystemEstimated);
            SetFoundationSiteSoilCommand = new RelayCommandWithParameter(SetFoundationSiteSoil);
            SyncCommand = new RelayCommand(SyncWithMainUi);

            // Filled before any setter below runs, so every input setter re-notifies the Calc
            // properties.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            ModuleType = "Lime Products";
            ModuleTreatmentType = "Active";
            ShortName = "LimeProducts";
            ModuleId = random.Next(1000);

            if (xmlDocument != null)
            {
                // InitRecapMaterials returns at once while InOpenFileMode is set, so the rows come
                // from the document only.
                InOpenFileMode = true;
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);
                InOpenFileMode = false;
            }
            else
            {
                InOpenFileMode = false;
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-dry-lime.xml"));
                InitRecapMaterials();
            }

            IsOpenFlyoutModule = false;

            // Default costs first, then the row totals that use them, then the grand total.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;

            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);
        }
    }
}
