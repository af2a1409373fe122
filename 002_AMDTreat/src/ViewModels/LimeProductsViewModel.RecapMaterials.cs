/*
 * Builds and maintains the recapitalization cost grid of the lime products view model. Each
 * equipment row turns a life cycle, a replacement percentage and a capital cost into a recap cost
 * through LimeProductsCalculations.CalcRecapitalizationCost, using the shared calculation period,
 * net rate of return and inflation rate. InitRecapMaterials fills RecapMaterials with ten fixed
 * rows and a trailing blank row. The collection and row handlers then keep each row's TotalCost
 * and the grand total CalcRecapitalizationCostTotal current as rows are added, removed or edited.
 * Selected, named rows are split into three display columns of up to thirty rows each, and the
 * remaining members are lazily built commands that open information dialogs through the dialog
 * coordinator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;

namespace AMDTreat.ViewModels
    {
        public partial class LimeProductsViewModel : PropertyChangedBase, IObserver<SharedData>
        {

        #region Recapitalization Costs (New calculations)

        private decimal _calcRapitalizationCostHardwareSoftware;

        public decimal CalcRecapitalizationCostHardwareSoftware
        {
            // Recomputed on every read from the current period, rate of return, inflation rate,
            // hardware/software life cycle, replacement percentage and capital cost, so it follows
            // those inputs without anyone having to set it.
            get
            {
                return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                        RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                        RecapitalizationCostLifeCycleHardwareSoftware, CalcHardwareSoftwareCost,
                        RecapitalizationCostPercentReplacementHardwareSoftware);
            }
            // The setter only hands the value to ChangeAndNotify; readers still get the getter's
            // fresh calculation, not the stored value.
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostHardwareSoftware, value);
            }
        }

        private decimal _calcRapitalizationCostSlaker;

        public decimal CalcRecapitalizationCostSlaker
        {
            // Same calculation as the hardware/software property, fed with the slaker life cycle,
            // capital cost and replacement percentage.
            get
            {
                return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                        RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                        RecapitalizationCostLifeCycleSlaker, CalcSlakerCost, RecapitalizationCostPercentReplacementSlaker);
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostSlaker, value);
            }
        }

        private decimal _calcRapitalizationCostAnnual;

        public decimal CalcRecapitalizationCostAnnual
        {
            // The annual cost is treated as an item replaced every year at 100 percent, and the
            // annual cost itself is then added once more. With CalcAnnualCost at 5000 and a recap
            // result R, the property yields R + 5000. RecapMaterialPropertyChanged applies the
            // same rule to the Annual row.
            get
            {
                return LimeProductsCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                    1.0, CalcAnnualCost, 100.0) + CalcAnnualCost;
            }
            set
            {
                ChangeAndNotify(ref _calcRapitalizationCostAnnual, value);
            }
        }

        private decimal _calcRecapitalizationCostTotal;

        public decimal CalcRecapitalizationCostTotal
        {
            // Holds the grand total of the grid. The collection and row handlers store
            // CalcRecapMaterialsTotalCost results here, and the getter does no recalculation of
            // its own.
            get => _calcRecapitalizationCostTotal;
            set
            {
                ChangeAndNotify(ref _calcRecapitalizationCostTotal, value);
            }
        }


        // New recap materials grid calculated cost
        public decimal CalcRecapMaterialsTotalCost()
        {
            // Sums TotalCost over rows with IsSelected set and ignores the rest. For selected rows
            // costing 100, 200 and 50 and a fourth unselected row at 400, the result is 350.
            List<decimal> recapCostData = new List<decimal>() { };
            // With no collection yet the result is 0, and RecapCostData keeps whatever value it
            // had before.
            if (RecapMaterials == null)
            {
                return 0;
            }

            foreach (var recapItem in RecapMaterials)
            {
                if (recapItem.IsSelected)
                {
                    recapCostData.Add(recapItem.TotalCost);
                }
            }

            // The sum is also published through RecapCostData before being returned, so both
            // values agree after each call.
            RecapCostData = recapCostData.Sum();

            return recapCostData.Sum();
        }




        #endregion

        #region New Calc variables

        private decimal _recapCostData;

        /// <summary>
        /// Mirrors the last sum computed by CalcRecapMaterialsTotalCost and changes only when that
        /// method runs on a non-null collection.
        /// </summary>
        public decimal RecapCostData
        {
            get => _recapCostData;
            set
            {
                ChangeAndNotify(ref _recapCostData, value);
            }
        }

        /// <summary>
        /// RecapMaterials column # 1 (all)
        /// </summary>
        private List<RecapMaterial> _recapMaterials1;

        private ObservableCollection<RecapMaterial> _recapMaterials;

        /// <summary>
        /// Master list behind the grid and the three display columns. When it is replaced,
        /// ChangeAndNotify also receives CalcPropertiesStringArray. Assigning a new collection here
        /// does not attach RecapMaterialsItemCollectionChanged; InitRecapMaterials attaches it to
        /// the collection it creates.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get => _recapMaterials;
            set
            {
                ChangeAndNotify(ref _recapMaterials, value, nameof(RecapMaterials), CalcPropertiesStringArray);
            }
        }

        public List<RecapMaterial> RecapMaterials1
        {
            // First display column: the first 30 rows that have a non-empty Name and IsSelected
            // set. Each read first resets RecapMaterialGrid2 and RecapMaterialGrid3 to false, then
            // sets them from the raw row count, which includes unnamed and unselected rows. For
            // example, 35 rows of which 20 are named and selected give a list of 20, while the
            // count of 35 decides the flags.
            get
            {
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;
                // Count is read without a null check, so RecapMaterials must be assigned before a
                // binding reads this column.
                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;
                    var skipCount = 30;

                    // Unnamed rows are filtered out before Take(30), so the trailing blank row
                    // added by InitRecapMaterials never shows up in a column.
                    _recapMaterials1 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).ToList().Where(y => y.IsSelected).ToList().Take(skipCount).ToList();

                    if (RecapMaterials.Count > 30)
                    {
                        RecapMaterialGrid2 = true;
                    }

                    if (RecapMaterials.Count > 30)
                    {
                        RecapMaterialGrid3 = true;
                    }
                }

                return _recapMaterials1;
            }
        }


        /// <summary>
        /// RecapMaterials column # 2 
        /// </summary>
        private List<RecapMaterial> _recapMaterials2;

        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                // Second column: the selected, named rows 31 through 60 of the filtered sequence.
                // The list is rebuilt only when the raw count exceeds 30; otherwise the list from
                // an earlier read is returned, or null if none was ever built.
                var skipCount = 30;
                var takeCount = 30;

                if (RecapMaterials.Count > 30)
                {
                    RecapMaterialGrid2 = true;

                    _recapMaterials2 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).ToList().Where(y => y.IsSelected).ToList().Skip(skipCount)
                        .Take(takeCount).ToList();
                }

                return _recapMaterials2;
            }
        }

        /// <summary>
        /// RecapMaterials column # 3
        /// </summary>
        private List<RecapMaterial> _recapMaterials3;

        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                // Third column: the selected, named rows 61 through 90. It is rebuilt only when
                // the raw count exceeds 60, with the same fallback to an earlier list or null.
                var skipCount = 60;
                var takeCount = 30;

                if (RecapMaterials.Count > 60)
                {
                    RecapMaterialGrid3 = true;

                    _recapMaterials3 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).ToList().Where(y => y.IsSelected).ToList().Skip(skipCount)
                        .Take(takeCount).ToList();
                }

                return _recapMaterials3;
            }
        }


        private ObservableCollection<RecapMaterial> _recapMaterials_Data;

        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get => _recapMaterials;
            set
            {
                ChangeAndNotify(ref _recapMaterials_Data, value);
            }
        }

        private double _calcUpdateRecapMaterialCostDefault;

        public double CalcUpdateRecapMaterialCostDefault
        {
            // Reading this property pushes fresh default costs into every fixed row as a side
            // effect. The number returned is only the backing field, which changes through the
            // setter alone.
            get
            {
                UpdateRecapMaterialCostDefault();
                return _calcUpdateRecapMaterialCostDefault;
            }
            set { ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value); }
        }

        /// <summary>
        /// Matches each row by NameFixed, not by the editable Name, and copies the matching
        /// equipment capital cost into MaterialCostDefault. User-added and blank rows fall to the
        /// default case and keep their values. A null collection leaves nothing to update.
        /// </summary>
        public void UpdateRecapMaterialCostDefault()
        {
            if (RecapMaterials == null)
            {
                return;
            }

            foreach (var item in RecapMaterials)
            {
                // These case strings must equal the NameFixed values set in InitRecapMaterials; a
                // row whose key does not match keeps its old default cost without any error.
                switch (item.NameFixed)
                {
                    case "Silo":
                        {
                            item.MaterialCostDefault = CalcSiloCost;
                            break;
                        }

                    case "BinActivator":
                        {
                            item.MaterialCostDefault = CalcBinActivatorCost;
                            break;
                        }

                    case "ScrewFeeder":
                        {
                            item.MaterialCostDefault = CalcScrewFeederCost;
                            break;
                        }

                    case "SlurryMixer":
                        {
                            item.MaterialCostDefault = CalcSlurryMixerCost;
                            break;
                        }

                    case "SlurryPump":
                        {
                            item.MaterialCostDefault = CalcSlurryPumpCost;
                            break;
                        }

                    case "SiloSpaceHeater":
                        {
                            item.MaterialCostDefault = CalcSiloSpaceHeaterCost;
                            break;
                        }

                    case "SlurryTank":
                        {
                            item.MaterialCostDefault = CalcSlurryTankCost;
                            break;
                        }

                    case "HardwareSoftware":
                        {
                            item.MaterialCostDefault = CalcHardwareSoftwareCost;
                            break;
                        }

                    case "Slaker":
                        {
                            item.MaterialCostDefault = CalcSlakerCost;
                            break;
                        }

                    // The Annual row receives the annual cost instead of an equipment capital
                    // cost.
                    case "Annual":
                        {
                            item.MaterialCostDefault = CalcAnnualCost;
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
        }

        private double _calcUpdateRecapMaterialCostTotal;

        public double CalcUpdateRecapMaterialCostTotal
        {
            // Like the default-cost property, reading this one rewrites row totals as a side
            // effect and returns only the backing field.
            get
            {
                UpdateRecapMaterialCostTotal();
                return _calcUpdateRecapMaterialCostTotal;
            }
            set { ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value); }
        }

        /// <summary>
        /// Overwrites TotalCost on each fixed row with the view model's recap property for that
        /// equipment. Rows without a recognized NameFixed keep their TotalCost.
        /// CalcRecapitalizationCostTotal is not refreshed by this method itself.
        /// </summary>
        public void UpdateRecapMaterialCostTotal()
        {
            if (RecapMaterials == null)
            {
                return;
            }

            foreach (var item in RecapMaterials)
            {
                switch (item.NameFixed)
                {
                    case "Silo":
                        {
                            item.TotalCost = CalcRecapitalizationCostSilo;
                            break;
                        }

                    case "BinActivator":
                        {
                            item.TotalCost = CalcRecapitalizationCostBinActivator;
                            break;
                        }

                    case "ScrewFeeder":
                        {
                            item.TotalCost = CalcRecapitalizationCostScrewFeeder;
                            break;
                        }

                    case "SlurryMixer":
                        {
                            item.TotalCost = CalcRecapitalizationCostSlurryMixer;
                            break;
                        }

                    case "SlurryPump":
                        {
                            item.TotalCost = CalcRecapitalizationCostSlurryPump;
                            break;
                        }

                    case "SiloSpaceHeater":
                        {
                            item.TotalCost = CalcRecapitalizationCostSiloSpaceHeater;
                            break;
                        }

                    case "SlurryTank":
                        {
                            item.TotalCost = CalcRecapitalizationCostSlurryTank;
                            break;
                        }

                    case "HardwareSoftware":
                        {
                            item.TotalCost = CalcRecapitalizationCostHardwareSoftware;
                            break;
                        }

                    case "Slaker":
                        {
                            item.TotalCost = CalcRecapitalizationCostSlaker;
                            break;
                        }

                    // The Annual recap property already includes the annual cost itself, so the
                    // row total matches what RecapMaterialPropertyChanged computes for that row.
                    case "Annual":
                        {
                            item.TotalCost = CalcRecapitalizationCostAnnual;
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// While InOpenFileMode is set nothing happens and the current collection stays. Otherwise
        /// any existing rows are discarded and a new collection is built.
        /// </summary>
        public void InitRecapMaterials()
        {
            if (InOpenFileMode)
            {
                return;
            }

            RecapMaterials = new ObservableCollection<RecapMaterial>();

            // The handler is attached before the first Add, so each added row passes through
            // RecapMaterialsItemCollectionChanged and gets its PropertyChanged hook; a row added
            // before this line would never be hooked.
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
            // Fixed rows have a locked Name and cannot be deleted. NameFixed is the key that the
            // update switches and the Annual checks match, while Name is only the display label.
            // Each row starts selected, with its default capital cost and its precomputed recap
            // cost.
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Silo",
                NameFixed = "Silo",
                LifeCycle = RecapitalizationCostLifeCycleSilo,
                PercentReplacement = RecapitalizationCostPercentReplacementSilo,
                MaterialCostDefault = CalcSiloCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostSilo
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Bin Activator",
                NameFixed = "BinActivator",
                LifeCycle = RecapitalizationCostLifeCycleBinActivator,
                PercentReplacement = RecapitalizationCostPercentReplacementBinActivator,
                MaterialCostDefault = CalcBinActivatorCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostBinActivator
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Screw Feeder",
                NameFixed = "ScrewFeeder",
                LifeCycle = RecapitalizationCostLifeCycleScrewFeeder,
                PercentReplacement = RecapitalizationCostPercentReplacementScrewFeeder,
                MaterialCostDefault = CalcScrewFeederCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostScrewFeeder
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Slurry Mixer",
                NameFixed = "SlurryMixer",
                LifeCycle = RecapitalizationCostLifeCycleSlurryMixer,
                PercentReplacement = RecapitalizationCostPercentReplacementSlurryMixer,
                MaterialCostDefault = CalcSlurryMixerCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostSlurryMixer
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Slurry Pump",
                NameFixed = "SlurryPump",
                LifeCycle = RecapitalizationCostLifeCycleSlurryPump,
                PercentReplacement = RecapitalizationCostPercentReplacementSlurryPump,
                MaterialCostDefault = CalcSlurryPumpCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostSlurryPump
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Silo Space Heater",
                NameFixed = "SiloSpaceHeater",
                LifeCycle = RecapitalizationCostLifeCycleSiloSpaceHeater,
                PercentReplacement = RecapitalizationCostPercentReplacementSiloSpaceHeater,
                MaterialCostDefault = CalcSiloSpaceHeaterCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostSiloSpaceHeater
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Slurry Tank",
                NameFixed = "SlurryTank",
                LifeCycle = RecapitalizationCostLifeCycleSlurryTank,
                PercentReplacement = RecapitalizationCostPercentReplacementSlurryTank,
                MaterialCostDefault = CalcSlurryTankCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostSlurryTank
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Hardware Software",
                NameFixed = "HardwareSoftware",
                LifeCycle = RecapitalizationCostLifeCycleHardwareSoftware,
                PercentReplacement = RecapitalizationCostPercentReplacementHardwareSoftware,
                MaterialCostDefault = CalcHardwareSoftwareCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostHardwareSoftware
            });
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Slaker",
                NameFixed = "Slaker",
                LifeCycle = RecapitalizationCostLifeCycleSlaker,
                // Percent of capital cost to account for in year when replacement is required.
                PercentReplacement = RecapitalizationCostPercentReplacementSlaker,
                MaterialCostDefault = CalcSlakerCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostSlaker
            });
            // The Annual O&M row uses a one-year life cycle and 100 percent replacement, matching
            // CalcRecapitalizationCostAnnual, and RecapMaterialPropertyChanged keeps its
            // percentage at 100.
            RecapMaterials.Add(new RecapMaterial
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Annual O&M",
                NameFixed = "Annual",
                LifeCycle = 1.0,
                // Percent of capital cost to account for in year when replacement is required.
                PercentReplacement = 100.0,
                MaterialCostDefault = CalcAnnualCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostAnnual
            });
            // Trailing blank row with no Name. It stays out of the display columns, and
            // RecapMaterialPropertyChanged ignores its edits until a name is typed. If its
            // NameFixed is still null at that point, it becomes deletable.
            RecapMaterials.Add(new RecapMaterial());
        }

        /// <summary>
        /// Hooks PropertyChanged on each incoming row so its edits recalculate costs, and unhooks
        /// each row that leaves so removed rows no longer feed the total.
        /// </summary>
        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {

            if (e.NewItems != null)
            {
                foreach (RecapMaterial recapMaterial in e.NewItems)
                {
                    recapMaterial.PropertyChanged += RecapMaterialPropertyChanged;
                    // A row that arrives with LifeCycle 0.0 is given a one-year life cycle, so no
                    // row enters the recap calculation with a zero life cycle.
                    if (recapMaterial.LifeCycle == 0.0)
                    {
                        recapMaterial.LifeCycle = 1.0;
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial _item in e.OldItems)
                {
                    RecapMaterials.Remove(_item);
                }
            }

            // Only changes that carry old items recompute the grand total here. An added row is
            // counted in the total once it raises a property change.
            if (e.OldItems != null)
            {
                foreach (RecapMaterial recapMaterial in e.OldItems)
                {
                    recapMaterial.PropertyChanged -= RecapMaterialPropertyChanged;
                }

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }

        }

        /// <summary>
        /// Recomputes the changed row's TotalCost from its own LifeCycle and PercentReplacement
        /// plus the shared period, rate of return and inflation rate, then refreshes the grand
        /// total. It runs for a change to any property of any hooked row, so a change to IsSelected
        /// also updates CalcRecapitalizationCostTotal.
        /// </summary>
        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Rows without a Name, such as the trailing blank row, are skipped entirely and leave
            // the total unchanged.
            if (string.IsNullOrEmpty(((RecapMaterial)sender).Name))
                return;

            // Annual Cost row is always 100%.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100.0;
            }

            if (((RecapMaterial)sender).Name == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = false;
            }
            // A named row without NameFixed is a user-added row, so it may be deleted; fixed rows
            // keep the false value set at creation.
            if ((((RecapMaterial)sender).Name != null) && (((RecapMaterial)sender).NameFixed == null))
            {
                ((RecapMaterial)sender).IsDeleteEnabled = true;
            }

            decimal useCost;
            // UseCustomCost chooses the user's MaterialCostCustom over the computed
            // MaterialCostDefault. With a default of 8000, a custom cost of 6500 and the flag set,
            // 6500 goes into the calculation.
            if (((RecapMaterial)sender).UseCustomCost)
            {
                useCost = ((RecapMaterial)sender).MaterialCostCustom;
            }
            else
            {
                useCost = ((RecapMaterial)sender).MaterialCostDefault;
            }

            // As in CalcRecapitalizationCostAnnual, the Annual row adds its cost on top of the
            // recap result, so a cost of 5000 with recap result R gives R + 5000. Every other row
            // takes the recap result alone.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).TotalCost = LimeProductsCalculations.CalcRecapitalizationCost(
                                                        RecapitalizationCostCalculationPeriod,
                                                        RecapitalizationCostNetRateOfReturn,
                                                        RecapitalizationCostInflationRate,
                                                        ((RecapMaterial)sender).LifeCycle, useCost,
                                                        ((RecapMaterial)sender).PercentReplacement) + useCost;
            }
            else
            {
                ((RecapMaterial) sender).TotalCost =
                    LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                        RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate,
                        ((RecapMaterial) sender).LifeCycle, useCost, ((RecapMaterial) sender).PercentReplacement);
            }

            // The grand total counts only selected rows, through CalcRecapMaterialsTotalCost,
            // which also updates RecapCostData.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }

        #endregion

        #region OnPropertyChanged Logic

        public List<string> PropertiesStringList { get; private set; }

        /// <summary>
        /// Passed to ChangeAndNotify whenever RecapMaterials is replaced.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }
        #endregion

        #region ICommand properties

        public ICommand OpenCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand HelpCommand { get; }

        public ICommand SetSiloSystemCostCommand { get; }

        public ICommand SetSiloSystemCommand { get; }

        public ICommand SetFoundationSiteSoilCommand { get; }

        public ICommand SyncCommand { get; }

        #endregion
        #region ICommand ShowMessageDialogCommandAbout

        private ICommand _showMessageDialogCommandAbout;

        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                // Created on first read and cached in the field, so every binding shares one
                // instance. It can always execute and opens the About dialog.
                return _showMessageDialogCommandAbout ?? (_showMessageDialogCommandAbout =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = x => RunCustomDialog()
                           });
            }
        }

        /// <summary>
        /// Dialog for About Information - Lime Products.
        /// </summary>
        private async void RunCustomDialog()
        {
            // Shows the About text from the resources, with a relative image path, in a custom
            // dialog. The dialog's view model gets a callback that hides this same dialog through
            // the coordinator.
            string message = AMDTreat.Properties.Resources.infoLS;

            Uri image = new Uri("/Images/vertical-flow-pond.png", UriKind.Relative);
            CustomDialog customDialog = new CustomDialog { Title = "About Lime Products" };

            var customDialogInfoViewModel = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            { Message = message, Image = image };

            customDialog.Content = new CustomDialogInfo { DataContext = customDialogInfoViewModel };

            // Control returns to the command at this await while the dialog remains displayed.
            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        #endregion

        #region ICommand ShowMessageDialogCommandTbd

        private ICommand _showMessageDialogCommandTbd;

        public ICommand ShowMessageDialogCommandTbd
        {
            get
            {
                // Built lazily like the About command. It shows a plain message box titled with
                // ModuleType and a placeholder text.
                return _showMessageDialogCommandTbd ?? (_showMessageDialogCommandTbd =
                           new SimpleCommand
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
        #endregion

        #region ICommand ShowMessageDialogCommandWaterQuality

        private ICommand _showMessageDialogCommandWaterQuality;

        public ICommand ShowMessageDialogCommandWaterQuality
        {
            get
            {
                // The information commands from here on share one pattern: built on first read,
                // executable at all times, and showing a resource text under a fixed title through
                // ShowMessageAsync.
                return _showMessageDialogCommandWaterQuality ?? (_showMessageDialogCommandWaterQuality =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   // The handler is an async lambda, so Execute returns to its
                                   // caller before the message box is closed.
                                   string message = AMDTreat.Properties.Resources.infoWaterQualityDL;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Water Quality & Flow Input",
                                       message);
                               }
                           });
            }
        }

        #endregion

        #region ICommand ShowMessageDialogCommandChemicalSolution

        private ICommand _showMessageDialogCommandChemicalSolution;

        public ICommand ShowMessageDialogCommandChemicalSolution
        {
            get
            {
                // Shows the chemical solution help text from the resources under its own title.
                return _showMessageDialogCommandChemicalSolution ?? (_showMessageDialogCommandChemicalSolution =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   string message = AMDTreat.Properties.Resources.infoChemicalSolutionDL;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Chemical Solution", message);
                               }
                           });
            }
        }

        #endregion

        #region ICommand ShowMessageDialogCommandChemicalConsumption

        private ICommand _showMessageDialogCommandChemicalConsumption;

        public ICommand ShowMessageDialogCommandChemicalConsumption
        {
            get
            {
                // Shows the chemical consumption help text from the resources.
                return _showMessageDialogCommandChemicalConsumption ?? (_showMessageDialogCommandChemicalConsumption =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   string message = AMDTreat.Properties.Resources.infoChemicalConsumptionDL;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Chemical Consumption", message);
                               }
                           });
            }
        }

        #endregion

        #region ICommand ShowMessageDialogCommandEquipment

        private ICommand _showMessageDialogCommandEquipment;

        public ICommand ShowMessageDialogCommandEquipment
        {
            get
            {
                // Shows the equipment help text from the resources.
                return _showMessageDialogCommandEquipment ?? (_showMessageDialogCommandEquipment =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   string message = AMDTreat.Properties.Resources.infoEquipmentDL;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Equipment", message);
                               }
                           });
            }
        }

        #endregion

        #region ICommand ShowMessageDialogCommandAnnualCostInput

        private ICommand _showMessageDialogCommandAnnualCostInput;

        public ICommand ShowMessageDialogCommandAnnualCostInput
        {
            get
            {
                // Uses the lime products annual cost input text, while the other information
                // commands use their own resource entries.
                return _showMessageDialogCommandAnnualCostInput ?? (_showMessageDialogCommandAnnualCostInput =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   string message = AMDTreat.Properties.Resources.infoAnnualCostInputLP;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost Input", message);
                               }
                           });
            }
        }

        #endregion

        #region ICommand ShowMessageDialogCommandOtherCapitalItems

        private ICommand _showMessageDialogCommandOtherCapitalItems;

        public ICommand ShowMessageDialogCommandOtherCapitalItems
        {
            get
            {
                // Shows the help text for other capital cost items.
                return _showMessageDialogCommandOtherCapitalItems ?? (_showMessageDialogCommandOtherCapitalItems =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   string message = AMDTreat.Properties.Resources.infoOtherItemsCapitalDL;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Other Capital Cost Items",
                                       message);
                               }
                           });
            }
        }

        #endregion

        #region ICommand ShowMessageDialogCommandOtherAnnualItems

        private ICommand _showMessageDialogCommandOtherAnnualItems;

        public ICommand ShowMessageDialogCommandOtherAnnualItems
        {
            get
            {
                // Shows the help text for other annual cost items, with the same lazy caching as
                // the commands above.
                return _showMessageDialogCommandOtherAnnualItems ?? (_showMessageDialogCommandOtherAnnualItems =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = async x =>
                               {
                                   string message = AMDTreat.Properties.Resources.infoOtherItemsAnnualDL;

                                   await _dialogCoordinator.ShowMessageAsync(this, "Other Annual Cost Items", message);
                               }
                           });
            }
        }

        #endregion

    }
    }
