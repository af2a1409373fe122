/*
 * Works out the cost of a permanganate dosing system. Water-quality, product, container, equipment
 * and cost inputs are held as notifying properties. Sizing, capital, annual and recapitalization
 * figures are derived in "Calc" getters that recompute from the current inputs on every read. The
 * product and container commands reset the calculated dose-tank size, and a product change also
 * rebuilds the RecapMaterials rows, which are keyed by NameFixed. UpdateAll and the per-row
 * PropertyChanged handler write each row's default and total cost, and CalcRecapMaterialsTotalCost
 * sums the selected rows into CalcRecapitalizationCostTotal. While InOpenFileMode is set, the
 * constructor and OpenCurrentFile load values and rows without the default rows being rebuilt over
 * them, and SaveCurrentFile writes every property and row to a .PPModule XML file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Collections.Specialized;
using MahApps.Metro.Controls.Dialogs;
using System.Diagnostics;
using AMDTreat.ViewModels;
using AMDTreat.Models;
using AMDTreat.Commands;
using AMDTreat.Views;
using AMDTreat.Utilities;
using System.Linq.Expressions;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// As an IObserver&lt;SharedData&gt;, the class merges incoming shared entries by ModuleId into
    /// SharedDataCollection in OnNext. The CompanyName, ProjectName and SiteName getters later read
    /// that collection to fill their empty values.
    /// </summary>
    public class PotassiumPermanganateViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        /// <summary>
        /// Set to "Permanganate" in the constructor. It is used as the title of the "To Be
        /// Determined" and ErrorMessageAsync dialogs and as the suggested file name in
        /// SaveCurrentFile.
        /// </summary>
        private string _ModuleType;
        public string ModuleType
        {
            get
            {
                return _ModuleType;
            }
            set
            {
                this.ChangeAndNotify(ref _ModuleType, value);
            }
        }
        private string _moduleName;
        public string ModuleName
        {
            get
            {
                return _moduleName;
            }
            set
            {
                this.ChangeAndNotify(ref _moduleName, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// A plain auto-property. Unlike the other inputs, assigning it goes through no
        /// ChangeAndNotify call, so it raises nothing from this class and refreshes no computed
        /// value.
        /// </summary>
        public string UserNotes { get; set; }
        private string _companyName;
        public string CompanyName
        {
            get
            {
                // Lazy fill from shared data. While the field is null, every SharedDataCollection
                // entry is read and the last entry's CompanyName_SharedData wins, so entries
                // holding "A" then "B" give "B". The result is cached without a notification, and
                // once it is non-null it no longer follows later shared data. With no entries, or
                // a null value in the last one, the field stays null and the next read tries
                // again.
                if (_companyName != null)
                    return _companyName;
                else if (SharedDataCollection.Count > 0)
                {
                    string _tempCompanyName = null;
                    foreach (SharedData tempData in SharedDataCollection)
                    {
                        _tempCompanyName = (string)tempData.Data["CompanyName_SharedData"];
                    }

                    _companyName = _tempCompanyName;
                }

                return _companyName;
            }
            set
            {
                this.ChangeAndNotify(ref _companyName, value, CalcPropertiesStringArray);
            }
        }
        private string _projectName;
        public string ProjectName
        {
            get
            {
                // Uses the same lazy, last-entry-wins lookup as CompanyName, keyed by
                // ProjectName_SharedData, and caches the result in the same way.
                if (_projectName != null)
                    return _projectName;
                else if (SharedDataCollection.Count > 0)
                {
                    string _tempProjectName = null;
                    foreach (SharedData tempData in SharedDataCollection)
                    {
                        _tempProjectName = (string)tempData.Data["ProjectName_SharedData"];
                    }

                    _projectName = _tempProjectName;
                }

                return _projectName;
            }
            set
            {
                this.ChangeAndNotify(ref _projectName, value, CalcPropertiesStringArray);
            }
        }
        private string _siteName;
        public string SiteName
        {
            get
            {
                // Uses the same lazy, last-entry-wins lookup as CompanyName, keyed by
                // SiteName_SharedData. Once a non-null name is cached, later shared data does not
                // replace it.
                if (_siteName != null)
                    return _siteName;
                else if (SharedDataCollection.Count > 0)
                {
                    string _tempSiteName = null;
                    foreach (SharedData tempData in SharedDataCollection)
                    {
                        _tempSiteName = (string)tempData.Data["SiteName_SharedData"];
                    }

                    _siteName = _tempSiteName;
                }

                return _siteName;
            }
            set
            {
                this.ChangeAndNotify(ref _siteName, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// These are visibility flags for the three recap grids. The constructor sets them to
        /// false, and reading RecapMaterials1, RecapMaterials2 and RecapMaterials3 sets them again
        /// as a side effect, based on the raw row count.
        /// </summary>
        private bool _recapMaterialGrid1;
        public bool RecapMaterialGrid1
        {
            get
            {
                return _recapMaterialGrid1;
            }
            set
            {
                this.ChangeAndNotify(ref _recapMaterialGrid1, value, CalcPropertiesStringArray);
            }
        }
        private bool _recapMaterialGrid2;
        public bool RecapMaterialGrid2
        {
            get
            {
                return _recapMaterialGrid2;
            }
            set
            {
                this.ChangeAndNotify(ref _recapMaterialGrid2, value, CalcPropertiesStringArray);
            }
        }
        private bool _recapMaterialGrid3;
        public bool RecapMaterialGrid3
        {
            get
            {
                return _recapMaterialGrid3;
            }
            set
            {
                this.ChangeAndNotify(ref _recapMaterialGrid3, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Holds the names of this class's properties, collected by
        /// Helpers.GetNamesOfClassProperties in the constructor. CalcPropertiesStringArray is the
        /// part of this list that the "Calc" filter keeps.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }
        /// <summary>
        /// Most setters hand this array to ChangeAndNotify. It is null until the constructor fills
        /// it, so it has to be built before the first property assignment that passes it.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }
        private double _typicalFlow;
        public double TypicalFlow
        {
            get
            {
                return _typicalFlow;
            }
            set
            {
                this.ChangeAndNotify(ref _typicalFlow, value, CalcPropertiesStringArray);
            }
        }
        private double _dissolvedFe;
        public double DissolvedFe
        {
            get
            {
                return _dissolvedFe;
            }
            set
            {
                // Negative iron input is clamped to zero before it can reach CalcSolidDose, so -3
                // is stored as 0. DissolvedMn has no such clamp, and a negative manganese value is
                // passed on as entered.
                if (value < 0d)
                    value = 0d;
                this.ChangeAndNotify(ref _dissolvedFe, value, CalcPropertiesStringArray);
            }
        }
        private double _dissolvedMn;
        public double DissolvedMn
        {
            get
            {
                return _dissolvedMn;
            }
            set
            {
                this.ChangeAndNotify(ref _dissolvedMn, value, CalcPropertiesStringArray);
            }
        }
        private string _permanganateProductName;
        public string PermanganateProductName
        {
            get
            {
                return _permanganateProductName;
            }
            set
            {
                this.ChangeAndNotify(ref _permanganateProductName, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// InitiatializeDropDowns fills the product selector with Value 1 for sodium and Value 2
        /// for potassium. SetPermanganateProductTypes switches on exactly these two values.
        /// </summary>
        private List<GeneralItem> _permanganateProductTypes;
        public List<GeneralItem> PermanganateProductTypes
        {
            get
            {
                return _permanganateProductTypes;
            }
            set
            {
                this.ChangeAndNotify(ref _permanganateProductTypes, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Runs through SetPermanganateProductNameCommand with the chosen GeneralItem, and a
        /// parameter of another type fails the cast. Value 1 selects sodium and Value 2 potassium.
        /// Any other value changes neither product flag, but the calculated tank size is still
        /// reset to 500 and the recap rows are still rebuilt.
        /// </summary>
        public void SetPermanganateProductTypes(object permanganateProductTypes)
        {
            GeneralItem _TemppermanganateProductTypes = (GeneralItem)permanganateProductTypes;
            // Both products start on their non-bulk container, and the calculated dose-tank size
            // for that container is 500 for either product.
            CalcHDPEDoubleWalledDoseTankSize = 500;
            switch (_TemppermanganateProductTypes.Value)
            {
                case 1:
                    PermanganateProductName = "Sodium Permanganate NaMnO4";
                    ShowSodiumPermanganate = true;
                    ShowPotassiumPermanganate = false;
                    NonBulkTypes = new List<GeneralItem>
                    {
                        new GeneralItem { Name = "Non-Bulk Container (263 gal)", Value = 1 },
                        new GeneralItem { Name = "Bulk Delivery (~3,500 gal)", Value = 2 }
                    };
                    NonBulkName = "Non-Bulk Container (263 gal)";
                    break;
                case 2:
                    PermanganateProductName = "Potassium Permanganate KMnO4";
                    ShowPotassiumPermanganate = true;
                    ShowSodiumPermanganate = false;
                    NonBulkTypes = new List<GeneralItem>
                    {
                        new GeneralItem { Name = "Non-Bulk Container (55 lb Bags/Pails)", Value = 1 },
                        new GeneralItem { Name = "Bulk Container (330 lb Drums)", Value = 2 }
                    };
                    NonBulkName = "Non-Bulk Container (55 lb Bags/Pails)";
                    break;
            }
            // Writes the backing field rather than going through the HDPEDoubleWalledDoseTankSize
            // setter, because that setter would mark the size as user-changed. The call names
            // "HDPEDoubleWalledDoseTankSize" explicitly for the notification. A size the user has
            // already entered is left alone.
            if(!IsHDPEDoubleWalledDoseTankSizeChanged)
                this.ChangeAndNotify(ref _HDPEDoubleWalledDoseTankSize, CalcHDPEDoubleWalledDoseTankSize, "HDPEDoubleWalledDoseTankSize", CalcPropertiesStringArray);
            // InitRecapMaterials replaces the whole row collection, so the potassium-only mix tank
            // and mixer rows appear or disappear with the product. In open-file mode it returns at
            // once and the loaded rows stay.
            InitRecapMaterials();
            // The new rows are added without a change event, so the total is summed here.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }
        /// <summary>
        /// The two Show flags also act as the product selection. The Calc getters branch on them,
        /// testing sodium first, and both SetPermanganateProductTypes and the constructor set them
        /// as an opposite pair.
        /// </summary>
        private bool _showSodiumPermanganate;
        public bool ShowSodiumPermanganate
        {
            get
            {
                return _showSodiumPermanganate;
            }
            set
            {
                this.ChangeAndNotify(ref _showSodiumPermanganate, value, CalcPropertiesStringArray);
            }
        }
        private bool _showPotassiumPermanganate;
        public bool ShowPotassiumPermanganate
        {
            get
            {
                return _showPotassiumPermanganate;
            }
            set
            {
                this.ChangeAndNotify(ref _showPotassiumPermanganate, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Holds the selected container's display text. The unit-cost, days-per-container, refill
        /// and reserve getters compare it by exact string, so it must match the GeneralItem names
        /// letter for letter.
        /// </summary>
        private string _nonBulkName;
        public string NonBulkName
        {
            get
            {
                return _nonBulkName;
            }
            set
            {
                this.ChangeAndNotify(ref _nonBulkName, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Container options for the current product. Both product lists use Value 1 for the
        /// non-bulk choice and Value 2 for the bulk choice, which is what SetNonBulkTypes switches
        /// on.
        /// </summary>
        private List<GeneralItem> _nonBulkTypes;
        public List<GeneralItem> NonBulkTypes
        {
            get
            {
                return _nonBulkTypes;
            }
            set
            {
                this.ChangeAndNotify(ref _nonBulkTypes, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Maps the chosen container Value to the product's container text and calculated dose-tank
        /// size. Sodium bulk delivery gets 4500 and every other product-and-container combination
        /// gets 500. With neither product flag set, the text and calculated size stay unchanged.
        /// For a Value other than 1 or 2 the switch does nothing, and only the final step runs.
        /// </summary>
        public void SetNonBulkTypes(object nonBulkType)
        {
            GeneralItem _tempNonBulkTypes = (GeneralItem)nonBulkType;
            // Example: with sodium selected, Value 2 sets "Bulk Delivery (~3,500 gal)" and a
            // calculated size of 4500. With potassium selected, the same Value gives the drum text
            // and 500.
            switch (_tempNonBulkTypes.Value)
            {
                case 1:
                    if(ShowSodiumPermanganate)
                    {
                        NonBulkName = "Non-Bulk Container (263 gal)";
                        CalcHDPEDoubleWalledDoseTankSize = 500;
                    }
                    else if(ShowPotassiumPermanganate)
                    {
                        NonBulkName = "Non-Bulk Container (55 lb Bags/Pails)";
                        CalcHDPEDoubleWalledDoseTankSize = 500;
                    }
                    break;
                case 2:
                    if(ShowSodiumPermanganate)
                    {
                        NonBulkName = "Bulk Delivery (~3,500 gal)";
                        CalcHDPEDoubleWalledDoseTankSize = 4500;
                    }
                    else if(ShowPotassiumPermanganate)
                    {
                        NonBulkName = "Bulk Container (330 lb Drums)";
                        CalcHDPEDoubleWalledDoseTankSize = 500;
                    }
                    break;
            }
            // Uses the same direct field write as SetPermanganateProductTypes, so a container
            // change moves the displayed tank size only while the user has not typed one in.
            if(!IsHDPEDoubleWalledDoseTankSizeChanged)
                this.ChangeAndNotify(ref _HDPEDoubleWalledDoseTankSize, CalcHDPEDoubleWalledDoseTankSize, "HDPEDoubleWalledDoseTankSize", CalcPropertiesStringArray);
        }
        /// <summary>
        /// This number is compared exactly against 20 and 40 by CalcSolutionDensity and
        /// CalcSolidPercentage. The unit-cost lookup compares the matching Name text instead.
        /// </summary>
        private double _concentrationOfNaMnO4;
        public double ConcentrationOfNaMnO4
        {
            get
            {
                return _concentrationOfNaMnO4;
            }
            set
            {
                this.ChangeAndNotify(ref _concentrationOfNaMnO4, value, CalcPropertiesStringArray);
            }
        }
        private string _concentrationOfNaMnO4Name;
        public string ConcentrationOfNaMnO4Name
        {
            get
            {
                return _concentrationOfNaMnO4Name;
            }
            set
            {
                this.ChangeAndNotify(ref _concentrationOfNaMnO4Name, value, CalcPropertiesStringArray);
            }
        }
        private List<GeneralItem> _concentrationOfNaMnO4Types;
        public List<GeneralItem> ConcentrationOfNaMnO4Types
        {
            get
            {
                return _concentrationOfNaMnO4Types;
            }
            set
            {
                this.ChangeAndNotify(ref _concentrationOfNaMnO4Types, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Only the two offered values, 20 and 40, are applied, and each sets the number and the
        /// text together. Any other Value leaves both as they were.
        /// </summary>
        public void SetConcentrationOfNaMnO4Types(object concentrationOfNaMnO4Types)
        {
            GeneralItem _tempConcentrationOfNaMnO4Types = (GeneralItem)concentrationOfNaMnO4Types;
            switch (_tempConcentrationOfNaMnO4Types.Value)
            {
                case 20:
                    ConcentrationOfNaMnO4 = 20;
                    ConcentrationOfNaMnO4Name = "20%";
                    break;
                case 40:
                    ConcentrationOfNaMnO4 = 40;
                    ConcentrationOfNaMnO4Name = "40%";
                    break;
            }
        }
        private double _concentrationOfKMnO4;
        public double ConcentrationOfKMnO4
        {
            get
            {
                return _concentrationOfKMnO4;
            }
            set
            {
                this.ChangeAndNotify(ref _concentrationOfKMnO4, value, CalcPropertiesStringArray);
            }
        }
        private string _concentrationOfKMnO4Name;
        public string ConcentrationOfKMnO4Name
        {
            get
            {
                return _concentrationOfKMnO4Name;
            }
            set
            {
                this.ChangeAndNotify(ref _concentrationOfKMnO4Name, value, CalcPropertiesStringArray);
            }
        }
        private List<GeneralItem> _concentrationOfKMnO4Types;
        public List<GeneralItem> ConcentrationOfKMnO4Types
        {
            get
            {
                return _concentrationOfKMnO4Types;
            }
            set
            {
                this.ChangeAndNotify(ref _concentrationOfKMnO4Types, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Follows the same pattern for potassium with 1, 2 and 3 percent. An unmatched value
        /// changes nothing, and the constructor starts this choice at 3.
        /// </summary>
        public void SetConcentrationOfKMnO4Types(object concentrationOfKMnO4Types)
        {
            GeneralItem _tempConcentrationOfKMnO4Types = (GeneralItem)concentrationOfKMnO4Types;
            switch (_tempConcentrationOfKMnO4Types.Value)
            {
                case 1:
                    ConcentrationOfKMnO4 = 1;
                    ConcentrationOfKMnO4Name = "1%";
                    break;
                case 2:
                    ConcentrationOfKMnO4 = 2;
                    ConcentrationOfKMnO4Name = "2%";
                    break;
                case 3:
                    ConcentrationOfKMnO4 = 3;
                    ConcentrationOfKMnO4Name = "3%";
                    break;
            }
        }
        private double _HDPEMixTankSize;
        public double HDPEMixTankSize
        {
            get
            {
                return _HDPEMixTankSize;
            }
            set
            {
                this.ChangeAndNotify(ref _HDPEMixTankSize, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// This unit cost is passed with the mix-tank size from CalcKMnO4MixTankSize into
        /// PermanganateCalculations.CalcKMnO4MixTankCost.
        /// </summary>
        private double _mixTankUnitCost;
        public double MixTankUnitCost
        {
            get
            {
                return _mixTankUnitCost;
            }
            set
            {
                this.ChangeAndNotify(ref _mixTankUnitCost, value, CalcPropertiesStringArray);
            }
        }
        private double _electricMixerUnitCost;
        public double ElectricMixerUnitCost
        {
            get
            {
                return _electricMixerUnitCost;
            }
            set
            {
                this.ChangeAndNotify(ref _electricMixerUnitCost, value, CalcPropertiesStringArray);
            }
        }

        private double _calcElectricMixerUnitCost;
        public double CalcElectricMixerUnitCost
        {
            get
            {
                // The mixer counts only for potassium: the getter returns ElectricMixerUnitCost
                // then and 0 otherwise. That keeps the mixer out of the sodium capital subtotal
                // and zeroes the default cost of the mixer recap row.
                if (ShowPotassiumPermanganate)
                    return ElectricMixerUnitCost;
                else
                    return 0d;
            }
            set
            {
                this.ChangeAndNotify(ref _calcElectricMixerUnitCost, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Holds the size picked by the product and container commands, either 500 or 4500.
        /// HDPEDoubleWalledDoseTankSize reports this value until the user enters a size of their
        /// own.
        /// </summary>
        private double _calcHDPEDoubleWalledDoseTankSize;
        public double CalcHDPEDoubleWalledDoseTankSize
        {
            get
            {
                return _calcHDPEDoubleWalledDoseTankSize;
            }
            set
            {
                this.ChangeAndNotify(ref _calcHDPEDoubleWalledDoseTankSize, value, CalcPropertiesStringArray);
            }
        }
        private double _HDPEDoubleWalledDoseTankSize;
        public double HDPEDoubleWalledDoseTankSize
        {
            get
            {
                // Returns the user's size once the setter has run, and the calculated size
                // otherwise. For example, choosing sodium bulk delivery reads 4500. After the user
                // types 1000 it reads 1000 and stops following container changes, because in this
                // class only the constructor clears the flag.
                if (IsHDPEDoubleWalledDoseTankSizeChanged)
                    return _HDPEDoubleWalledDoseTankSize;
                else
                    return CalcHDPEDoubleWalledDoseTankSize;
            }
            set
            {
                // The flag is set on every assignment through this setter, even of an unchanged
                // value, so any write here makes the size user-chosen.
                IsHDPEDoubleWalledDoseTankSizeChanged = true;
                this.ChangeAndNotify(ref _HDPEDoubleWalledDoseTankSize, value, CalcPropertiesStringArray);
            }
        }
        private bool _isHDPEDoubleWalledDoseTankSizeChanged;
        public bool IsHDPEDoubleWalledDoseTankSizeChanged
        {
            get
            {
                return _isHDPEDoubleWalledDoseTankSizeChanged;
            }
            set
            {
                this.ChangeAndNotify(ref _isHDPEDoubleWalledDoseTankSizeChanged, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// These flags mirror HDPECostTypesEnumProperty for bindings. CalcDoseTankCost branches on
        /// the flags, while CalcSecondaryContainment tests the enum itself.
        /// </summary>
        private bool _isHDPECalculated;
        public bool IsHDPECalculated
        {
            get
            {
                return _isHDPECalculated;
            }
            set
            {
                this.ChangeAndNotify(ref _isHDPECalculated, value, CalcPropertiesStringArray);
            }
        }
        private bool _isHDPEUserSpecified;
        public bool IsHDPEUserSpecified
        {
            get
            {
                return _isHDPEUserSpecified;
            }
            set
            {
                this.ChangeAndNotify(ref _isHDPEUserSpecified, value, CalcPropertiesStringArray);
            }
        }
        public enum RadioButtonsHDPECostTypesEnumProperty
        {
            OptionHDPECalculated,
            OptionHDPEUserSpecified
        }
        private RadioButtonsHDPECostTypesEnumProperty _HDPECostTypesEnumProperty;
        public RadioButtonsHDPECostTypesEnumProperty HDPECostTypesEnumProperty
        {
            get
            {
                return _HDPECostTypesEnumProperty;
            }
            set
            {
                // Clears both flags first and then sets the one matching the new option, so for
                // the two defined options exactly one flag ends up true.
                IsHDPECalculated = false;
                IsHDPEUserSpecified = false;
                if (value == RadioButtonsHDPECostTypesEnumProperty.OptionHDPECalculated)
                    IsHDPECalculated = true;
                if (value == RadioButtonsHDPECostTypesEnumProperty.OptionHDPEUserSpecified)
                    IsHDPEUserSpecified = true;
                this.ChangeAndNotify(ref _HDPECostTypesEnumProperty, value, CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// CalcDoseTankCost uses this unit cost together with the effective tank size, and only
        /// under the calculated cost option.
        /// </summary>
        private double _HDPEDoubleWalledDoseTankUnitCost;
        public double HDPEDoubleWalledDoseTankUnitCost
        {
            get
            {
                return _HDPEDoubleWalledDoseTankUnitCost;
            }
            set
            {
                this.ChangeAndNotify(ref _HDPEDoubleWalledDoseTankUnitCost, value, CalcPropertiesStringArray);
            }
        }
        private bool _isSecondaryContainment;
        public bool IsSecondaryContainment
        {
            get
            {
                return _isSecondaryContainment;
            }
            set
            {
                this.ChangeAndNotify(ref _isSecondaryContainment, value, CalcPropertiesStringArray);
            }
        }

        private double _secondaryContainment;
        public double SecondaryContainment
        {
            get
            {
                return _secondaryContainment;
            }
            set
            {
                this.ChangeAndNotify(ref _secondaryContainment, value, CalcPropertiesStringArray);
            }
        }
        private double _HDPEDoubleWalledDoseTankUserSpecifiedCost;
        public double HDPEDoubleWalledDoseTankUserSpecifiedCost
        {
            get
            {
                return _HDPEDoubleWalledDoseTankUserSpecifiedCost;
            }
            set
            {
                this.ChangeAndNotify(ref _HDPEDoubleWalledDoseTankUserSpecifiedCost, value, CalcPropertiesStringArray);
            }
        }
        private bool _isDosingSkidUnitCost;
        public bool IsDosingSkidUnitCost
        {
            get
            {
                return _isDosingSkidUnitCost;
            }
            set
            {
                this.ChangeAndNotify(ref _isDosingSkidUnitCost, value, CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Kept as decimal, unlike most costs here, so CalcDosingSkid enters CalcCapitalSubTotal
        /// and the recap row without a cast.
        /// </summary>
        private decimal _dosingSkidUnitCost;
        public decimal DosingSkidUnitCost
        {
            get
            {
                return _dosingSkidUnitCost;
            }
            set
            {
                this.ChangeAndNotify(ref _dosingSkidUnitCost, value, CalcPropertiesStringArray);
            }
        }
        private bool _isStorageBuilding;
        public bool IsStorageBuilding
        {
            get
            {
                return _isStorageBuilding;
            }
            set
            {
                this.ChangeAndNotify(ref _isStorageBuilding, value, CalcPropertiesStringArray);
            }
        }
        public enum RadioButtonsStorageBuildingOptionsEnum
        {
            OptionEstimate,
            OptionCustom
        }
        private RadioButtonsStorageBuildingOptionsEnum _storageBuildingOptionsEnumProperty;
        public RadioButtonsStorageBuildingOptionsEnum StorageBuildingOptionsEnumProperty
        {
            get
            {
                return _storageBuildingOptionsEnumProperty;
            }
            set
            {
                // Uses the same clear-then-set pattern as the HDPE cost option. Note that
                // CalcStorageBuildingCost tests the enum itself and not these two flags.
                IsStorageBuildingEstimate = false;
                IsStorageBuildingUserSpecified = false;
                if (value == RadioButtonsStorageBuildingOptionsEnum.OptionEstimate)
                    IsStorageBuildingEstimate = true;
                if (value == RadioButtonsStorageBuildingOptionsEnum.OptionCustom)
                    IsStorageBuildingUserSpecified = true;
                this.ChangeAndNotify(ref _storageBuildingOptionsEnumProperty, value, CalcPropertiesStringArray);
            }
        }

        private bool _isStorageBuildingEstimate;
        public bool IsStorageBuildingEstimate
        {
            get
            {
                return _isStorageBuildingEstimate;
            }
            set
            {
                this.ChangeAndNotify(ref _isStorageBuildingEstimate, value, CalcPropertiesStringArray);
            }
        }
        private bool _isStorageBuildingUserSpecified;
        public bool IsStorageBuildingUserSpecified
        {
            get
            {
                return _isStorageBuildingUserSpecified;
            }
            set
            {
                this.ChangeAndNotify(ref _isStorageBuildingUserSpecified, value, CalcPropertiesStringArray);
            }
        }
        private double _storageBuildingSize;
        public double StorageBuildingSize
        {
            get
            {
                return _storageBuildingSize;
            }
            set
            {
                // The user is warned when the tank's footprint, from CalcBuildingError, exceeds 75%
                // of the entered area. For example, at 80 sq ft the tank takes 70.93% and no
                // warning is shown. The value is stored either way.
                if (PermanganateCalculations.CalcBuildingError(value) > 75)
                {
                    // Raises the flyout as a warning with IsError true. The else branch calls
                    // ShowNoError, which clears every error state, including the 300 gal mix-tank
                    // note that CalcKMnO4MixTankSize may have raised.
                    ShowError("Storage Building square footage may need to be increased due to square footage of Tank.", true);
                }
                else
                {
                    ShowNoError();
                }
                this.ChangeAndNotify(ref _storageBuildingSize, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Passed with StorageBuildingSize to PermanganateCalculations.CalcTankBuildingCost, but
        /// only when the estimate option is chosen and IsStorageBuilding is set.
        /// </summary>
        private double _storageBuildingEstimate;
        public double StorageBuildingEstimate
        {
            get
            {
                return _storageBuildingEstimate;
            }
            set
            {
                this.ChangeAndNotify(ref _storageBuildingEstimate, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// CalcStorageBuildingCost returns this cost as entered under the custom option, with no
        /// size involved.
        /// </summary>
        private double _storageBuildingUserSpecified;
        public double StorageBuildingUserSpecified
        {
            get
            {
                return _storageBuildingUserSpecified;
            }
            set
            {
                this.ChangeAndNotify(ref _storageBuildingUserSpecified, value, CalcPropertiesStringArray);
            }
        }
        private bool _isCleanWaterTankCost;
        public bool IsCleanWaterTankCost
        {
            get
            {
                return _isCleanWaterTankCost;
            }
            set
            {
                this.ChangeAndNotify(ref _isCleanWaterTankCost, value, CalcPropertiesStringArray);
            }
        }
        private double _cleanWaterTankCost;
        public double CleanWaterTankCost
        {
            get
            {
                return _cleanWaterTankCost;
            }
            set
            {
                this.ChangeAndNotify(ref _cleanWaterTankCost, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCleanWaterTankCost;
        public double CalcCleanWaterTankCost
        {
            get
            {
                // Works as an include/exclude toggle: the entered cost counts only while
                // IsCleanWaterTankCost is set. Unchecking it zeroes both the capital line and the
                // clean water tank recap default, while CleanWaterTankCost keeps the typed value.
                if (this.IsCleanWaterTankCost)
                    return this.CleanWaterTankCost;
                else
                    return 0d;
            }
            set
            {
                this.ChangeAndNotify(ref _calcCleanWaterTankCost, value);
            }
        }

        private bool _isEyeWashStationCost;
        public bool IsEyeWashStationCost
        {
            get
            {
                return _isEyeWashStationCost;
            }
            set
            {
                this.ChangeAndNotify(ref _isEyeWashStationCost, value, CalcPropertiesStringArray);
            }
        }
        private double _eyeWashStationCost;
        public double EyeWashStationCost
        {
            get
            {
                return _eyeWashStationCost;
            }
            set
            {
                this.ChangeAndNotify(ref _eyeWashStationCost, value, CalcPropertiesStringArray);
            }
        }
        private double _calcEyeWashStationCost;
        public double CalcEyeWashStationCost
        {
            get
            {
                // Follows the same toggle pattern as CalcCleanWaterTankCost, gated by
                // IsEyeWashStationCost, and also feeds the eye wash station recap row.
                if (this.IsEyeWashStationCost)
                    return this.EyeWashStationCost;
                else
                    return 0d;
            }
            set
            {
                this.ChangeAndNotify(ref _calcEyeWashStationCost, value);
            }
        }
        private bool _isElectricHeatingSystem;
        public bool IsElectricHeatingSystem
        {
            get
            {
                return _isElectricHeatingSystem;
            }
            set
            {
                this.ChangeAndNotify(ref _isElectricHeatingSystem, value, CalcPropertiesStringArray);
            }
        }

        private double _electricHeatingSystem;
        public double ElectricHeatingSystem
        {
            get
            {
                return _electricHeatingSystem;
            }
            set
            {
                this.ChangeAndNotify(ref _electricHeatingSystem, value, CalcPropertiesStringArray);
            }
        }
        private double _calcElectricHeatingSystemCost;
        public double CalcElectricHeatingSystemCost
        {
            get
            {
                // Follows the same toggle pattern. IsElectricHeatingSystem also gates
                // CalcBuildingHeaterOperationalTime and CalcBuildingHeaterWattage, so turning it
                // off zeroes the heater's capital line, recap default and wattage in the electric
                // estimate.
                if (this.IsElectricHeatingSystem)
                    return this.ElectricHeatingSystem;
                else
                    return 0d;
            }
            set
            {
                this.ChangeAndNotify(ref _calcElectricHeatingSystemCost, value);
            }
        }
        /// <summary>
        /// Hours run per day. It feeds daily solid consumption, the liquid dose and both annual
        /// operating-time figures.
        /// </summary>
        private double _chemicalSystemOperationalTimeHrsPerDay;
        public double ChemicalSystemOperationalTimeHrsPerDay
        {
            get
            {
                return _chemicalSystemOperationalTimeHrsPerDay;
            }
            set
            {
                this.ChangeAndNotify(ref _chemicalSystemOperationalTimeHrsPerDay, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Days run per year. It multiplies into annual solid consumption and gallons per year, and
        /// together with hours per day gives the annual hours.
        /// </summary>
        private double _chemicalSystemOperationalTimeDaysPerYear;
        public double ChemicalSystemOperationalTimeDaysPerYear
        {
            get
            {
                return _chemicalSystemOperationalTimeDaysPerYear;
            }
            set
            {
                this.ChangeAndNotify(ref _chemicalSystemOperationalTimeDaysPerYear, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// CalcAnnualCostElectricEstimated passes this raw value, not
        /// CalcBuildingHeaterOperationalTime, so only the heater wattage goes through the heating
        /// toggle.
        /// </summary>
        private double _buildingHeaterOperationalTime;
        public double BuildingHeaterOperationalTime
        {
            get
            {
                return _buildingHeaterOperationalTime;
            }
            set
            {
                this.ChangeAndNotify(ref _buildingHeaterOperationalTime, value, CalcPropertiesStringArray);
            }
        }
        private double _calcBuildingHeaterOperationalTime;
        public double CalcBuildingHeaterOperationalTime
        {
            get
            {
                // Returns the heater hours only while the heating system is included, and 0
                // otherwise.
                if (this.IsElectricHeatingSystem)
                    return this.BuildingHeaterOperationalTime;
                else
                    return 0d;
            }
            set
            {
                this.ChangeAndNotify(ref _calcBuildingHeaterOperationalTime, value);
            }
        }
        /// <summary>
        /// Passed with CalcSystemOperationalTimeAnnualHours as the pump part of the electric
        /// estimate.
        /// </summary>
        private double _dosingSkidPumpWattage;
        public double DosingSkidPumpWattage
        {
            get
            {
                return _dosingSkidPumpWattage;
            }
            set
            {
                this.ChangeAndNotify(ref _dosingSkidPumpWattage, value, CalcPropertiesStringArray);
            }
        }
        private double _buildingHeaterWattage;
        public double BuildingHeaterWattage
        {
            get
            {
                return _buildingHeaterWattage;
            }
            set
            {
                this.ChangeAndNotify(ref _buildingHeaterWattage, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// The electricity price passed as the last argument of
        /// PermanganateCalculations.CalcAnnualElectricCost.
        /// </summary>
        private double _unitCostOfElectricity;
        public double UnitCostOfElectricity
        {
            get
            {
                return _unitCostOfElectricity;
            }
            set
            {
                this.ChangeAndNotify(ref _unitCostOfElectricity, value, CalcPropertiesStringArray);
            }
        }
        private double _calcBuildingHeaterWattage;
        public double CalcBuildingHeaterWattage
        {
            get
            {
                if (this.IsElectricHeatingSystem)
                    return this.BuildingHeaterWattage;
                else
                    return 0d;
            }
            set
            {
                this.ChangeAndNotify(ref _calcBuildingHeaterWattage, value);
            }
        }
        private double _unitCostOfNaMnO4Delivered;
        public double UnitCostOfNaMnO4Delivered
        {
            get
            {
                return _unitCostOfNaMnO4Delivered;
            }
            set
            {
                this.ChangeAndNotify(ref _unitCostOfNaMnO4Delivered, value, CalcPropertiesStringArray);
            }
        }
        private double _unitCostOfKMnO4Delivered;
        public double UnitCostOfKMnO4Delivered
        {
            get
            {
                return _unitCostOfKMnO4Delivered;
            }
            set
            {
                this.ChangeAndNotify(ref _unitCostOfKMnO4Delivered, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// When set, CalcUnitCostOfNaMnO4Delivered returns its stored value instead of the table
        /// lookup, so an amount written through that Calc setter stands.
        /// </summary>
        private bool _editUnitCostOfNaMnO4Delivered;
        public bool EditUnitCostOfNaMnO4Delivered
        {
            get
            {
                return _editUnitCostOfNaMnO4Delivered;
            }
            set
            {
                this.ChangeAndNotify(ref _editUnitCostOfNaMnO4Delivered, value, CalcPropertiesStringArray);
            }
        }
        private bool _editUnitCostOfKMnO4Delivered;
        public bool EditUnitCostOfKMnO4Delivered
        {
            get
            {
                return _editUnitCostOfKMnO4Delivered;
            }
            set
            {
                this.ChangeAndNotify(ref _editUnitCostOfKMnO4Delivered, value, CalcPropertiesStringArray);
            }
        }
        private double _calcUnitCostOfNaMnO4Delivered;
        public double CalcUnitCostOfNaMnO4Delivered
        {
            get
            {
                // With editing on, the stored value is returned untouched. That value starts as
                // the last looked-up default, because every lookup below also writes the field.
                if (EditUnitCostOfNaMnO4Delivered)
                    return _calcUnitCostOfNaMnO4Delivered;

                // The lookup keys on product, container text and concentration text. For example,
                // sodium with "Non-Bulk Container (263 gal)" and "20%" gives 0.9, and bulk
                // delivery at "40%" gives 1.44. When nothing matches, as with potassium selected,
                // the field keeps whatever it last held.
                if (ShowSodiumPermanganate && NonBulkName == "Bulk Delivery (~3,500 gal)" && ConcentrationOfNaMnO4Name == "20%")
                {
                    _calcUnitCostOfNaMnO4Delivered = 0.72;
                }
                else if (ShowSodiumPermanganate && NonBulkName == "Bulk Delivery (~3,500 gal)" && ConcentrationOfNaMnO4Name == "40%")
                {
                    _calcUnitCostOfNaMnO4Delivered = 1.44;
                }
                else if (ShowSodiumPermanganate && NonBulkName == "Non-Bulk Container (263 gal)" && ConcentrationOfNaMnO4Name == "20%")
                {
                    _calcUnitCostOfNaMnO4Delivered = 0.9;
                }
                else if (ShowSodiumPermanganate && NonBulkName == "Non-Bulk Container (263 gal)" && ConcentrationOfNaMnO4Name == "40%")
                {
                    _calcUnitCostOfNaMnO4Delivered = 1.85;
                }

                return _calcUnitCostOfNaMnO4Delivered;
            }
            set
            {
                this.ChangeAndNotify(ref _calcUnitCostOfNaMnO4Delivered, value, CalcPropertiesStringArray);
            }
        }

        private double _calcUnitCostOfKMnO4Delivered;
        public double CalcUnitCostOfKMnO4Delivered
        {
            get
            {
                // Editing works as for NaMnO4. This lookup depends only on the container: 3.5 for
                // the 55 lb bags or pails and 2.90 for the 330 lb drums. Concentration plays no
                // part.
                if (EditUnitCostOfKMnO4Delivered)
                    return _calcUnitCostOfKMnO4Delivered;

                // With sodium selected neither branch matches, so the previous potassium price is
                // returned unchanged.
                if (ShowPotassiumPermanganate && NonBulkName == "Non-Bulk Container (55 lb Bags/Pails)")
                {
                    _calcUnitCostOfKMnO4Delivered = 3.5;
                }
                else if (ShowPotassiumPermanganate && NonBulkName == "Bulk Container (330 lb Drums)")
                {
                    _calcUnitCostOfKMnO4Delivered = 2.90;
                }
                return _calcUnitCostOfKMnO4Delivered;
            }
            set
            {
                this.ChangeAndNotify(ref _calcUnitCostOfKMnO4Delivered, value, CalcPropertiesStringArray);
            }
        }
        private string _calcSizingSummaryTitle;
        public string CalcSizingSummaryTitle
        {
            get
            {
                // Returns the heading text for the selected product, or an empty string when
                // neither product flag is set.
                if(ShowSodiumPermanganate)
                    return "NaMnO4";
                else if(ShowPotassiumPermanganate)
                    return "KMnO4";
                else
                    return "";
            }
            set
            {
                this.ChangeAndNotify(ref _calcSizingSummaryTitle, value);
            }
        }
        private double _calcUnitCostOfPermanganate;
        public double CalcUnitCostOfPermanganate
        {
            get
            {
                // Picks the delivered unit cost of the selected product. With neither flag set it
                // returns the last chosen value. Chemical cost and solution pricing both read it.
                if (ShowSodiumPermanganate)
                    _calcUnitCostOfPermanganate = this.CalcUnitCostOfNaMnO4Delivered;
                else if (ShowPotassiumPermanganate)
                    _calcUnitCostOfPermanganate = this.CalcUnitCostOfKMnO4Delivered;

                return _calcUnitCostOfPermanganate;
            }
            set
            {
                this.ChangeAndNotify(ref _calcUnitCostOfPermanganate, value);
            }
        }
        private double _calcSolutionPricing;
        public double CalcSolutionPricing
        {
            get
            {
                // Computed on every read from the selected unit cost and CalcSolutionDensity
                // through PermanganateCalculations.CalcSolutionPricing.
                return PermanganateCalculations.CalcSolutionPricing(CalcUnitCostOfPermanganate, CalcSolutionDensity);
            }
            set
            {
                this.ChangeAndNotify(ref _calcSolutionPricing, value);
            }
        }
        private double _calcSolutionDensity;
        public double CalcSolutionDensity
        {
            get
            {
                // Density comes from the product and an exact match on concentration: sodium 20
                // gives 9.67 and 40 gives 11.55, while potassium 1, 2 and 3 give 8.403, 8.453 and
                // 8.51. A concentration outside these values, such as 30 loaded from a file,
                // leaves the previous density in place.
                if (ShowSodiumPermanganate)
                {
                    if(ConcentrationOfNaMnO4 == 20 )
                    {
                        _calcSolutionDensity = 9.67;
                    }
                    else if (ConcentrationOfNaMnO4 == 40)
                    {
                        _calcSolutionDensity = 11.55;
                    }
                }
                else if (ShowPotassiumPermanganate)
                {
                    if (ConcentrationOfKMnO4 == 1)
                    {
                        _calcSolutionDensity = 8.403;
                    }
                    else if (ConcentrationOfKMnO4 == 2)
                    {
                        _calcSolutionDensity = 8.453;
                    }
                    else if (ConcentrationOfKMnO4 == 3)
                    {
                        _calcSolutionDensity = 8.51;
                    }
                }

                return _calcSolutionDensity;
            }
            set
            {
                this.ChangeAndNotify(ref _calcSolutionDensity, value);
            }
        }
        private double _calcSolidPercentage;
        public double CalcSolidPercentage
        {
            get
            {
                // Uses the same exact-match table shape as CalcSolutionDensity: sodium 20 gives
                // 1.93 and 40 gives 4.62, while potassium 1, 2 and 3 give 0.084, 0.1691 and
                // 0.2554. No match keeps the previous value, which then flows into
                // CalcPermanganateSolutionDoseGPD.
                if (ShowSodiumPermanganate)
                {
                    if (ConcentrationOfNaMnO4 == 20)
                    {
                        _calcSolidPercentage = 1.93;
                    }
                    else if (ConcentrationOfNaMnO4 == 40)
                    {
                        _calcSolidPercentage = 4.62;
                    }
                }
                else if (ShowPotassiumPermanganate)
                {
                    if(ConcentrationOfKMnO4 == 1)
                    {
                        _calcSolidPercentage = 0.084;
                    }
                    else if (ConcentrationOfKMnO4 == 2)
                    {
                        _calcSolidPercentage = 0.1691;
                    }
                    else if (ConcentrationOfKMnO4 == 3)
                    {
                        _calcSolidPercentage = 0.2554;
                    }
                }

                return _calcSolidPercentage;
            }
            set
            {
                this.ChangeAndNotify(ref _calcSolidPercentage, value);
            }
        }
        private double _calcSolidDose;
        public double CalcSolidDose
        {
            get
            {
                // Each product has its own PermanganateCalculations formula, and both take
                // dissolved manganese before iron. With neither flag set the last dose is
                // returned. Fe arrives already clamped at zero or above, while Mn is passed as
                // entered.
                if(ShowSodiumPermanganate)
                {
                    _calcSolidDose = PermanganateCalculations.CalcNaMnO4Dose(DissolvedMn, DissolvedFe);
                }
                else if (ShowPotassiumPermanganate)
                {
                    _calcSolidDose = PermanganateCalculations.CalcKMnO4Dose(DissolvedMn, DissolvedFe);
                }

                return _calcSolidDose;
            }
            set
            {
                this.ChangeAndNotify(ref _calcSolidDose, value);
            }
        }
        private double _calcSolidDailyConsumption;
        public double CalcSolidDailyConsumption
        {
            get
            {
                // This is the start of the consumption chain. Dose, TypicalFlow and hours per day
                // give the daily solid use, on which the annual, solution-gallon and per-container
                // figures are all built.
                return PermanganateCalculations.CalcSolidDailyConsumption(CalcSolidDose, TypicalFlow, ChemicalSystemOperationalTimeHrsPerDay);
            }
            set
            {
                this.ChangeAndNotify(ref _calcSolidDailyConsumption, value);
            }
        }
        private double _calcSystemOperationalTimeAnnualDays;
        public double CalcSystemOperationalTimeAnnualDays
        {
            get
            {
                // Derived from hours per day alone. ChemicalSystemOperationalTimeDaysPerYear is
                // not an input to this figure.
                return PermanganateCalculations.CalcSystemOperationalTimeAnnualDays(ChemicalSystemOperationalTimeHrsPerDay);
            }
            set
            {
                this.ChangeAndNotify(ref _calcSystemOperationalTimeAnnualDays, value);
            }
        }
        private double _calcSystemOperationalTimeAnnualHours;
        public double CalcSystemOperationalTimeAnnualHours
        {
            get
            {
                // Annual hours come from hours per day and days per year. This value is the pump
                // running time used in CalcAnnualCostElectricEstimated.
                return PermanganateCalculations.CalcSystemOperationalTimeAnnualHours(ChemicalSystemOperationalTimeHrsPerDay, ChemicalSystemOperationalTimeDaysPerYear);
            }
            set
            {
                this.ChangeAndNotify(ref _calcSystemOperationalTimeAnnualHours, value);
            }
        }
        private double _calcSolidAnnualConsumption;
        public double CalcSolidAnnualConsumption
        {
            get
            {
                // This multiplies daily consumption, which already counts the hours run per day,
                // by the days run per year.
                _calcSolidAnnualConsumption = PermanganateCalculations.CalcSolidAnnualConsumption(CalcSolidDailyConsumption, ChemicalSystemOperationalTimeDaysPerYear);
                return _calcSolidAnnualConsumption;
            }
            set
            {
                this.ChangeAndNotify(ref _calcSolidDailyConsumption, value);
            }
        }
        private double _calcPermanganateSolutionDoseGPD;
        public double CalcPermanganateSolutionDoseGPD
        {
            get
            {
                // Turns the daily solid use into solution gallons per day through the solid
                // percentage of the selected concentration. This GPD then drives the liquid dose,
                // the mix-tank size, refill frequency, reserve capacity and the sodium
                // days-per-container figure.
                return PermanganateCalculations.CalcPermanganateSolutionDoseGPD(CalcSolidDailyConsumption, CalcSolidPercentage);
            }
            set
            {
                this.ChangeAndNotify(ref _calcPermanganateSolutionDoseGPD, value);
            }
        }
        private double _calcPermanganateSolutionDoseGPY;
        public double CalcPermanganateSolutionDoseGPY
        {
            get
            {
                // Gallons per year, computed from the gallons per day and the days run per year.
                return PermanganateCalculations.CalcPermanganateSolutionDoseGPY(CalcPermanganateSolutionDoseGPD, ChemicalSystemOperationalTimeDaysPerYear);
            }
            set
            {
                this.ChangeAndNotify(ref _calcPermanganateSolutionDoseGPY, value);
            }
        }
        private double _calcPermanganateSolutionDose_LBS_PY;
        public double CalcPermanganateSolutionDose_LBS_PY
        {
            get
            {
                // The gallons per year multiplied by the solution density. For example, 1,000
                // gallons per year at the sodium 20 percent density of 9.67 gives 9,670.
                return CalcPermanganateSolutionDoseGPY * CalcSolutionDensity;
            }
            set
            {
                this.ChangeAndNotify(ref _calcPermanganateSolutionDose_LBS_PY, value);
            }
        }
        private double _calcLiquidDose;
        public double CalcLiquidDose
        {
            get
            {
                // Computed from the solution gallons per day and the hours run per day by
                // PermanganateCalculations.CalcLiquidDose.
                return PermanganateCalculations.CalcLiquidDose(CalcPermanganateSolutionDoseGPD, ChemicalSystemOperationalTimeHrsPerDay);
            }
            set
            {
                this.ChangeAndNotify(ref _calcLiquidDose, value);
            }
        }
        private double _calcNumberOfDaysPerSelectedContainer;
        public double CalcNumberOfDaysPerSelectedContainer
        {
            get
            {
                // Sodium counts days from the solution gallons per day, and potassium from the
                // daily solid consumption. Each branch also writes
                // CalcNumberOfDaysPerSelectedContainerText, so that label is current only after
                // this getter has been read. An unmatched container text changes neither the
                // number nor the label.
                if (ShowSodiumPermanganate)
                {
                    if (NonBulkName == "Bulk Delivery (~3,500 gal)")
                    {
                        _calcNumberOfDaysPerSelectedContainer = PermanganateCalculations.CalcNaMnO4BulkQuantity(CalcPermanganateSolutionDoseGPD);
                        CalcNumberOfDaysPerSelectedContainerText = "Bulk Container";
                    }
                    else if (NonBulkName == "Non-Bulk Container (263 gal)")
                    {
                        _calcNumberOfDaysPerSelectedContainer = PermanganateCalculations.CalcNaMnO4NonBulkQuantity(CalcPermanganateSolutionDoseGPD);
                        CalcNumberOfDaysPerSelectedContainerText = "263 gal Container";
                    }
                }
                else if (ShowPotassiumPermanganate)
                {
                    if (NonBulkName == "Non-Bulk Container (55 lb Bags/Pails)")
                    {
                        _calcNumberOfDaysPerSelectedContainer = PermanganateCalculations.CalcKMnO4DaysPer55lb(CalcSolidDailyConsumption);
                        CalcNumberOfDaysPerSelectedContainerText = "55 lb Bags/Pails";

                    }
                    else if (NonBulkName == "Bulk Container (330 lb Drums)")
                    {
                        _calcNumberOfDaysPerSelectedContainer = PermanganateCalculations.CalcKMnO4DaysPer330lb(CalcSolidDailyConsumption);
                        CalcNumberOfDaysPerSelectedContainerText = "330 lb Drums";
                    }
                }

                return _calcNumberOfDaysPerSelectedContainer;
            }
            set
            {
                this.ChangeAndNotify(ref _calcNumberOfDaysPerSelectedContainer, value);
            }
        }
        /// <summary>
        /// This label is written only by CalcNumberOfDaysPerSelectedContainer, for example "263 gal
        /// Container" or "330 lb Drums".
        /// </summary>
        private string _calcNumberOfDaysPerSelectedContainerText;
        public string CalcNumberOfDaysPerSelectedContainerText
        {
            get
            {
                return _calcNumberOfDaysPerSelectedContainerText;
            }
            set
            {
                this.ChangeAndNotify(ref _calcNumberOfDaysPerSelectedContainerText, value);
            }
        }
        /// <summary>
        /// When set, CalcKMnO4MixTankSize returns the value stored through its setter instead of
        /// sizing the tank from demand.
        /// </summary>
        private bool _editKMnO4MixTankSize;
        public bool EditKMnO4MixTankSize
        {
            get
            {
                return _editKMnO4MixTankSize;
            }
            set
            {
                this.ChangeAndNotify(ref _editKMnO4MixTankSize, value, CalcPropertiesStringArray);
            }
        }
        private double _calcKMnO4MixTankSize;
        public double CalcKMnO4MixTankSize
        {
            get
            {
                // Sodium has no mix tank, so the size is 0, and CalcKMnO4MixTankCost separately
                // returns 0 for sodium as well.
                if (ShowSodiumPermanganate)
                    return 0;
                else if (ShowPotassiumPermanganate)
                {
                    if (EditKMnO4MixTankSize)
                        return _calcKMnO4MixTankSize;

                    // Demand at or below 300 GPD gets the 300 gal floor and an informational note
                    // with IsError false. Above that, the volume comes from CalcKMnO4MixTankVolume
                    // and the error state is cleared. For example, 120 GPD gives 300 with the
                    // note, and 450 GPD gives CalcKMnO4MixTankVolume(450). Because this getter
                    // drives the flyout, each read can open or close it.
                    if (CalcPermanganateSolutionDoseGPD <= 300)
                    {
                        ShowError("The default minimum tank size is 300 gal. User can either accept this generated default size or enter a custom size.", false);
                        _calcKMnO4MixTankSize = 300;
                    }
                    else
                    {
                        _calcKMnO4MixTankSize = PermanganateCalculations.CalcKMnO4MixTankVolume(CalcPermanganateSolutionDoseGPD);
                        ShowNoError();
                    }
                }

                return _calcKMnO4MixTankSize;
            }
            set
            {
                this.ChangeAndNotify(ref _calcKMnO4MixTankSize, value, CalcPropertiesStringArray);
            }
        }
        private double _calcKMnO4MixTankCost;
        public double CalcKMnO4MixTankCost
        {
            get
            {
                // Potassium only. The size comes from CalcKMnO4MixTankSize and may be the 300 gal
                // floor or a user-entered value.
                if (ShowPotassiumPermanganate)
                    return PermanganateCalculations.CalcKMnO4MixTankCost(CalcKMnO4MixTankSize, MixTankUnitCost);
                else
                    return 0d;
            }
            set
            {
                this.ChangeAndNotify(ref _calcKMnO4MixTankCost, value);
            }
        }
        private double _calcDoseTankRefillFrequency;
        public double CalcDoseTankRefillFrequency
        {
            get
            {
                // For sodium the formula is chosen by container text. For potassium it is chosen
                // by dose-tank size, with sizes below 3500 using the non-bulk formula. The size is
                // read from HDPEDoubleWalledDoseTankSize, so a user-entered size is taken into
                // account.
                if (ShowSodiumPermanganate)
                {
                    if (NonBulkName == "Bulk Delivery (~3,500 gal)")
                    {
                        _calcDoseTankRefillFrequency = PermanganateCalculations.CalcRefillFrequencyBulk(CalcPermanganateSolutionDoseGPD);
                    }
                    else if (NonBulkName == "Non-Bulk Container (263 gal)")
                    {
                        _calcDoseTankRefillFrequency = PermanganateCalculations.CalcRefillFrequencyNonBulk(HDPEDoubleWalledDoseTankSize, CalcPermanganateSolutionDoseGPD);
                    }
                }
                else if (ShowPotassiumPermanganate)
                {
                    if(HDPEDoubleWalledDoseTankSize < 3500)
                    {
                        _calcDoseTankRefillFrequency = PermanganateCalculations.CalcRefillFrequencyNonBulk(HDPEDoubleWalledDoseTankSize, CalcPermanganateSolutionDoseGPD);
                    }
                    else
                    {
                        _calcDoseTankRefillFrequency = PermanganateCalculations.CalcRefillFrequencyBulk(CalcPermanganateSolutionDoseGPD);
                    }
                }

                return _calcDoseTankRefillFrequency;
            }
            set
            {
                this.ChangeAndNotify(ref _calcDoseTankRefillFrequency, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDoseTankReserveCapacity;
        public double CalcDoseTankReserveCapacity
        {
            get
            {
                // Uses the same split as the refill frequency, but the potassium cutoff here is
                // 4500. A potassium size of 4000 therefore uses the bulk refill formula and the
                // non-bulk reserve formula. Both reserve formulas take the tank size and the
                // gallons per day.
                if (ShowSodiumPermanganate)
                {
                    if (NonBulkName == "Bulk Delivery (~3,500 gal)")
                    {
                        _calcDoseTankReserveCapacity = PermanganateCalculations.CalcReserveCapacityBulk(HDPEDoubleWalledDoseTankSize, CalcPermanganateSolutionDoseGPD);
                    }
                    else if (NonBulkName == "Non-Bulk Container (263 gal)")
                    {
                        _calcDoseTankReserveCapacity = PermanganateCalculations.CalcReserveCapacityNonBulk(HDPEDoubleWalledDoseTankSize, CalcPermanganateSolutionDoseGPD);
                    }
                }
                else if (ShowPotassiumPermanganate)
                {
                    if(HDPEDoubleWalledDoseTankSize < 4500)
                    {
                        _calcDoseTankReserveCapacity = PermanganateCalculations.CalcReserveCapacityNonBulk(HDPEDoubleWalledDoseTankSize, CalcPermanganateSolutionDoseGPD);
                    }
                    else
                    {
                        _calcDoseTankReserveCapacity = PermanganateCalculations.CalcReserveCapacityBulk(HDPEDoubleWalledDoseTankSize, CalcPermanganateSolutionDoseGPD);
                    }
                }

                return _calcDoseTankReserveCapacity;
            }
            set
            {
                this.ChangeAndNotify(ref _calcDoseTankReserveCapacity, value, CalcPropertiesStringArray);
            }
        }
        private decimal _calcDosingSkid;
        public decimal CalcDosingSkid
        {
            get
            {
                // The skid is included only while IsDosingSkidUnitCost is set, and otherwise this
                // returns decimal zero. That also zeroes the default cost of the dosing skid recap
                // row.
                if (this.IsDosingSkidUnitCost)
                {
                    return this.DosingSkidUnitCost;
                }
                else
                {
                    return Decimal.Zero;
                }

            }
            set
            {
                this.ChangeAndNotify(ref _calcDosingSkid, value);
            }
        }
        private double _calcDoseTankCost;
        public double CalcDoseTankCost
        {
            get
            {
                // The calculated option sends the effective tank size and unit cost to
                // PermanganateCalculations.CalcDoseTankCost. The user option returns the entered
                // amount, and with neither flag set the cost is 0.
                if (this.IsHDPECalculated)
                {
                    return PermanganateCalculations.CalcDoseTankCost(HDPEDoubleWalledDoseTankSize, HDPEDoubleWalledDoseTankUnitCost);
                }
                else if (this.IsHDPEUserSpecified)
                {
                    return this.HDPEDoubleWalledDoseTankUserSpecifiedCost;
                }
                else
                {
                    return 0;
                }

            }
            set
            {
                this.ChangeAndNotify(ref _calcDoseTankCost, value);
            }
        }
        private double _calcSecondaryContainment;
        public double CalcSecondaryContainment
        {
            get
            {
                // Containment is costed only with the box checked and the calculated tank option.
                // Choosing a user-specified tank cost drops it to 0 even when checked. The cost is
                // derived from the tank size alone.
                if (this.IsSecondaryContainment && this.HDPECostTypesEnumProperty == RadioButtonsHDPECostTypesEnumProperty.OptionHDPECalculated)
                {
                    return PermanganateCalculations.CalcSecondaryContainmentCost(HDPEDoubleWalledDoseTankSize);
                }
                else
                    return 0d;
                
            }
            set
            {
                this.ChangeAndNotify(ref _calcSecondaryContainment, value);
            }
        }
        private double _calcStorageBuildingCost;
        public double CalcStorageBuildingCost
        {
            get
            {
                // IsStorageBuilding must be set as well as an option. The estimate option gives
                // CalcTankBuildingCost of the size and estimate value, the custom option gives the
                // entered cost, and any other case gives 0.
                if (this.StorageBuildingOptionsEnumProperty == RadioButtonsStorageBuildingOptionsEnum.OptionEstimate && this.IsStorageBuilding)
                {
                    return PermanganateCalculations.CalcTankBuildingCost(StorageBuildingSize, StorageBuildingEstimate);
                }
                else if (this.StorageBuildingOptionsEnumProperty == RadioButtonsStorageBuildingOptionsEnum.OptionCustom && this.IsStorageBuilding)
                {
                    return this.StorageBuildingUserSpecified;
                }
                else
                {
                    return 0d;
                }
            }
            set
            {
                this.ChangeAndNotify(ref _calcStorageBuildingCost, value);
            }
        }
        /// <summary>
        /// The first of five free-form capital rows, each with a description, a double quantity and
        /// a decimal unit cost. Only the quantity and unit cost enter the totals.
        /// </summary>
        private string _OtherCapitalItemDescription1;
        public string OtherCapitalItemDescription1
        {
            get
            {
                return _OtherCapitalItemDescription1;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemDescription1, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity1;
        public double OtherCapitalItemQuantity1
        {
            get
            {
                return _OtherCapitalItemQuantity1;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemQuantity1, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost1;
        public decimal OtherCapitalItemUnitCost1
        {
            get
            {
                return _OtherCapitalItemUnitCost1;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemUnitCost1, value, CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription2;
        public string OtherCapitalItemDescription2
        {
            get
            {
                return _OtherCapitalItemDescription2;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemDescription2, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity2;
        public double OtherCapitalItemQuantity2
        {
            get
            {
                return _OtherCapitalItemQuantity2;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemQuantity2, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost2;
        public decimal OtherCapitalItemUnitCost2
        {
            get
            {
                return _OtherCapitalItemUnitCost2;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemUnitCost2, value, CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription3;
        public string OtherCapitalItemDescription3
        {
            get
            {
                return _OtherCapitalItemDescription3;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemDescription3, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity3;
        public double OtherCapitalItemQuantity3
        {
            get
            {
                return _OtherCapitalItemQuantity3;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemQuantity3, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost3;
        public decimal OtherCapitalItemUnitCost3
        {
            get
            {
                return _OtherCapitalItemUnitCost3;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemUnitCost3, value, CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription4;
        public string OtherCapitalItemDescription4
        {
            get
            {
                return _OtherCapitalItemDescription4;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemDescription4, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity4;
        public double OtherCapitalItemQuantity4
        {
            get
            {
                return _OtherCapitalItemQuantity4;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemQuantity4, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost4;
        public decimal OtherCapitalItemUnitCost4
        {
            get
            {
                return _OtherCapitalItemUnitCost4;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemUnitCost4, value, CalcPropertiesStringArray);
            }
        }
        private string _OtherCapitalItemDescription5;
        public string OtherCapitalItemDescription5
        {
            get
            {
                return _OtherCapitalItemDescription5;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemDescription5, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherCapitalItemQuantity5;
        public double OtherCapitalItemQuantity5
        {
            get
            {
                return _OtherCapitalItemQuantity5;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemQuantity5, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherCapitalItemUnitCost5;
        public decimal OtherCapitalItemUnitCost5
        {
            get
            {
                return _OtherCapitalItemUnitCost5;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherCapitalItemUnitCost5, value, CalcPropertiesStringArray);
            }
        }
        private decimal _calcOtherCapitalItemsCost;
        public decimal CalcOtherCapitalItemsCost
        {
            get
            {
                // Sums the five per-row costs through SharedCalculations.CalcOtherItemsCost. Each
                // row cost is recomputed on every read, and this total is the last term of
                // CalcCapitalSubTotal.
                return SharedCalculations.CalcOtherItemsCost(CalcOtherCapitalItem1Cost, CalcOtherCapitalItem2Cost, CalcOtherCapitalItem3Cost, CalcOtherCapitalItem4Cost, CalcOtherCapitalItem5Cost);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherCapitalItemsCost, value);
            }
        }
        private decimal _calcOtherCapitalItem1Cost;
        public decimal CalcOtherCapitalItem1Cost
        {
            get
            {
                // The row cost comes from a double quantity and a decimal unit cost through
                // SharedCalculations.CalculateItemCost. The other four rows follow the same form.
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity1, OtherCapitalItemUnitCost1);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherCapitalItem1Cost, value);
            }
        }
        private decimal _calcOtherCapitalItem2Cost;
        public decimal CalcOtherCapitalItem2Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity2, OtherCapitalItemUnitCost2);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherCapitalItem2Cost, value);
            }
        }
        private decimal _calcOtherCapitalItem3Cost;
        public decimal CalcOtherCapitalItem3Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity3, OtherCapitalItemUnitCost3);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherCapitalItem3Cost, value);
            }
        }
        private decimal _calcOtherCapitalItem4Cost;
        public decimal CalcOtherCapitalItem4Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity4, OtherCapitalItemUnitCost4);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherCapitalItem4Cost, value);
            }
        }
        private decimal _calcOtherCapitalItem5Cost;
        public decimal CalcOtherCapitalItem5Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity5, OtherCapitalItemUnitCost5);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherCapitalItem5Cost, value);
            }
        }
        /// <summary>
        /// The five annual rows mirror the capital rows. Their costs feed CalcOtherAnnualItemsCost,
        /// which is one term of CalcAnnualCost.
        /// </summary>
        private string _OtherAnnualItemDescription1;
        public string OtherAnnualItemDescription1
        {
            get
            {
                return _OtherAnnualItemDescription1;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemDescription1, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity1;
        public double OtherAnnualItemQuantity1
        {
            get
            {
                return _OtherAnnualItemQuantity1;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemQuantity1, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost1;
        public decimal OtherAnnualItemUnitCost1
        {
            get
            {
                return _OtherAnnualItemUnitCost1;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemUnitCost1, value, CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription2;
        public string OtherAnnualItemDescription2
        {
            get
            {
                return _OtherAnnualItemDescription2;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemDescription2, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity2;
        public double OtherAnnualItemQuantity2
        {
            get
            {
                return _OtherAnnualItemQuantity2;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemQuantity2, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost2;
        public decimal OtherAnnualItemUnitCost2
        {
            get
            {
                return _OtherAnnualItemUnitCost2;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemUnitCost2, value, CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription3;
        public string OtherAnnualItemDescription3
        {
            get
            {
                return _OtherAnnualItemDescription3;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemDescription3, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity3;
        public double OtherAnnualItemQuantity3
        {
            get
            {
                return _OtherAnnualItemQuantity3;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemQuantity3, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost3;
        public decimal OtherAnnualItemUnitCost3
        {
            get
            {
                return _OtherAnnualItemUnitCost3;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemUnitCost3, value, CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription4;
        public string OtherAnnualItemDescription4
        {
            get
            {
                return _OtherAnnualItemDescription4;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemDescription4, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity4;
        public double OtherAnnualItemQuantity4
        {
            get
            {
                return _OtherAnnualItemQuantity4;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemQuantity4, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost4;
        public decimal OtherAnnualItemUnitCost4
        {
            get
            {
                return _OtherAnnualItemUnitCost4;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemUnitCost4, value, CalcPropertiesStringArray);
            }
        }
        private string _OtherAnnualItemDescription5;
        public string OtherAnnualItemDescription5
        {
            get
            {
                return _OtherAnnualItemDescription5;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemDescription5, value, CalcPropertiesStringArray);
            }
        }
        private double _OtherAnnualItemQuantity5;
        public double OtherAnnualItemQuantity5
        {
            get
            {
                return _OtherAnnualItemQuantity5;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemQuantity5, value, CalcPropertiesStringArray);
            }
        }
        private decimal _OtherAnnualItemUnitCost5;
        public decimal OtherAnnualItemUnitCost5
        {
            get
            {
                return _OtherAnnualItemUnitCost5;
            }
            set
            {
                this.ChangeAndNotify(ref _OtherAnnualItemUnitCost5, value, CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Chooses how CalcSystemInstallCost is found: either from the multiplier applied to the
        /// capital subtotal, or as an amount the user types in.
        /// </summary>
        public enum RadioButtonsSystemInstallationOptionsEnum
        {
            OptionCostMultiplier,
            OptionUserSpecified,
        }
        private RadioButtonsSystemInstallationOptionsEnum _systemInstallCostOptionsProperty;
        public RadioButtonsSystemInstallationOptionsEnum SystemInstallCostOptionsProperty
        {
            get
            {
                return _systemInstallCostOptionsProperty;
            }
            set
            {
                this.ChangeAndNotify(ref _systemInstallCostOptionsProperty, value, CalcPropertiesStringArray);
            }
        }
        private decimal _systemInstallCostMultiplier;
        public decimal SystemInstallCostMultiplier
        {
            get
            {
                return _systemInstallCostMultiplier;
            }
            set
            {
                this.ChangeAndNotify(ref _systemInstallCostMultiplier, value, CalcPropertiesStringArray);
            }
        }
        private decimal _calcSystemInstallCostMultiplier;
        public decimal CalcSystemInstallCostMultiplier
        {
            get
            {
                // Uses CalcCapitalSubTotal, which excludes installation, so the installation cost
                // is never applied to itself. The helper is
                // PolymerCalculations.CalcTotalSystemInstallationCost.
                return PolymerCalculations.CalcTotalSystemInstallationCost(SystemInstallCostMultiplier, CalcCapitalSubTotal);
            }
            set
            {
                this.ChangeAndNotify(ref _calcSystemInstallCostMultiplier, value);
            }
        }
        private decimal _systemInstallCostUserSpecified;
        public decimal SystemInstallCostUserSpecified
        {
            get
            {
                return _systemInstallCostUserSpecified;
            }
            set
            {
                this.ChangeAndNotify(ref _systemInstallCostUserSpecified, value, CalcPropertiesStringArray);
            }
        }
        private decimal _calcSystemInstallCost;
        public decimal CalcSystemInstallCost
        {
            get
            {
                // Switches over the two options. An enum value outside them falls to default and
                // returns the last stored cost.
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
                this.ChangeAndNotify(ref _calcSystemInstallCost, value);
            }
        }
        private decimal _calcCapitalSubTotal;
        public decimal CalcCapitalSubTotal
        {
            // Adds up every capital line, converting the double-valued ones to decimal; a NaN or
            // out-of-range double throws OverflowException on the cast. Lines switched off by
            // their toggles, or not used by the current product, add 0. For example, a 5,000 skid,
            // a 2,000 dose tank and 1,000 of containment with everything else off give 8,000.
            get
            {
                // Secondary containment is part of this sum and also has its own
                // recapitalization row.
                return this.CalcDosingSkid
                    + (decimal)this.CalcKMnO4MixTankCost
                    + (decimal)this.CalcElectricMixerUnitCost
                    + (decimal)this.CalcDoseTankCost
                    + (decimal)this.CalcSecondaryContainment
                    + (decimal)this.CalcStorageBuildingCost
                    + (decimal)this.CalcCleanWaterTankCost
                    + (decimal)this.CalcEyeWashStationCost
                    + (decimal)this.CalcElectricHeatingSystemCost
                    + this.CalcOtherCapitalItemsCost;
            }
            set
            {
                this.ChangeAndNotify(ref _calcCapitalSubTotal, value);
            }
        }
        private decimal _calcCapitalCostTotal;
        public decimal CalcCapitalCostTotal
        {
            get
            {
                // The capital total is the subtotal plus installation. For example, an 8,000
                // subtotal plus a 2,400 installation gives 10,400.
                _calcCapitalCostTotal = CalcCapitalSubTotal + CalcSystemInstallCost;
                // CapitalCostData changes only as a side effect of this read, so it holds the
                // total from the last time CalcCapitalCostTotal was evaluated.
                CapitalCostData = _calcCapitalCostTotal;
                return _calcCapitalCostTotal;
            }
            set
            {
                this.ChangeAndNotify(ref _calcCapitalCostTotal, value);
            }
        }
        private decimal _capitalCostData;
        public decimal CapitalCostData
        {
            get
            {
                return _capitalCostData;
            }
            set
            {
                this.ChangeAndNotify(ref _capitalCostData, value);
            }
        }
        /// <summary>
        /// Chooses how annual O&amp;M is found: either a multiplier on the full capital cost, or an
        /// annual amount the user types in.
        /// </summary>
        public enum RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum
        {
            OptionCostMultiplier,
            OptionUserSpecified,
        }
        private RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum _annualCostOperationAndMaintanenceOptionsProperty;
        public RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum AnnualCostOperationAndMaintanenceOptionsProperty
        {
            get
            {
                return _annualCostOperationAndMaintanenceOptionsProperty;
            }
            set
            {
                this.ChangeAndNotify(ref _annualCostOperationAndMaintanenceOptionsProperty, value, CalcPropertiesStringArray);
            }
        }
        private decimal _annualCostOperationAndMaintanenceMultiplier;
        public decimal AnnualCostOperationAndMaintanenceMultiplier
        {
            get
            {
                return _annualCostOperationAndMaintanenceMultiplier;
            }
            set
            {
                this.ChangeAndNotify(ref _annualCostOperationAndMaintanenceMultiplier, value, CalcPropertiesStringArray);
            }
        }

        private decimal _calcAnnualCostOperationAndMaintanenceMultiplier;
        public decimal CalcAnnualCostOperationAndMaintanenceMultiplier
        {
            get
            {
                // Applies the multiplier to CalcCapitalCostTotal, which includes installation.
                // Reading it therefore also refreshes CapitalCostData.
                return PermanganateCalculations.CalcAnnualOandMCost(AnnualCostOperationAndMaintanenceMultiplier, CalcCapitalCostTotal);
            }
            set
            {
                this.ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanenceMultiplier, value);
            }
        }
        private decimal _annualCostOperationAndMaintanenceUserSpecified;
        public decimal AnnualCostOperationAndMaintanenceUserSpecified
        {
            get
            {
                return _annualCostOperationAndMaintanenceUserSpecified;
            }
            set
            {
                this.ChangeAndNotify(ref _annualCostOperationAndMaintanenceUserSpecified, value, CalcPropertiesStringArray);
            }
        }
        private decimal _calcAnnualCostOperationAndMaintanence;
        public decimal CalcAnnualCostOperationAndMaintanence
        {
            get
            {
                // Uses the same two-option switch as installation. A value outside the two options
                // returns the last stored amount.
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
                this.ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanence, value);
            }
        }
        private double _calcChemicalAnnualCost;
        public double CalcChemicalAnnualCost
        {
            get
            {
                // The chemical estimate comes from the annual solid consumption and the selected
                // unit cost. It therefore follows the product, concentration, container and any
                // edited unit cost.
                return PermanganateCalculations.CalChemicalAnnualCost(CalcSolidAnnualConsumption, CalcUnitCostOfPermanganate);
            }
            set
            {
                this.ChangeAndNotify(ref _calcChemicalAnnualCost, value);
            }
        }
        public enum RadioButtonsAnnualCostChemicalOptionsEnum
        {
            OptionEstimate,
            OptionUserSpecified,
        }
        private RadioButtonsAnnualCostChemicalOptionsEnum _annualCostChemicalOptionsProperty;
        public RadioButtonsAnnualCostChemicalOptionsEnum AnnualCostChemicalOptionsProperty
        {
            get
            {
                return _annualCostChemicalOptionsProperty;
            }
            set
            {
                this.ChangeAndNotify(ref _annualCostChemicalOptionsProperty, value, CalcPropertiesStringArray);
            }
        }
        private decimal _annualCostChemicalUserSpecified;
        public decimal AnnualCostChemicalUserSpecified
        {
            get
            {
                return _annualCostChemicalUserSpecified;
            }
            set
            {
                this.ChangeAndNotify(ref _annualCostChemicalUserSpecified, value, CalcPropertiesStringArray);
            }
        }
        private decimal _calcAnnualCostChemical;
        public decimal CalcAnnualCostChemical
        {
            get
            {
                switch (AnnualCostChemicalOptionsProperty)
                {
                    case RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate:
                        // The double estimate is cast to decimal here, and a NaN or out-of-range
                        // value throws OverflowException at this point.
                        _calcAnnualCostChemical = (decimal)CalcChemicalAnnualCost;
                        break;
                    case RadioButtonsAnnualCostChemicalOptionsEnum.OptionUserSpecified:
                        _calcAnnualCostChemical = AnnualCostChemicalUserSpecified;
                        break;
                    default:
                        break;

                }
                return _calcAnnualCostChemical;
            }
            set
            {
                this.ChangeAndNotify(ref _calcAnnualCostChemical, value);
            }
        }
        public enum RadioButtonsAnnualCostElectricOptionsEnum
        {
            OptionAnnualCostElectricEstimate,
            OptionAnnualCostElectricUserSpecified,
        }
        private RadioButtonsAnnualCostElectricOptionsEnum _annualCostElectricOptionsProperty;
        public RadioButtonsAnnualCostElectricOptionsEnum AnnualCostElectricOptionsProperty
        {
            get
            {
                return _annualCostElectricOptionsProperty;
            }
            set
            {
                this.ChangeAndNotify(ref _annualCostElectricOptionsProperty, value, CalcPropertiesStringArray);
            }
        }
        private decimal _calcAnnualCostElectricEstimated;
        public decimal CalcAnnualCostElectricEstimated
        {
            get
            {
                // Passes the pump wattage with the annual system hours, then the toggled heater
                // wattage with the raw heater hours, and finally the electricity price. With the
                // heater off, the heater wattage arrives as 0.
                return (decimal)PermanganateCalculations.CalcAnnualElectricCost(DosingSkidPumpWattage, CalcSystemOperationalTimeAnnualHours, CalcBuildingHeaterWattage, BuildingHeaterOperationalTime, UnitCostOfElectricity);
            }
            set
            {
                this.ChangeAndNotify(ref _calcAnnualCostElectricEstimated, value);
            }
        }
        private decimal _annualCostElectricUserSpecified;
        public decimal AnnualCostElectricUserSpecified
        {
            get
            {
                return _annualCostElectricUserSpecified;
            }
            set
            {
                this.ChangeAndNotify(ref _annualCostElectricUserSpecified, value, CalcPropertiesStringArray);
            }
        }
        private decimal _calcAnnualCostElectric;
        public decimal CalcAnnualCostElectric
        {
            get
            {
                // Returns either the estimate or the typed amount. A value outside the two options
                // keeps the last result.
                switch (AnnualCostElectricOptionsProperty)
                {
                    case RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate:
                        _calcAnnualCostElectric = CalcAnnualCostElectricEstimated;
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
                this.ChangeAndNotify(ref _calcAnnualCostElectric, value);
            }
        }
        private decimal _calcOtherAnnualItemsCost;
        public decimal CalcOtherAnnualItemsCost
        {
            get
            {
                // Sums the five annual item costs in the same way as the capital items, through
                // SharedCalculations.CalcOtherItemsCost.
                return SharedCalculations.CalcOtherItemsCost(CalcOtherAnnualItem1Cost, CalcOtherAnnualItem2Cost, CalcOtherAnnualItem3Cost, CalcOtherAnnualItem4Cost, CalcOtherAnnualItem5Cost);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherAnnualItemsCost, value);
            }
        }
        private decimal _calcOtherAnnualItem1Cost;
        public decimal CalcOtherAnnualItem1Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity1, OtherAnnualItemUnitCost1);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherAnnualItem1Cost, value);
            }
        }
        private decimal _calcOtherAnnualItem2Cost;
        public decimal CalcOtherAnnualItem2Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity2, OtherAnnualItemUnitCost2);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherAnnualItem2Cost, value);
            }
        }
        private decimal _calcOtherAnnualItem3Cost;
        public decimal CalcOtherAnnualItem3Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity3, OtherAnnualItemUnitCost3);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherAnnualItem3Cost, value);
            }
        }
        private decimal _calcOtherAnnualItem4Cost;
        public decimal CalcOtherAnnualItem4Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity4, OtherAnnualItemUnitCost4);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherAnnualItem4Cost, value);
            }
        }
        private decimal _calcOtherAnnualItem5Cost;
        public decimal CalcOtherAnnualItem5Cost
        {
            get
            {
                return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity5, OtherAnnualItemUnitCost5);
            }
            set
            {
                this.ChangeAndNotify(ref _calcOtherAnnualItem5Cost, value);
            }
        }
        private decimal _calcAnnualCost;
        public decimal CalcAnnualCost
        {
            get
            {
                // The annual total is chemical plus O&M plus electric plus other items. For
                // example, 3,000 + 1,040 + 500 + 0 gives 4,540.
                _calcAnnualCost = CalcAnnualCostChemical + CalcAnnualCostOperationAndMaintanence + CalcAnnualCostElectric + CalcOtherAnnualItemsCost;
                // AnnualCostData is refreshed only as a side effect of this read, so it holds the
                // annual total from the most recent evaluation.
                AnnualCostData = _calcAnnualCost;
                return _calcAnnualCost;
            }
            set
            {
                this.ChangeAndNotify(ref _calcAnnualCost, value);
            }
        }
        private decimal _annualCostData;
        public decimal AnnualCostData
        {
            get
            {
                return _annualCostData;
            }
            set
            {
                this.ChangeAndNotify(ref _annualCostData, value);
            }
        }
        private decimal _calcRapitalizationCostAnnual;
        public decimal CalcRecapitalizationCostAnnual
        {
            get
            {
                // The annual row uses HydrogenPeroxideCalculations with a life cycle of 1 and 100
                // percent replacement, and the annual cost is then added once more on top.
                // RecapMaterialPropertyChanged computes the annual row in the same way.
                return HydrogenPeroxideCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    1,
                    CalcAnnualCost,
                    100)
                    + CalcAnnualCost;
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostAnnual, value);
            }
        }
        private decimal _calcRecapitalizationCostTotal;
        public decimal CalcRecapitalizationCostTotal
        {
            get
            {
                // This value is stored, not computed. It changes only when UpdateAll, the row
                // handlers, SetPermanganateProductTypes, OpenCurrentFile or the constructor assign
                // CalcRecapMaterialsTotalCost to it.
                return _calcRecapitalizationCostTotal;
            }
            set
            {
                this.ChangeAndNotify(ref _calcRecapitalizationCostTotal, value);
            }
        }
        private decimal _calcRapitalizationCostDosingSkid;
        public decimal CalcRecapitalizationCostDosingSkid
        {
            get
            {
                // The per-item recapitalization call takes the period, net return and inflation,
                // then the item's module-level life cycle, its current capital cost and its
                // percent replaced. The other item getters repeat this shape with their own
                // settings, and an item that is switched off passes a cost of 0.
                return PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleDosingPump,
                    CalcDosingSkid,
                    RecapitalizationCostPercentReplacementDosingPump
                    );
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostDosingSkid, value);
            }
        }
        private decimal _calcRapitalizationCostStorageBuilding;
        public decimal CalcRecapitalizationCostStorageBuilding
        {
            get
            {
                return PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleStorageBuilding,
                    (decimal)CalcStorageBuildingCost,
                    RecapitalizationCostPercentReplacementStorageBuilding
                    );
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostStorageBuilding, value);
            }
        }
        private decimal _calcRapitalizationCostKMnO4MixTank;
        public decimal CalcRecapitalizationCostKMnO4MixTank
        {
            get
            {
                return PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleKMnO4MixTank,
                    (decimal)CalcKMnO4MixTankCost,
                    RecapitalizationCostPercentReplacementKMnO4MixTank
                    );
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostKMnO4MixTank, value);
            }
        }
        private decimal _calcRapitalizationCostElectricMixMotor;
        public decimal CalcRecapitalizationCostElectricMixMotor
        {
            get
            {
                return PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleElectricMixMotor,
                    (decimal)CalcElectricMixerUnitCost,
                    RecapitalizationCostPercentReplacementElectricMixMotor
                    );
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostElectricMixMotor, value);
            }
        }
        private decimal _calcRapitalizationCostHDPEDoseTank;
        public decimal CalcRecapitalizationCostHDPEDoseTank
        {
            get
            {
                return PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleHDPEDoseTank,
                    (decimal)CalcDoseTankCost,
                    RecapitalizationCostPercentReplacementHDPEDoseTank
                    );
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostHDPEDoseTank, value);
            }
        }
        private decimal _calcRapitalizationCostConcreteSecCont;
        public decimal CalcRecapitalizationCostConcreteSecCont
        {
            get
            {
                return PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleConcreteSecCont,
                    (decimal)CalcSecondaryContainment,
                    RecapitalizationCostPercentReplacementConcreteSecCont
                    );
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostConcreteSecCont, value);
            }
        }
        private decimal _calcRapitalizationCostCleanWaterTank;
        public decimal CalcRecapitalizationCostCleanWaterTank
        {
            get
            {
                return PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleCleanWaterTank,
                    (decimal)CalcCleanWaterTankCost,
                    RecapitalizationCostPercentReplacementCleanWaterTank
                    );
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostCleanWaterTank, value);
            }
        }
        private decimal _calcRapitalizationCostEyeWashStation;
        public decimal CalcRecapitalizationCostEyeWashStation
        {
            get
            {
                return PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleEyeWashStation,
                    (decimal)CalcEyeWashStationCost,
                    RecapitalizationCostPercentReplacementEyeWashStation
                    );
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostEyeWashStation, value);
            }
        }
        private decimal _calcRapitalizationCostBuildingHeater;
        public decimal CalcRecapitalizationCostBuildingHeater
        {
            get
            {
                // Has the same shape as the other items, using the electric heating cost. The
                // result is also kept in the backing field before it is returned.
                _calcRapitalizationCostBuildingHeater = PermanganateCalculations.CalcRecapitalizationCost
                    (RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycleBuildingHeater,
                    (decimal)CalcElectricHeatingSystemCost,
                    RecapitalizationCostPercentReplacementBuildingHeater
                    );
                return _calcRapitalizationCostBuildingHeater;
            }
            set
            {
                this.ChangeAndNotify(ref _calcRapitalizationCostBuildingHeater, value);
            }
        }
        private double _recapitalizationCostCalculationPeriod;
        public double RecapitalizationCostCalculationPeriod
        {
            get
            {
                return _recapitalizationCostCalculationPeriod;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, CalcPropertiesStringArray);
                // A change to the period, inflation or net return reruns UpdateAll after
                // notifying, so every recap row and the total follow at once. The life-cycle and
                // percent settings further down make no such call.
                UpdateAll();
            }
        }
        private double _calcRecapitalizationCostCalculationPeriod;
        public double CalcRecapitalizationCostCalculationPeriod
        {
            get
            {
                // Echoes RecapitalizationCostCalculationPeriod for display. The inflation and
                // net-return Calc twins below echo their inputs in the same way.
                return RecapitalizationCostCalculationPeriod;
            }
            set
            {
                this.ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value);
            }
        }
        private double _recapitalizationCostInflationRate;
        public double RecapitalizationCostInflationRate
        {
            get
            {
                return _recapitalizationCostInflationRate;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostInflationRate, value, CalcPropertiesStringArray);
                UpdateAll();
            }
        }
        private double _calcRecapitalizationCostInflationRate;
        public double CalcRecapitalizationCostInflationRate
        {
            get
            {
                return RecapitalizationCostInflationRate;
            }
            set
            {
                this.ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value);
            }
        }
        private double _recapitalizationCostNetRateOfReturn;
        public double RecapitalizationCostNetRateOfReturn
        {
            get
            {
                return _recapitalizationCostNetRateOfReturn;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, CalcPropertiesStringArray);
                UpdateAll();
            }
        }
        /// <summary>
        /// Order matters here. Default costs are written first, then each row's total is taken from
        /// the module's Calc recap getters, and finally the sum is taken, which reads the totals
        /// just written.
        /// </summary>
        private void UpdateAll()
        {
            this.UpdateRecapMaterialCostDefault();
            this.UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }
        private double _calcRecapitalizationCostNetRateOfReturn;
        public double CalcRecapitalizationCostNetRateOfReturn
        {
            get
            {
                return RecapitalizationCostNetRateOfReturn;
            }
            set
            {
                this.ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value);
            }
        }
        public decimal CalcRecapMaterialsTotalCost()
        {
            // A null collection, as before the first InitRecapMaterials or load, gives 0 and
            // leaves RecapCostData untouched.
            if (RecapMaterials == null)
            {
                return Decimal.Zero;
            }
            // Sums TotalCost over the selected rows only. For example, selected rows of 4,540,
            // 1,200 and 0 plus an unselected 900 row give 5,740.
            List<decimal> recapCostList = new List<decimal>();
            foreach (RecapMaterial recapMaterial in RecapMaterials)
            {
                if (recapMaterial.IsSelected)
                    recapCostList.Add(recapMaterial.TotalCost);
            }

            // RecapCostData gets the same sum as the return value and changes only when this
            // method runs.
            RecapCostData = recapCostList.Sum();
            return recapCostList.Sum();
        }
        private decimal _recapCostData;
        public decimal RecapCostData
        {
            get
            {
                return _recapCostData;
            }
            set
            {
                this.ChangeAndNotify(ref _recapCostData, value);
            }
        }
        private ObservableCollection<RecapMaterial> _recapMaterials;
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get
            {
                return _recapMaterials;
            }
            set
            {
                this.ChangeAndNotify(ref _recapMaterials, value, CalcPropertiesStringArray);
            }
        }
        
        private List<RecapMaterial> _recapMaterials1;
        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                // First grid page: the first 15 named, selected rows. The grid flags are reset and
                // then set from the raw row count, which includes the empty and unselected rows.
                // With 11 rows only grid 1 shows, and with 20 rows grid 2 shows as well. With no
                // rows, the previously built list is returned.
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;
                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;
                    int gridCount = 15;
                    // Rows with an empty Name, such as the trailing placeholder, are dropped
                    // before paging, and unselected rows are dropped next.
                    _recapMaterials1 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).ToList().Where(y => y.IsSelected).ToList().Take(gridCount).ToList();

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
        private List<RecapMaterial> _recapMaterials2;
        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                // Second grid page: it skips the first 15 filtered rows and takes the next 25,
                // which are rows 16 to 40. Below 16 raw rows it returns the previously built list,
                // which is null before the first build.
                int gridCount = 15;
                int pageSize = 25;
                if (RecapMaterials.Count > 15)
                {
                    RecapMaterialGrid2 = true;

                    _recapMaterials2 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).ToList().Where(y => y.IsSelected).ToList()
                 .Skip(gridCount)
                 .Take(pageSize).ToList();
                }
                return _recapMaterials2;
            }
        }
        private List<RecapMaterial> _recapMaterials3;
        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                int gridCount = 40;
                int pageSize = 25;
                // Third grid page: rows 41 to 65 of the filtered list, built once the raw count
                // passes 40. Filtered rows after the 65th appear on none of the three pages.
                if (RecapMaterials.Count > 40)
                {
                    RecapMaterialGrid3 = true;
                    _recapMaterials3 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).ToList().Where(y => y.IsSelected).ToList().Skip(gridCount).Take(pageSize).ToList();
                }
                return _recapMaterials3;
            }
        }
        private ObservableCollection<RecapMaterial> _recapMaterials_Data;
        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get
            {
                return _recapMaterials;
            }
            set
            {
                this.ChangeAndNotify(ref _recapMaterials_Data, value);
            }
        }
        private double _calcUpdateRecapMaterialCostDefault;
        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                // Reading this property refreshes every row's default cost. The number returned is
                // only the backing field.
                UpdateRecapMaterialCostDefault();
                return _calcUpdateRecapMaterialCostDefault;
            }
            set
            {
                this.ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value);
            }
        }
        public void UpdateRecapMaterialCostDefault()
        {
            // A null collection makes this a no-op, so it is safe to call before any rows exist.
            if(RecapMaterials == null) return;

            foreach (var recapMaterial in RecapMaterials)
            {
                // Writes each built-in row's MaterialCostDefault from the module's current Calc
                // cost, matched by NameFixed. User-added rows and the placeholder have no
                // NameFixed, fall to default and keep their values.
                switch (recapMaterial.NameFixed)
                {
                    case "Annual":
                        recapMaterial.MaterialCostDefault = CalcAnnualCost;
                        break;
                    case "DosingPump":
                        recapMaterial.MaterialCostDefault = CalcDosingSkid;
                        break;
                    case "StorageBuilding":
                        recapMaterial.MaterialCostDefault = (decimal)CalcStorageBuildingCost;
                        break;
                    case "KMnO4MixTank":
                        recapMaterial.MaterialCostDefault = (decimal)CalcKMnO4MixTankCost;
                        break;
                    case "ElectricMixMotor":
                        recapMaterial.MaterialCostDefault = (decimal)CalcElectricMixerUnitCost;
                        break;
                    case "HDPEDoseTank":
                        recapMaterial.MaterialCostDefault = (decimal)CalcDoseTankCost;
                        break;
                    case "ConcreteSecCont":
                        recapMaterial.MaterialCostDefault = (decimal)CalcSecondaryContainment;
                        break;
                    case "CleanWaterTank":
                        recapMaterial.MaterialCostDefault = (decimal)CalcCleanWaterTankCost;
                        break;
                    case "EyeWashStation":
                        recapMaterial.MaterialCostDefault = (decimal)CalcEyeWashStationCost;
                        break;
                    case "BuildingHeater":
                        recapMaterial.MaterialCostDefault = (decimal)CalcElectricHeatingSystemCost;
                        break;

                    default:
                        break;
                }
            }
        }
        private double _calcUpdateRecapMaterialCostTotal;
        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                UpdateRecapMaterialCostTotal();
                return _calcUpdateRecapMaterialCostTotal;
            }
            set
            {
                this.ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value);
            }
        }
        public void UpdateRecapMaterialCostTotal()
        {
            // A null collection is a no-op, as in UpdateRecapMaterialCostDefault.
            if (RecapMaterials == null) return;

            foreach (var recapMaterial in RecapMaterials)
            {
                // Writes each built-in row's TotalCost from the matching CalcRecapitalization
                // getter. Those getters use the module-level life cycle, percent and capital cost,
                // not the row's own LifeCycle or custom cost. Rows that match no case are left
                // untouched.
                switch (recapMaterial.NameFixed)
                {
                    case "Annual":
                        recapMaterial.TotalCost = CalcRecapitalizationCostAnnual;
                        break;
                    case "DosingPump":
                        recapMaterial.TotalCost = CalcRecapitalizationCostDosingSkid;
                        break;
                    case "StorageBuilding":
                        recapMaterial.TotalCost = CalcRecapitalizationCostStorageBuilding;
                        break;
                    case "KMnO4MixTank":
                        recapMaterial.TotalCost = CalcRecapitalizationCostKMnO4MixTank;
                        break;
                    case "ElectricMixMotor":
                        recapMaterial.TotalCost = CalcRecapitalizationCostElectricMixMotor;
                        break;
                    case "HDPEDoseTank":
                        recapMaterial.TotalCost = CalcRecapitalizationCostHDPEDoseTank;
                        break;
                    case "ConcreteSecCont":
                        recapMaterial.TotalCost = CalcRecapitalizationCostConcreteSecCont;
                        break;
                    case "CleanWaterTank":
                        recapMaterial.TotalCost = CalcRecapitalizationCostCleanWaterTank;
                        break;
                    case "EyeWashStation":
                        recapMaterial.TotalCost = CalcRecapitalizationCostEyeWashStation;
                        break;
                    case "BuildingHeater":
                        recapMaterial.TotalCost = CalcRecapitalizationCostBuildingHeater;
                        break;

                    default:
                        break;
                }
            }
        }
        public void InitRecapMaterials()
        {
            // Returns early in open-file mode so that rows just loaded from a file are not
            // replaced by defaults.
            if (InOpenFileMode)
                return;

            RecapMaterials = new ObservableCollection<RecapMaterial>();
            // The handler is attached before any Add, so each row gets its PropertyChanged
            // listener and the zero life-cycle check as it is added.
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
            // The rows are eight built-in ones for sodium or ten for potassium, followed by one
            // empty row. Each starts selected, with name editing and deletion off. The Annual row
            // has a fixed life cycle of 1 and 100 percent replacement.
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
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostAnnual
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Dosing Skid",
                NameFixed = "DosingPump",
                LifeCycle = RecapitalizationCostLifeCycleDosingPump,
                PercentReplacement = RecapitalizationCostPercentReplacementDosingPump,
                MaterialCostDefault = CalcDosingSkid,
                UseCustomCost = false,
                MaterialCostCustom = decimal.Zero,
                TotalCost = CalcRecapitalizationCostDosingSkid
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Storage Building",
                NameFixed = "StorageBuilding",
                LifeCycle = RecapitalizationCostLifeCycleStorageBuilding,
                PercentReplacement = RecapitalizationCostPercentReplacementStorageBuilding,
                MaterialCostDefault = (decimal)CalcStorageBuildingCost,
                UseCustomCost = false,
                MaterialCostCustom = decimal.Zero,
                TotalCost = CalcRecapitalizationCostStorageBuilding
            });
            // The mix tank and mixer rows exist only for potassium, matching CalcKMnO4MixTankCost
            // and CalcElectricMixerUnitCost, which are 0 for sodium.
            if (ShowPotassiumPermanganate)
            {
                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "KMnO4 Mix Tank",
                    NameFixed = "KMnO4MixTank",
                    LifeCycle = RecapitalizationCostLifeCycleKMnO4MixTank,
                    PercentReplacement = RecapitalizationCostPercentReplacementKMnO4MixTank,
                    MaterialCostDefault = (decimal)CalcKMnO4MixTankCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostKMnO4MixTank
                });
                RecapMaterials.Add(new RecapMaterial
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Electric Mix Motor",
                    NameFixed = "ElectricMixMotor",
                    LifeCycle = RecapitalizationCostLifeCycleElectricMixMotor,
                    PercentReplacement = RecapitalizationCostPercentReplacementElectricMixMotor,
                    MaterialCostDefault = (decimal)CalcElectricMixerUnitCost,
                    UseCustomCost = false,
                    MaterialCostCustom = decimal.Zero,
                    TotalCost = CalcRecapitalizationCostElectricMixMotor
                });
            }
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "HDPE Dose Tank",
                NameFixed = "HDPEDoseTank",
                LifeCycle = RecapitalizationCostLifeCycleHDPEDoseTank,
                PercentReplacement = RecapitalizationCostPercentReplacementHDPEDoseTank,
                MaterialCostDefault = (decimal)CalcDoseTankCost,
                UseCustomCost = false,
                MaterialCostCustom = decimal.Zero,
                TotalCost = CalcRecapitalizationCostHDPEDoseTank
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Concrete Sec. Cont.",
                NameFixed = "ConcreteSecCont",
                LifeCycle = RecapitalizationCostLifeCycleConcreteSecCont,
                PercentReplacement = RecapitalizationCostPercentReplacementConcreteSecCont,
                MaterialCostDefault = (decimal)CalcSecondaryContainment,
                UseCustomCost = false,
                MaterialCostCustom = decimal.Zero,
                TotalCost = CalcRecapitalizationCostConcreteSecCont
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Clean Water Tank",
                NameFixed = "CleanWaterTank",
                LifeCycle = RecapitalizationCostLifeCycleCleanWaterTank,
                PercentReplacement = RecapitalizationCostPercentReplacementCleanWaterTank,
                MaterialCostDefault = (decimal)CalcCleanWaterTankCost,
                UseCustomCost = false,
                MaterialCostCustom = decimal.Zero,
                TotalCost = CalcRecapitalizationCostCleanWaterTank
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Eye Wash Station",
                NameFixed = "EyeWashStation",
                LifeCycle = RecapitalizationCostLifeCycleEyeWashStation,
                PercentReplacement = RecapitalizationCostPercentReplacementEyeWashStation,
                MaterialCostDefault = (decimal)CalcEyeWashStationCost,
                UseCustomCost = false,
                MaterialCostCustom = decimal.Zero,
                TotalCost = CalcRecapitalizationCostEyeWashStation
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Building Heater",
                NameFixed = "BuildingHeater",
                LifeCycle = RecapitalizationCostLifeCycleBuildingHeater,
                PercentReplacement = RecapitalizationCostPercentReplacementBuildingHeater,
                MaterialCostDefault = (decimal)CalcElectricHeatingSystemCost,
                UseCustomCost = false,
                MaterialCostCustom = decimal.Zero,
                TotalCost = CalcRecapitalizationCostBuildingHeater
            });
            // Trailing row with no Name. The page getters and RecapMaterialPropertyChanged both
            // skip it because its Name is empty.
            RecapMaterials.Add(new RecapMaterial());
        }
        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handles membership changes. Added rows get the property handler, and a Reset carries
            // no items here, so it neither attaches nor detaches any handler.
            if (e.NewItems != null)
            {
                foreach (RecapMaterial recapMaterial in e.NewItems)
                {
                    //Add listener for each item
                    recapMaterial.PropertyChanged += RecapMaterialPropertyChanged;
                    // Raised to 1 so that no row enters the recapitalization formulas with a zero
                    // life cycle.
                    if (recapMaterial.LifeCycle == 0)
                    {
                        recapMaterial.LifeCycle = 1;
                    }
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {

                foreach (RecapMaterial recapMaterial in e.OldItems)
                {
                    RecapMaterials.Remove(recapMaterial);
                }
            }
            // When rows leave, their handlers are removed and the total is recomputed. Adding rows
            // does not update the total from here.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial recapMaterial in e.OldItems)
                {
                    //Remove listener for each item
                    recapMaterial.PropertyChanged -= RecapMaterialPropertyChanged;
                }
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }

        }
        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Recomputes the changed row's TotalCost and then the grand total after any of its
            // properties change. Rows with an empty name, such as the placeholder, are ignored.
            if (string.IsNullOrEmpty(((RecapMaterial)sender).Name))
            {
                return;
            }
            // The annual row is held at 100 percent replacement, whatever the user types into it.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100;
            }
            if (((RecapMaterial)sender).Name == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = false;
            }
            // A named row without a NameFixed is one the user added, and only such rows are made
            // deletable.
            if (((RecapMaterial)sender).Name != null && ((RecapMaterial)sender).NameFixed == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = true;
            }

            decimal costUsed;
            // The custom cost is used when UseCustomCost is set. Otherwise the row uses the
            // default written by UpdateRecapMaterialCostDefault.
            if (((RecapMaterial)sender).UseCustomCost)
            {
                costUsed = ((RecapMaterial)sender).MaterialCostCustom;
            }
            else
            {
                costUsed = ((RecapMaterial)sender).MaterialCostDefault;
            }
            // The annual row adds its cost once on top of the recap result, matching
            // CalcRecapitalizationCostAnnual. Other rows use the row's own life cycle and percent.
            // For example, a user row with a life cycle of 5, 100 percent and a custom cost of
            // 2,000 is costed from those values plus the module's period, return and inflation.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).TotalCost = HydrogenPeroxideCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                   ((RecapMaterial)sender).LifeCycle,
                    costUsed,
                    ((RecapMaterial)sender).PercentReplacement)
                    + costUsed;
            }
            else
            {
                ((RecapMaterial)sender).TotalCost = HydrogenPeroxideCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                   ((RecapMaterial)sender).LifeCycle,
                    costUsed,
                    ((RecapMaterial)sender).PercentReplacement);
            }
            // The grand total is recomputed after every row edit, so CalcRecapitalizationCostTotal
            // and RecapCostData track the grid as the user types.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }
        /// <summary>
        /// These life-cycle and percent inputs for the built-in rows seed the rows in
        /// InitRecapMaterials and feed the per-item recap getters. Changing them does not call
        /// UpdateAll, so row totals pick up a new value on the next UpdateAll.
        /// </summary>
        private double _recapitalizationCostLifeCycleDosingPump;
        public double RecapitalizationCostLifeCycleDosingPump
        {
            get
            {
                return _recapitalizationCostLifeCycleDosingPump;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleDosingPump, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementDosingPump;
        public double RecapitalizationCostPercentReplacementDosingPump
        {
            get
            {
                return _recapitalizationCostPercentReplacementDosingPump;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementDosingPump, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleStorageBuilding;
        public double RecapitalizationCostLifeCycleStorageBuilding
        {
            get
            {
                return _recapitalizationCostLifeCycleStorageBuilding;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleStorageBuilding, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementStorageBuilding;
        public double RecapitalizationCostPercentReplacementStorageBuilding
        {
            get
            {
                return _recapitalizationCostPercentReplacementStorageBuilding;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementStorageBuilding, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleKMnO4MixTank;
        public double RecapitalizationCostLifeCycleKMnO4MixTank
        {
            get
            {
                return _recapitalizationCostLifeCycleKMnO4MixTank;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleKMnO4MixTank, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementKMnO4MixTank;
        public double RecapitalizationCostPercentReplacementKMnO4MixTank
        {
            get
            {
                return _recapitalizationCostPercentReplacementKMnO4MixTank;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementKMnO4MixTank, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleElectricMixMotor;
        public double RecapitalizationCostLifeCycleElectricMixMotor
        {
            get
            {
                return _recapitalizationCostLifeCycleElectricMixMotor;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleElectricMixMotor, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementElectricMixMotor;
        public double RecapitalizationCostPercentReplacementElectricMixMotor
        {
            get
            {
                return _recapitalizationCostPercentReplacementElectricMixMotor;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementElectricMixMotor, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleHDPEDoseTank;
        public double RecapitalizationCostLifeCycleHDPEDoseTank
        {
            get
            {
                return _recapitalizationCostLifeCycleHDPEDoseTank;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleHDPEDoseTank, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementHDPEDoseTank;
        public double RecapitalizationCostPercentReplacementHDPEDoseTank
        {
            get
            {
                return _recapitalizationCostPercentReplacementHDPEDoseTank;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementHDPEDoseTank, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleConcreteSecCont;
        public double RecapitalizationCostLifeCycleConcreteSecCont
        {
            get
            {
                return _recapitalizationCostLifeCycleConcreteSecCont;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleConcreteSecCont, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementConcreteSecCont;
        public double RecapitalizationCostPercentReplacementConcreteSecCont
        {
            get
            {
                return _recapitalizationCostPercentReplacementConcreteSecCont;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementConcreteSecCont, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleExtConcPad;
        public double RecapitalizationCostLifeCycleExtConcPad
        {
            get
            {
                return _recapitalizationCostLifeCycleExtConcPad;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleExtConcPad, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementExtConcPad;
        public double RecapitalizationCostPercentReplacementExtConcPad
        {
            get
            {
                return _recapitalizationCostPercentReplacementExtConcPad;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementExtConcPad, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleCleanWaterTank;
        public double RecapitalizationCostLifeCycleCleanWaterTank
        {
            get
            {
                return _recapitalizationCostLifeCycleCleanWaterTank;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleCleanWaterTank, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementCleanWaterTank;
        public double RecapitalizationCostPercentReplacementCleanWaterTank
        {
            get
            {
                return _recapitalizationCostPercentReplacementCleanWaterTank;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementCleanWaterTank, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleEyeWashStation;
        public double RecapitalizationCostLifeCycleEyeWashStation
        {
            get
            {
                return _recapitalizationCostLifeCycleEyeWashStation;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleEyeWashStation, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementEyeWashStation;
        public double RecapitalizationCostPercentReplacementEyeWashStation
        {
            get
            {
                return _recapitalizationCostPercentReplacementEyeWashStation;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementEyeWashStation, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostLifeCycleBuildingHeater;
        public double RecapitalizationCostLifeCycleBuildingHeater
        {
            get
            {
                return _recapitalizationCostLifeCycleBuildingHeater;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostLifeCycleBuildingHeater, value, CalcPropertiesStringArray);
            }
        }
        private double _recapitalizationCostPercentReplacementBuildingHeater;
        public double RecapitalizationCostPercentReplacementBuildingHeater
        {
            get
            {
                return _recapitalizationCostPercentReplacementBuildingHeater;
            }
            set
            {
                this.ChangeAndNotify(ref _recapitalizationCostPercentReplacementBuildingHeater, value, CalcPropertiesStringArray);
            }
        }
        #region ICommands
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }

        public ICommand SyncCommand { get; }

        /// <summary>
        /// The parameterized commands pass the selected GeneralItem to the matching Set...Types
        /// method, which casts it and switches on its Value.
        /// </summary>
        public ICommand SetPermanganateProductNameCommand { get; }

        public ICommand SetNonBulkNameCommand { get; }

        public ICommand SetConcentrationOfNaMnO4NameCommand { get; }
        public ICommand SetConcentrationOfKMnO4NameCommand { get; }

        /// <summary>
        /// The MahApps dialog service passed to the constructor. Every message dialog and the About
        /// dialog are shown through it, with this view model as the context.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;

        private ICommand _showMessageDialogCommandAbout;
        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                // Created on first read and cached through the ?? assignment, so bindings always
                // get the same command instance. CanExecute always returns true. The other dialog
                // commands below follow the same lazy pattern.
                return _showMessageDialogCommandAbout ??
                    (_showMessageDialogCommandAbout = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = x => RunCustomDialog()
                    });
            }
        }
        private async void RunCustomDialog()
        {

            // Builds the custom About dialog, which shows the infoPermanganate resource text with
            // an image.
            var customDialog = new CustomDialog() { Title = $"About Permanganate" };

            // The callback hides this same dialog instance, which is how the dialog's close action
            // returns control to the module.
            var dataContext = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);

            })
            {
                Message = AMDTreat.Properties.Resources.infoPermanganate,
                Image = new Uri("/Images/vertical-flow-pond.png", UriKind.Relative)
            };
            var view = new Views.CustomDialogInfo();
            view.DataContext = dataContext;
            customDialog.Content = view;

            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        private ICommand _showMessageDialogCommandTbd;
        public ICommand ShowMessageDialogCommandTbd
        {
            get
            {
                // Shows a fixed "To Be Determined" text with ModuleType as the dialog title.
                return _showMessageDialogCommandTbd ??
                    (_showMessageDialogCommandTbd = new SimpleCommand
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
        private ICommand _showMessageDialogCommandWaterQuality;
        public ICommand ShowMessageDialogCommandWaterQuality
        {
            get
            {
                return _showMessageDialogCommandWaterQuality ??
                    (_showMessageDialogCommandWaterQuality = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            // Each information command shows one resource string under a fixed
                            // title, without waiting on the user's choice beyond the dialog
                            // itself.
                            string message = AMDTreat.Properties.Resources.infoWaterQualityPermanganate;

                            await _dialogCoordinator.ShowMessageAsync(this, "Water Quality & Flow Input", message);
                        }
                    });
            }
        }
        private ICommand _showMessageDialogCommandPermanganateInformation;
        public ICommand ShowMessageDialogCommandPermanganateInformation
        {
            get
            {
                return _showMessageDialogCommandPermanganateInformation ??
                    (_showMessageDialogCommandPermanganateInformation = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoPermanganate;

                            await _dialogCoordinator.ShowMessageAsync(this, "About Permanganate Information", message);
                        }
                    });
            }
        }

        private ICommand _showMessageDialogCommandChemicalConsumption;
        public ICommand ShowMessageDialogCommandChemicalConsumption
        {
            get
            {
                return _showMessageDialogCommandChemicalConsumption ??
                    (_showMessageDialogCommandChemicalConsumption = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoChemicalConsumptionLS;

                            await _dialogCoordinator.ShowMessageAsync(this, "Chemical Consumption", message);
                        }
                    });
            }
        }
        private ICommand _showMessageDialogCommandEquipment;
        public ICommand ShowMessageDialogCommandEquipment
        {
            get
            {
                return _showMessageDialogCommandEquipment ??
                    (_showMessageDialogCommandEquipment = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoEquipmentPermanganate;

                            await _dialogCoordinator.ShowMessageAsync(this, "Equipment & System Installation", message);
                        }
                    });
            }
        }

        private ICommand _showMessageDialogCommandAnnualCostInput;
        public ICommand ShowMessageDialogCommandAnnualCostInput
        {
            get
            {
                return _showMessageDialogCommandAnnualCostInput ??
                    (_showMessageDialogCommandAnnualCostInput = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoAnnualInputPermanganate;

                            await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost Input", message);
                        }
                    });
            }
        }

        private ICommand _showMessageDialogHPDosingSystem;
        public ICommand ShowMessageDialogHPDosingSystem
        {
            get
            {
                return _showMessageDialogHPDosingSystem ??
                    (_showMessageDialogHPDosingSystem = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoHydrogenPeroxideDosingSystem;

                            await _dialogCoordinator.ShowMessageAsync(this, "Hydrogen Peroxide Dosing System", message);
                        }
                    });
            }
        }

        private ICommand _showMessageDialogHPTankStorage;
        public ICommand ShowMessageDialogHPTankStorage
        {
            get
            {
                return _showMessageDialogHPTankStorage ??
                    (_showMessageDialogHPTankStorage = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoHPTankStorageBuilding;

                            await _dialogCoordinator.ShowMessageAsync(this, "Hydrogen Peroxide Tank Storage Building, Concrete Pad & Safety Items", message);
                        }
                    });
            }
        }

        private ICommand _showMessageDialogCommandOtherCapitalItems;
        public ICommand ShowMessageDialogCommandOtherCapitalItems
        {
            get
            {
                return _showMessageDialogCommandOtherCapitalItems ??
                    (_showMessageDialogCommandOtherCapitalItems = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoOtherCapitalPolymer;

                            await _dialogCoordinator.ShowMessageAsync(this, "Other Capital Cost Items", message);
                        }
                    });
            }
        }

        private ICommand _showMessageDialogCommandOtherAnnualItems;
        public ICommand ShowMessageDialogCommandOtherAnnualItems
        {
            get
            {
                return _showMessageDialogCommandOtherAnnualItems ??
                    (_showMessageDialogCommandOtherAnnualItems = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoOtherAnnualPolymer;

                            await _dialogCoordinator.ShowMessageAsync(this, "Other Annual Cost Items", message);
                        }
                    });
            }
        }

        private ICommand _showMessageDialogCommandSizingSummary;
        public ICommand ShowMessageDialogCommandSizingSummary
        {
            get
            {
                return _showMessageDialogCommandSizingSummary ??
                    (_showMessageDialogCommandSizingSummary = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoSizingSummaryPermanganate;

                            await _dialogCoordinator.ShowMessageAsync(this, "Sizing Summary", message);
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
                            string message = AMDTreat.Properties.Resources.infoCapitalCostPermanganate;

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
                return _showMessageDialogCommandAnnualCost ??
                    (_showMessageDialogCommandAnnualCost = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string message = AMDTreat.Properties.Resources.infoAnnualCostPermanganate;

                            await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost", message);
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
                            string message = AMDTreat.Properties.Resources.infoRecapitalizationCostPermanganate;

                            await _dialogCoordinator.ShowMessageAsync(this, "Recapitalization Cost", message);
                        }
                    });
            }
        }



        /// <summary>
        /// References to the most recent print and preview windows, which are built with this view
        /// model. Each print command replaces the previous reference.
        /// </summary>
        public PrintDialogPotassiumPermanganate printWindow;
        public PrintDialogPotassiumPermanganatePreview printWindowPreview;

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
                            // Close other message boxes
                            IsInModulePreview = false;

                            // Create Current Date
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                            // Show new message box
                            printWindowPreview = new PrintDialogPotassiumPermanganatePreview(this);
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
                return _showMessageDialogCommandPrint ??
                    (_showMessageDialogCommandPrint = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = x =>
                        {
                            // Create Current Date
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                            // Show new message box
                            printWindow = new PrintDialogPotassiumPermanganate(this);

                            // The print command only constructs PrintDialogPotassiumPermanganate
                            // with this view model and then closes the flyout. No Show call
                            // follows here.
                            IsOpenFlyoutModule = false;
                        }
                    });
            }
        }

        /// <summary>
        /// Set just before printing to "Printed on", a newline and the current date in
        /// month/day/year form.
        /// </summary>
        public string GetCurrentDate { get; set; }
        #endregion

        //Show Help HTML
        public void ShowHelp()
        {
            // Starts the help page path through Process.Start and then closes the module flyout.
            Process.Start(Utilities.PathHelper.GetHelpPath("TestHtmlPage.html"));
            IsOpenFlyoutModule = false;
        }

        //MessageDIalog Show Errors
        private bool _isError;
        /// <summary>
        /// Error state read by the view: IsError marks a warning, IsMajorError a severe error,
        /// ErrorMessageShort holds the text, and IsOpenFlyoutError opens the flyout. The Show
        /// helpers below set all of them as a group.
        /// </summary>
        public bool IsError
        {
            get
            {
                return _isError;
            }
            set
            {
                this.ChangeAndNotify(ref _isError, value);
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
                this.ChangeAndNotify(ref _isMajorError, value);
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
                this.ChangeAndNotify(ref _errorMessage, value);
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
                this.ChangeAndNotify(ref _errorMessageShort, value);
            }
        }
        private void ShowNoError()
        {
            // Clears every error field and closes the flyout. Any getter or setter that calls it
            // also removes messages raised elsewhere.
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
            IsOpenFlyoutError = false;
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
        /// Opens the flyout with the short text. Passing isError as false turns it into a note,
        /// which is how CalcKMnO4MixTankSize reports the 300 gal default.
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
            // Sets both error flags and opens the flyout with empty texts.
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }
        public async void ErrorMessageAsync(string message)
        {
            // Shows the message as a MahApps dialog titled with ModuleType.
            await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
        }

        //MessageDIalog Show Flyout Error
        private bool _isOpenFlyoutError;
        public bool IsOpenFlyoutError
        {
            get
            {
                return _isOpenFlyoutError;
            }
            set
            {
                this.ChangeAndNotify(ref _isOpenFlyoutError, value);
            }
        }

        //MessageDIalog Show Flyout Module 
        private bool _isOpenFlyoutModule;
        public bool IsOpenFlyoutModule
        {
            get
            {
                return _isOpenFlyoutModule;
            }
            set
            {
                this.ChangeAndNotify(ref _isOpenFlyoutModule, value);
            }
        }


        /// <summary>
        /// The token returned by the provider's Subscribe. Unsubscribe disposes it, so Subscribe
        /// has to be called first.
        /// </summary>
        private IDisposable unsubscriber;

        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            unsubscriber = provider.Subscribe(this);
        }

        public virtual void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        private string _retentionGroupNamePP;
        public string RetentionGroupNamePP
        {
            get
            {
                // Built fresh from CurrentGuid on each read, so instances with different Guids get
                // distinct names. A value assigned through the setter is overwritten on the next
                // read. The names below follow the same pattern.
                _retentionGroupNamePP = "RetentionPP_" + CurrentGuid.ToString();
                return _retentionGroupNamePP;
            }
            set
            {
                this.ChangeAndNotify(ref _retentionGroupNamePP, value, CalcPropertiesStringArray);
            }
        }
        private string _retentionGroupNameSBPP;
        public string RetentionGroupNameSBPP
        {
            get
            {
                _retentionGroupNameSBPP = "RetentionSBPP_" + CurrentGuid.ToString();
                return _retentionGroupNameSBPP;
            }
            set
            {
                this.ChangeAndNotify(ref _retentionGroupNameSBPP, value, CalcPropertiesStringArray);
            }
        }
        private string _retentionGroupNameInstallPP;
        public string RetentionGroupNameInstallPP
        {
            get
            {
                _retentionGroupNameInstallPP = "RetentionInstallPP_" + CurrentGuid.ToString();
                return _retentionGroupNameInstallPP;
            }
            set
            {
                this.ChangeAndNotify(ref _retentionGroupNameInstallPP, value, CalcPropertiesStringArray);
            }
        }

        private string _retentionGroupNameOandMPP;
        public string RetentionGroupNameOandMPP
        {
            get
            {
                _retentionGroupNameOandMPP = "RetentionOandMPP_" + CurrentGuid.ToString();
                return _retentionGroupNameOandMPP;
            }
            set
            {
                this.ChangeAndNotify(ref _retentionGroupNameOandMPP, value, CalcPropertiesStringArray);
            }
        }
        private string _retentionGroupNameChemicalPP;
        public string RetentionGroupNameChemicalPP
        {
            get
            {
                _retentionGroupNameChemicalPP = "RetentionChemicalPP_" + CurrentGuid.ToString();
                return _retentionGroupNameChemicalPP;
            }
            set
            {
                this.ChangeAndNotify(ref _retentionGroupNameChemicalPP, value, CalcPropertiesStringArray);
            }
        }
        private string _retentionGroupNameElectricPP;
        public string RetentionGroupNameElectricPP
        {
            get
            {
                _retentionGroupNameElectricPP = "RetentionElectricPP_" + CurrentGuid.ToString();
                return _retentionGroupNameElectricPP;
            }
            set
            {
                this.ChangeAndNotify(ref _retentionGroupNameElectricPP, value, CalcPropertiesStringArray);
            }
        }

        public void OnNext(SharedData data)
        {
            // Merges by ModuleId. A matching entry is overwritten in place and the method returns
            // at once, so the loop never continues over the collection it has just changed, and
            // UpdateRecapitalizationValues is not called on that path.
            if (SharedDataCollection.Count != 0)
            {
                int index = 0;
                foreach (var item in SharedDataCollection)
                {
                    if (item.ModuleId == data.ModuleId)
                    {
                        SharedDataCollection[index] = data;
                        return;
                    }

                    index++;
                }
            }

            // An unknown ModuleId is appended. CompanyName, ProjectName and SiteName read their
            // empty values from entries collected here.
            SharedDataCollection.Add(data);
            UpdateRecapitalizationValues();
        }
        public void OnError(Exception error)
        {
            // Observer errors and completion are only written to the console, and no other state
            // changes.
            Console.Write("OnError()!");
        }
        public void OnCompleted()
        {
            Console.Write("OnCompleted()");
        }

        private void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Wired in the constructor, so any change to SharedDataCollection calls
            // UpdateRecapitalizationValues.
            UpdateRecapitalizationValues();
        }
        public void UpdateRecapitalizationValues()
        {
            foreach (var item in SharedDataCollection.ToList())
            {
            }
        }

        public void SyncWithMainUi()
        {
            // Gives Dummy a new value from random.Next(1000). Because Dummy's setter passes
            // CalcPropertiesStringArray, this pushes the Calc list through ChangeAndNotify without
            // changing any real input.
            Dummy = this.random.Next(1000);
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
                this.ChangeAndNotify(ref _dummy, value, CalcPropertiesStringArray);
            }
        }
        public ICommand DeleteCommand { get; }
        public void SelecteditemMethod(object parameter)
        {
            // Target of the delete command. It skips null and the grid's new-row placeholder,
            // whose string form is "{NewItemPlaceholder}". Any other parameter is cast to
            // RecapMaterial, and removing it raises CollectionChanged, which detaches the row
            // handler and recomputes the total.
            if (parameter != null && parameter.ToString() != "{NewItemPlaceholder}")
            {
                RecapMaterial x = (RecapMaterial)parameter;
                RecapMaterials.Remove(x);
            }
        }

        private RecapMaterial _SelectedItems;
        public RecapMaterial SelectedItems
        {
            get { return _SelectedItems; }
            set
            {
                // Calls OnPropertyChanged on every assignment, with no equality check.
                _SelectedItems = value;
                OnPropertyChanged("SelectedItems");
            }
        }
        public void SaveCurrentFile()
        {
            // Takes a snapshot of every public property by reflection. Reading each getter runs
            // its side effects, so error flyouts, CapitalCostData, AnnualCostData and the grid
            // flags can all change during a save.
            List<Item> items = new List<Item>();

            foreach (var property in this.GetType().GetProperties())
            {
                // Each property becomes a name/value item. The Calc properties are saved too, as
                // their current computed values.
                items.Add(new Item(property.Name, property.GetValue(this)));
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "AMD Treat Permanganate Module file (*.PPModule)|*.PPModule";
            saveFileDialog.FileName = ModuleType;
            if (saveFileDialog.ShowDialog() == true)
            {
                // The file holds a module element with the items as name/value pairs and a
                // RecapMaterials element with one element per row, its fields stored as
                // attributes. Null names are written as empty strings, because XAttribute does not
                // accept a null value.
                var xdoc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("module",
                    new XElement("items", (from item in items select new XElement("item", new XElement("name", item.Name), new XElement("value", item.Value)))),
                                new XElement("RecapMaterials", from x in RecapMaterials select new XElement("RecapMaterial",
                                new XAttribute("Name", x.Name == null ? "" : x.Name),
                                new XAttribute("NameFixed", x.NameFixed == null ? "" : x.NameFixed),
                                new XAttribute("PercentReplacement", x.PercentReplacement),
                                new XAttribute("YearInstalled", x.YearInstalled),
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
                )))
                );
                xdoc.Save(saveFileDialog.FileName);
            }

            // The flyout closes whether the dialog was confirmed or cancelled.
            IsOpenFlyoutModule = false;
        }

        public void AddModuleElement(XDocument xmlDoc)
        {
            // Adds this module and its recap rows to a larger document through
            // AddModuleElementWithRecap.
            AddModuleElementWithRecap(xmlDoc, this, RecapMaterials);
        }
        /// <summary>
        /// True while values are being loaded. InitRecapMaterials returns early during a load so
        /// that the loaded rows are not replaced.
        /// </summary>
        public bool InOpenFileMode { get; set; }
        public void OpenCurrentFile()
        {
            // Set before the dialog opens, so no row rebuild can run while the loaded values are
            // being assigned.
            InOpenFileMode = true;
            OpenFileDialog saveFileDialog = new OpenFileDialog();
            saveFileDialog.Filter = "AMD Treat Potassium Permanganate Module file (*.PPModule)|*.PPModule";
            if (saveFileDialog.ShowDialog() == true)
            {
                XDocument xmlDocument = XDocument.Load(saveFileDialog.FileName);

                // A new collection with the handler already attached, so each row the loader adds
                // gets its listener and the life-cycle check.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);
                // The container choices are not in the file; they follow the loaded product.
                NonBulkTypes = ShowPotassiumPermanganate
                    ? new List<GeneralItem> { new GeneralItem { Name = "Non-Bulk Container (55 lb Bags/Pails)", Value = 1 }, new GeneralItem { Name = "Bulk Container (330 lb Drums)", Value = 2 } }
                    : new List<GeneralItem> { new GeneralItem { Name = "Non-Bulk Container (263 gal)", Value = 1 }, new GeneralItem { Name = "Bulk Delivery (~3,500 gal)", Value = 2 } };
            }

            // These calls run even when the dialog is cancelled, refreshing the existing rows from
            // the current inputs before the mode is turned off.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            InOpenFileMode = false;
            IsOpenFlyoutModule = false;
        }
        /// <summary>
        /// Fills the four selector lists. NonBulkTypes gets the sodium options, matching the sodium
        /// default that the constructor sets.
        /// </summary>
        private void InitiatializeDropDowns()
        {
            PermanganateProductTypes = new List<GeneralItem>
                {
                    new GeneralItem { Name = "Sodium Permanganate NaMnO4", Value = 1 },
                    new GeneralItem { Name = "Potassium Permanganate KMnO4", Value = 2 }
                };
            NonBulkTypes = new List<GeneralItem>
                {
                    new GeneralItem { Name = "Non-Bulk Container (263 gal)", Value = 1 },
                    new GeneralItem { Name = "Bulk Delivery (~3,500 gal)", Value = 2 }
                };
            ConcentrationOfNaMnO4Types = new List<GeneralItem>
                {
                    new GeneralItem { Name = "20%", Value = 20 },
                    new GeneralItem { Name = "40%", Value = 40 }
                };
            ConcentrationOfKMnO4Types = new List<GeneralItem>
                {
                    new GeneralItem { Name = "1%", Value = 1 },
                    new GeneralItem { Name = "2%", Value = 2 },
                    new GeneralItem { Name = "3%", Value = 3}
                };
        }
        private List<Unsubscriber> unsubscribers = new List<Unsubscriber>();
        public PotassiumPermanganateViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            _dialogCoordinator = dialogCoordinator;
            // The commands are created first. None of them runs until the view invokes it.
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);

            SetPermanganateProductNameCommand = new RelayCommandWithParameter(SetPermanganateProductTypes);
            SetNonBulkNameCommand = new RelayCommandWithParameter(SetNonBulkTypes);
            SetConcentrationOfNaMnO4NameCommand = new RelayCommandWithParameter(SetConcentrationOfNaMnO4Types);
            SetConcentrationOfKMnO4NameCommand = new RelayCommandWithParameter(SetConcentrationOfKMnO4Types);

            SyncCommand = new RelayCommand(SyncWithMainUi);
            // Built before the first property assignment, because most setters read
            // CalcPropertiesStringArray.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(this.PropertiesStringList, "Calc");
            this.ModuleType = "Permanganate";
            this.ModuleTreatmentType = "Active";
            this.ShortName = "Permanganate";
            // Module identity: OnNext matches shared entries by this ModuleId.
            this.ModuleId = this.random.Next(1000);

            // The default data file is loaded only when no document is given. A given document is
            // applied further down, after the hard-coded defaults, so anything it assigns
            // overrides them.
            if (xmlDocument == null)
            {
                this.OpenXmlAndAssignValues(Utilities.PathHelper.GetCurrentDataPath("default-data-potassium-permanganate.xml"));
            }

            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";

            // These product defaults are set after the default data load, so they take precedence
            // over it: sodium, the 263 gal non-bulk container and 20 percent, with KMnO4 preset to
            // 3 percent.
            PermanganateProductName = "Sodium Permanganate NaMnO4";
            ShowSodiumPermanganate = true;
            ShowPotassiumPermanganate = false;
            NonBulkName = "Non-Bulk Container (263 gal)";
            ConcentrationOfNaMnO4Name = "20%";
            ConcentrationOfNaMnO4 = 20;
            ConcentrationOfKMnO4Name = "3%";
            ConcentrationOfKMnO4 = 3;

            // The starting size of 500 matches the sodium non-bulk choice. Clearing the flag
            // afterwards makes HDPEDoubleWalledDoseTankSize follow the calculated size.
            CalcHDPEDoubleWalledDoseTankSize = 500;
            IsHDPEDoubleWalledDoseTankSizeChanged = false;
            HDPECostTypesEnumProperty = RadioButtonsHDPECostTypesEnumProperty.OptionHDPECalculated;
            IsHDPECalculated = true;

            // Containment and the dosing skid start included, the storage building estimate flag
            // starts on, and the KMnO4 mix tank is sized from demand.
            IsSecondaryContainment = true;
            IsDosingSkidUnitCost = true;
            IsStorageBuildingEstimate = true;
            EditKMnO4MixTankSize = false;

            // Assigning 225 runs the StorageBuildingSize setter's footprint check, so the error
            // flyout state is set during construction.
            StorageBuildingSize = 225d;
            // The cost options start on their computed choices: multiplier installation, estimated
            // chemical cost, multiplier O&M and estimated electric cost.
            SystemInstallCostOptionsProperty = RadioButtonsSystemInstallationOptionsEnum.OptionCostMultiplier;
            AnnualCostChemicalOptionsProperty = RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate;
            AnnualCostOperationAndMaintanenceOptionsProperty = RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionCostMultiplier;
            AnnualCostElectricOptionsProperty = RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate;
            
            Dummy = 0;
            RecapMaterialGrid1 = false;
            RecapMaterialGrid2 = false;
            RecapMaterialGrid3 = false;

            if (xmlDocument != null)
            {
                // For a document, loading runs in open-file mode into a fresh collection with the
                // handler attached.
                InOpenFileMode = true;
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                this.OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);

                InOpenFileMode = false;
            }
            else
            {
                InOpenFileMode = false;
                // Without a document, the default rows are built for the sodium product selected
                // above.
                InitRecapMaterials();
            }
            IsOpenFlyoutModule = false;
            // The drop-down lists are filled after the rows exist.
            InitiatializeDropDowns();
            // A final recompute after all inputs and rows are in place, in the same order as
            // UpdateAll.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            // Subscribed last, so none of the loading above goes through
            // SharedDataCollectionChanged.
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;


            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);
        }
        private double _userSpecifiedClearAndGrubArea;
        public double UserSpecifiedClearAndGrubArea
        {
            get
            {
                return _userSpecifiedClearAndGrubArea;
            }
            set
            {
                this.ChangeAndNotify(ref _userSpecifiedClearAndGrubArea, value, CalcPropertiesStringArray);
            }
        }
        private double _calcClearAndGrubArea;
        public double CalcClearAndGrubArea
        {
            get
            {
                // The entered area is passed through PermanganateCalculations.CalcClearAndGrubArea
                // on every read.
                return PermanganateCalculations.CalcClearAndGrubArea(UserSpecifiedClearAndGrubArea);
            }
            set
            {
                this.ChangeAndNotify(ref _calcClearAndGrubArea, value);
            }
        }
        private double _clearAndGrubAreaData;
        public double ClearAndGrubAreaData
        {
            get
            {
                // Echoes the computed clear-and-grub area, so this value always matches
                // CalcClearAndGrubArea.
                return this.CalcClearAndGrubArea;
            }
            set
            {
                this.ChangeAndNotify(ref _clearAndGrubAreaData, value);
            }
        }
    }




}
