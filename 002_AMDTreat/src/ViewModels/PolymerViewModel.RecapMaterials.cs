/*
 * Manages the polymer recapitalization table, a collection of RecapMaterial rows: one per
 * equipment item enabled by the dry, emulsion or pre-diluted polymer flags, plus Other Items,
 * Annual and a trailing blank row. InitRecapMaterials builds the rows and hooks CollectionChanged,
 * which in turn subscribes to each added row's PropertyChanged. Editing a row recomputes its
 * TotalCost with PolymerCalculations.CalcRecapitalizationCost. It then copies the row's life cycle
 * and percent replacement back into the matching view-model property and re-sums the selected rows
 * into CalcRecapitalizationCostTotal and RecapCostData. The UpdateRecapMaterialCost methods work
 * the other way, refreshing row defaults and totals from view-model calculations, while
 * RecapMaterials1 to RecapMaterials3 split the named, selected rows into pages of 30. The annual
 * electric cost inputs and estimate also live here.
 */
using AMDTreat.Models;
using MahApps.Metro.Controls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Documents;
using System.Linq;
using System.Collections.Specialized;

namespace AMDTreat.ViewModels
{
    public partial class PolymerViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        /// <summary>
        /// Recapitalization Cost Percent Replacement Emulsion Polymer Blending Unit.
        /// </summary>
        public double RecapitalizationCostPercentReplacementEmulsionPolymerBlendingUnit
        {
            get => _recapitalizationCostPercentReplacementEmulsionPolymerBlendingUnit;
            // CalcPropertiesStringArray is passed to ChangeAndNotify along with this property's
            // name. The value is read by CalcRecapitalizationCostEmulsionPolymerBlendingUnit, so a
            // new percentage shows up on that getter's next read.
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementEmulsionPolymerBlendingUnit,
                                        value,
                                        nameof(RecapitalizationCostPercentReplacementEmulsionPolymerBlendingUnit),
                                        CalcPropertiesStringArray);
        }

        /// <summary>
        /// Nothing is cached: every read recomputes from the shared calculation period, net rate of
        /// return and inflation rate, this unit's life cycle and percent replacement, and
        /// CalcEmulsionPolymerBlendingSkid as the cost. UpdateRecapMaterialCostTotal copies the
        /// result into the EmulsionPolymerBlendingUnit row's TotalCost, and InitRecapMaterials uses
        /// it as that row's starting total.
        /// </summary>
        public decimal CalcRecapitalizationCostEmulsionPolymerBlendingUnit
        {
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleEmulsionPolymerBlendingUnit,
                                                                CalcEmulsionPolymerBlendingSkid,
                                                                RecapitalizationCostPercentReplacementEmulsionPolymerBlendingUnit);

            set => ChangeAndNotify(ref _calcRapitalizationCostEmulsionPolymerBlendingUnit,
                                        value,
                                        nameof(CalcRecapitalizationCostEmulsionPolymerBlendingUnit));
        }

        /// <summary>
        /// Recapitalization Cost Life Cycle Diaphragm Dosing Pump.
        /// </summary>
        public double RecapitalizationCostLifeCycleDiaphragmDosingPump
        {
            get => _recapitalizationCostLifeCycleDiaphragmDosingPump;
            // Besides direct binding, this is written by
            // UpdateRecapMaterialLifeCycleAndReplacementPercentage whenever the
            // DiaphragmDosingPump row in the recap grid changes.
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleDiaphragmDosingPump,
                                        value,
                                        nameof(RecapitalizationCostLifeCycleDiaphragmDosingPump),
                                        CalcPropertiesStringArray);
        }

        /// <summary>
        /// Recapitalization Cost Percent Replacement Diaphragm Dosing Pump.
        /// </summary>
        public double RecapitalizationCostPercentReplacementDiaphragmDosingPump
        {
            get => _recapitalizationCostPercentReplacementDiaphragmDosingPump;
            // Set together with the life cycle above from the DiaphragmDosingPump row, so the
            // view-model copy follows what the grid shows.
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementDiaphragmDosingPump,
                                        value,
                                        nameof(RecapitalizationCostPercentReplacementDiaphragmDosingPump),
                                        CalcPropertiesStringArray);
        }

        public decimal CalcRecapitalizationCostDiaphragmDosingPump
        {
            // DiaphragmDosingPump is a double and is cast to decimal to serve as the cost. The
            // same cast value becomes this row's MaterialCostDefault in InitRecapMaterials and
            // UpdateRecapMaterialCostDefault, so the row and this getter price from one figure.
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleDiaphragmDosingPump,
                                                                (decimal)DiaphragmDosingPump,
                                                                RecapitalizationCostPercentReplacementDiaphragmDosingPump);

            set => ChangeAndNotify(ref _calcRapitalizationCostDiaphragmDosingPump,
                                        value,
                                        nameof(CalcRecapitalizationCostDiaphragmDosingPump));
        }

        /// <summary>
        /// Recapitalization Cost Life Cycle Inline SS Static mixers w/ Removable Fins.
        /// </summary>
        public double RecapitalizationCostLifeCycleInlineSSStaticmixersRemovableFins
        {
            get => _recapitalizationCostLifeCycleInlineSSStaticmixersRemovableFins;
            // Written from the InlineSSStaticmixersRemovableFins row by
            // UpdateRecapMaterialLifeCycleAndReplacementPercentage, as well as by direct binding.
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleInlineSSStaticmixersRemovableFins,
                                        value,
                                        nameof(RecapitalizationCostLifeCycleInlineSSStaticmixersRemovableFins),
                                        CalcPropertiesStringArray);
        }

        /// <summary>
        /// Recapitalization Cost Percent Replacement Inline SS Static mixers w/ Removable Fins.
        /// </summary>
        public double RecapitalizationCostPercentReplacementInlineSSStaticmixersRemovableFins
        {
            get => _recapitalizationCostPercentReplacementInlineSSStaticmixersRemovableFins;
            // Paired with the life cycle above. Both feed
            // CalcRecapitalizationCostInlineSSStaticmixersRemovableFins on its next read.
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementInlineSSStaticmixersRemovableFins,
                                        value,
                                        nameof(RecapitalizationCostPercentReplacementInlineSSStaticmixersRemovableFins),
                                        CalcPropertiesStringArray);
        }

        public decimal CalcRecapitalizationCostInlineSSStaticmixersRemovableFins
        {
            // Same formula as the other recap getters, with InlineSSStaticMixers cast from double
            // to decimal as the cost. That cast value is also the row's default material cost.
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleInlineSSStaticmixersRemovableFins,
                                                                (decimal)InlineSSStaticMixers,
                                                                RecapitalizationCostPercentReplacementInlineSSStaticmixersRemovableFins);

            set => ChangeAndNotify(ref _calcRapitalizationCostInlineSSStaticmixersRemovableFins,
                                        value,
                                        nameof(CalcRecapitalizationCostInlineSSStaticmixersRemovableFins));
        }

        public decimal CalcRecapitalizationCostOtherItems
        {
            // Other Items are priced from CalcOtherCapitalItemsCost with their own life cycle and
            // percent replacement. The row for them is added in every configuration, so this value
            // always has a row to land in.
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleOtherItem,
                                                                CalcOtherCapitalItemsCost,
                                                                RecapitalizationCostPercentReplacementOtherItem);

            set => ChangeAndNotify(ref _calcRapitalizationCostOtherItems,
                                        value,
                                        nameof(CalcRecapitalizationCostOtherItems));
        }

        /// <summary>
        /// Recapitalization Cost Life Cycle Other Item.
        /// </summary>
        public double RecapitalizationCostLifeCycleOtherItem
        {
            get => _recapitalizationCostLifeCycleOtherItem;
            // Fed from the OtherItems row through
            // UpdateRecapMaterialLifeCycleAndReplacementPercentage, since that row is always
            // present in the table.
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleOtherItem,
                                        value,
                                        nameof(RecapitalizationCostLifeCycleOtherItem),
                                        CalcPropertiesStringArray);
        }

        /// <summary>
        /// Recapitalization Cost Percent Replacement Other Item.
        /// </summary>
        public double RecapitalizationCostPercentReplacementOtherItem
        {
            get => _recapitalizationCostPercentReplacementOtherItem;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementOtherItem,
                                        value,
                                        nameof(RecapitalizationCostPercentReplacementOtherItem),
                                        CalcPropertiesStringArray);
        }

        /// <summary>
        /// Copies a row's LifeCycle and PercentReplacement into the view-model properties that the
        /// Calc recap getters read, keyed by the row's NameFixed. RecapMaterialPropertyChanged
        /// calls it after every row edit. Rows whose NameFixed matches no case change nothing: the
        /// Annual row, and rows added by the user, whose NameFixed stays null. Each assignment goes
        /// through a property setter, so the normal change notification still fires.
        /// </summary>
        public void UpdateRecapMaterialLifeCycleAndReplacementPercentage(RecapMaterial item)
        {
            // A null NameFixed is allowed in a C# string switch; it simply matches no case.
            switch (item.NameFixed)
            {
                case "ManualDryPolymerMakeDownSystem":
                    RecapitalizationCostLifeCycleManualDryPolymerMakeDownSystem = item.LifeCycle;
                    RecapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem = item.PercentReplacement;
                    break;

                case "PolymerLowRPMMixerMotorRebuild":
                    RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuild = item.LifeCycle;
                    RecapitalizationCostPercentReplacementPolymerLowRPMMixerMotorRebuild = item.PercentReplacement;
                    break;

                case "DiaphragmPumps":
                    RecapitalizationCostLifeCycleDiaphragmPumps = item.LifeCycle;
                    RecapitalizationCostPercentReplacementDiaphragmPumps = item.PercentReplacement;
                    break;

                case "AutomaticDryPolymerMakeDownSystem":
                    RecapitalizationCostLifeCycleAutomaticDryPolymerMakeDownSystem = item.LifeCycle;
                    RecapitalizationCostPercentReplacementAutomaticDryPolymerMakeDownSystem = item.PercentReplacement;
                    break;

                case "BulkBagSuperSackFeeder":
                    RecapitalizationCostLifeCycleBulkBagSuperSackFeeder = item.LifeCycle;
                    RecapitalizationCostPercentReplacementBulkBagSuperSackFeeder = item.PercentReplacement;
                    break;

                case "PolymerDosingandPumpSkid":
                    RecapitalizationCostLifeCyclePolymerDosingandPumpSkid = item.LifeCycle;
                    RecapitalizationCostPercentReplacementPolymerDosingandPumpSkid = item.PercentReplacement;
                    break;

                case "EmulsionPolymerBlendingUnit":
                    RecapitalizationCostLifeCycleEmulsionPolymerBlendingUnit = item.LifeCycle;
                    RecapitalizationCostPercentReplacementEmulsionPolymerBlendingUnit = item.PercentReplacement;
                    break;

                case "DiaphragmDosingPump":
                    RecapitalizationCostLifeCycleDiaphragmDosingPump = item.LifeCycle;
                    RecapitalizationCostPercentReplacementDiaphragmDosingPump = item.PercentReplacement;
                    break;

                case "InlineSSStaticmixersRemovableFins":
                    RecapitalizationCostLifeCycleInlineSSStaticmixersRemovableFins = item.LifeCycle;
                    RecapitalizationCostPercentReplacementInlineSSStaticmixersRemovableFins = item.PercentReplacement;
                    break;

                case "OtherItems":
                    RecapitalizationCostLifeCycleOtherItem = item.LifeCycle;
                    RecapitalizationCostPercentReplacementOtherItem = item.PercentReplacement;
                    break;
            }
        }

        /// <summary>
        /// Refreshes every row's MaterialCostDefault from the current view-model cost calculations,
        /// using the same sources InitRecapMaterials used when it created the rows. Only the
        /// default is touched: MaterialCostCustom and UseCustomCost are left alone, so a row priced
        /// by a custom cost keeps it. Rows whose NameFixed matches no case, such as user-added rows
        /// and the blank trailing row, are skipped. The CalcUpdateRecapMaterialCostDefault getter
        /// runs this method on every read.
        /// </summary>
        public void UpdateRecapMaterialCostDefault()
        {
            // Before InitRecapMaterials has created the collection there are no rows to refresh,
            // so the method does nothing.
            if (RecapMaterials == null) { return; }

            foreach (var item in RecapMaterials)
            {
                switch (item.NameFixed)
                {
                    case "ManualDryPolymerMakeDownSystem":
                        item.MaterialCostDefault = CalcDryPolymerMakeDownSystemCost;
                        break;
                        
                    case "PolymerLowRPMMixerMotorRebuild":
                        item.MaterialCostDefault = RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuildDefaultCost;
                        break;

                    case "DiaphragmPumps":
                        // DiaphragmPumps and PolymerDosingandPumpSkid both take
                        // CalcMakeDownPolymerDosingAndMixingEquipCost as their default, so a
                        // change there moves both rows.
                        item.MaterialCostDefault = CalcMakeDownPolymerDosingAndMixingEquipCost;
                        break;

                    case "AutomaticDryPolymerMakeDownSystem":
                        // The default is the estimate plus the custom part. For example, an
                        // estimate of 20000 and a custom part of 5000 give a default of 25000.
                        item.MaterialCostDefault = CalcAutomaticDryPolymerMakeDownEstimate + CalcAutomaticDryPolymerMakeDownCustom;
                        break;
                        
                    case "BulkBagSuperSackFeeder":
                        item.MaterialCostDefault = CalcAutomaticBulkBagSackFeeder;
                        break;
                        
                    case "PolymerDosingandPumpSkid":
                        item.MaterialCostDefault = CalcMakeDownPolymerDosingAndMixingEquipCost;
                        break;
                        
                    case "EmulsionPolymerBlendingUnit":
                        item.MaterialCostDefault = CalcEmulsionPolymerBlendingSkid;
                        break;
                        
                    case "DiaphragmDosingPump":
                        item.MaterialCostDefault = (decimal)DiaphragmDosingPump;
                        break;

                    case "InlineSSStaticmixersRemovableFins":
                        item.MaterialCostDefault = (decimal)InlineSSStaticMixers;
                        break;

                    case "OtherItems":
                        item.MaterialCostDefault = CalcOtherCapitalItemsCost;
                        break;

                    case "Annual":
                        // The Annual row's default is CalcAnnualCost. RecapMaterialPropertyChanged
                        // later adds this cost once more on top of that row's recap result.
                        item.MaterialCostDefault = CalcAnnualCost;
                        break;
                }
            }
        }

        /// <summary>
        /// Overwrites each fixed row's TotalCost with the matching view-model Calc getter. For the
        /// getters defined here (Emulsion, Diaphragm Dosing Pump, Inline mixers and Other Items),
        /// the cost comes from view-model values rather than the row's MaterialCostCustom. Rows
        /// with an unmatched NameFixed are skipped. The CalcUpdateRecapMaterialCostTotal getter
        /// runs this method on every read.
        /// </summary>
        public void UpdateRecapMaterialCostTotal()
        {
            // Same null guard as the default refresh: nothing is updated until the collection
            // exists.
            if (RecapMaterials == null) { return; }

            foreach (var item in RecapMaterials)
            {
                switch (item.NameFixed)
                {
                    case "ManualDryPolymerMakeDownSystem":
                        item.TotalCost = CalcRecapitalizationCostManualDryPolymerMakeDownSystem;
                        break;

                    case "PolymerLowRPMMixerMotorRebuild":
                        item.TotalCost = CalcRecapitalizationCostPolymerLowRPMMixerMotorRebuild;
                        break;

                    case "DiaphragmPumps":
                        item.TotalCost = CalcRecapitalizationCostDiaphragmPumps;
                        break;

                    case "AutomaticDryPolymerMakeDownSystem":
                        item.TotalCost = CalcRecapitalizationCostAutomaticDryPolymerMakeDownSystem;
                        break;

                    case "BulkBagSuperSackFeeder":
                        item.TotalCost = CalcRecapitalizationCostBulkBagSuperSackFeeder;
                        break;

                    case "PolymerDosingandPumpSkid":
                        item.TotalCost = CalcRecapitalizationCostPolymerDosingandPumpSkid;
                        break;

                    case "EmulsionPolymerBlendingUnit":
                        item.TotalCost = CalcRecapitalizationCostEmulsionPolymerBlendingUnit;
                        break;

                    case "DiaphragmDosingPump":
                        item.TotalCost = CalcRecapitalizationCostDiaphragmDosingPump;
                        break;

                    case "InlineSSStaticmixersRemovableFins":
                        item.TotalCost = CalcRecapitalizationCostInlineSSStaticmixersRemovableFins;
                        break;

                    case "OtherItems":
                        item.TotalCost = CalcRecapitalizationCostOtherItems;
                        break;

                    case "Annual":
                        // The Annual row's total comes from CalcRecapitalizationCostAnnual here.
                        // The row handler, by contrast, computes it as the recap result plus the
                        // row's cost.
                        item.TotalCost = CalcRecapitalizationCostAnnual;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the recap table from scratch for the current equipment choices. A new
        /// collection is assigned, and each row is seeded from the view-model life cycle, percent
        /// replacement, default cost and Calc total. Every fixed row starts selected, with its name
        /// and delete controls disabled and no custom cost.
        /// </summary>
        public void InitRecapMaterials()
        {
            // While InOpenFileMode is set, the existing collection is kept and no rows are
            // rebuilt.
            if (InOpenFileMode) { return; }

            RecapMaterials = new ObservableCollection<RecapMaterial>();
            // The handler is attached before any Add. Every row below, including the trailing
            // blank one, therefore passes through RecapMaterialsItemCollectionChanged, gets its
            // PropertyChanged subscription, and has a zero life cycle raised to 1.
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

            // Manual dry polymer contributes three rows: the make-down system, the low-RPM mixer
            // motor rebuild and the diaphragm pumps.
            if (ShowDryPolymer && IsManualDryPolymer)
            {
                RecapMaterials.Add(new RecapMaterial()
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Manual Dry Polymer Make Down System",
                    NameFixed = "ManualDryPolymerMakeDownSystem",
                    LifeCycle = RecapitalizationCostLifeCycleManualDryPolymerMakeDownSystem,
                    PercentReplacement = RecapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem,
                    MaterialCostDefault = CalcDryPolymerMakeDownSystemCost,
                    UseCustomCost = false,
                    MaterialCostCustom = 0,
                    TotalCost = CalcRecapitalizationCostManualDryPolymerMakeDownSystem,
                });

                RecapMaterials.Add(new RecapMaterial()
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Polymer Low RPM Mixer Motor Rebuild",
                    NameFixed = "PolymerLowRPMMixerMotorRebuild",
                    LifeCycle = RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuild,
                    PercentReplacement = RecapitalizationCostPercentReplacementPolymerLowRPMMixerMotorRebuild,
                    MaterialCostDefault = RecapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuildDefaultCost,
                    UseCustomCost = false,
                    MaterialCostCustom = 0,
                    TotalCost = CalcRecapitalizationCostPolymerLowRPMMixerMotorRebuild,
                });

                RecapMaterials.Add(new RecapMaterial()
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Diaphragm Pumps",
                    NameFixed = "DiaphragmPumps",
                    LifeCycle = RecapitalizationCostLifeCycleDiaphragmPumps,
                    PercentReplacement = RecapitalizationCostPercentReplacementDiaphragmPumps,
                    MaterialCostDefault = CalcMakeDownPolymerDosingAndMixingEquipCost,
                    UseCustomCost = false,
                    MaterialCostCustom = 0,
                    TotalCost = CalcRecapitalizationCostDiaphragmPumps,
                });
            }

            // Automatic dry polymer contributes the make-down system and the dosing and pump skid,
            // plus the bulk bag feeder only when Show1650DryPolymer is set. The manual and
            // automatic flags are checked independently, so both groups are added if both are
            // true.
            if (ShowDryPolymer && IsAutomaticDryPolymer)
            {
                RecapMaterials.Add(new RecapMaterial()
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Automatic Dry Polymer Make Down System",
                    NameFixed = "AutomaticDryPolymerMakeDownSystem",
                    LifeCycle = RecapitalizationCostLifeCycleAutomaticDryPolymerMakeDownSystem,
                    PercentReplacement = RecapitalizationCostPercentReplacementAutomaticDryPolymerMakeDownSystem,
                    MaterialCostDefault = CalcAutomaticDryPolymerMakeDownEstimate + CalcAutomaticDryPolymerMakeDownCustom,
                    UseCustomCost = false,
                    MaterialCostCustom = 0,
                    TotalCost = CalcRecapitalizationCostAutomaticDryPolymerMakeDownSystem,
                });

                if (Show1650DryPolymer)
                {
                    RecapMaterials.Add(new RecapMaterial()
                    {
                        IsSelected = true,
                        IsNameEnabled = false,
                        IsDeleteEnabled = false,
                        Name = "Bulk Bag/Super Sack Feeder",
                        NameFixed = "BulkBagSuperSackFeeder",
                        LifeCycle = RecapitalizationCostLifeCycleBulkBagSuperSackFeeder,
                        PercentReplacement = RecapitalizationCostPercentReplacementBulkBagSuperSackFeeder,
                        MaterialCostDefault = CalcAutomaticBulkBagSackFeeder,
                        UseCustomCost = false,
                        MaterialCostCustom = 0,
                        TotalCost = CalcRecapitalizationCostBulkBagSuperSackFeeder,
                    });
                }

                RecapMaterials.Add(new RecapMaterial()
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Polymer Dosing and Pump Skid",
                    NameFixed = "PolymerDosingandPumpSkid",
                    LifeCycle = RecapitalizationCostLifeCyclePolymerDosingandPumpSkid,
                    PercentReplacement = RecapitalizationCostPercentReplacementPolymerDosingandPumpSkid,
                    MaterialCostDefault = CalcMakeDownPolymerDosingAndMixingEquipCost,
                    UseCustomCost = false,
                    MaterialCostCustom = 0,
                    TotalCost = CalcRecapitalizationCostPolymerDosingandPumpSkid,
                });
            }

            // Emulsion polymer contributes a single row, priced from
            // CalcEmulsionPolymerBlendingSkid.
            if (ShowEmulsionPolymer)
            {
                RecapMaterials.Add(new RecapMaterial()
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Emulsion Polymer Blending Unit",
                    NameFixed = "EmulsionPolymerBlendingUnit",
                    LifeCycle = RecapitalizationCostLifeCycleEmulsionPolymerBlendingUnit,
                    PercentReplacement = RecapitalizationCostPercentReplacementEmulsionPolymerBlendingUnit,
                    MaterialCostDefault = CalcEmulsionPolymerBlendingSkid,
                    UseCustomCost = false,
                    MaterialCostCustom = 0,
                    TotalCost = CalcRecapitalizationCostEmulsionPolymerBlendingUnit,
                });
            }

            // Pre-diluted polymer contributes the dosing pump and the inline static mixers, both
            // priced from double values cast to decimal.
            if (ShowPreDilutedPolymer)
            {
                RecapMaterials.Add(new RecapMaterial()
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Diaphragm Dosing Pump",
                    NameFixed = "DiaphragmDosingPump",
                    LifeCycle = RecapitalizationCostLifeCycleDiaphragmDosingPump,
                    PercentReplacement = RecapitalizationCostPercentReplacementDiaphragmDosingPump,
                    MaterialCostDefault = (decimal)DiaphragmDosingPump,
                    UseCustomCost = false,
                    MaterialCostCustom = 0,
                    TotalCost = CalcRecapitalizationCostDiaphragmDosingPump,
                });

                RecapMaterials.Add(new RecapMaterial()
                {
                    IsSelected = true,
                    IsNameEnabled = false,
                    IsDeleteEnabled = false,
                    Name = "Inline SS Static mixers w/ Removable Fins",
                    NameFixed = "InlineSSStaticmixersRemovableFins",
                    LifeCycle = RecapitalizationCostLifeCycleInlineSSStaticmixersRemovableFins,
                    PercentReplacement = RecapitalizationCostPercentReplacementInlineSSStaticmixersRemovableFins,
                    MaterialCostDefault = (decimal)InlineSSStaticMixers,
                    UseCustomCost = false,
                    MaterialCostCustom = 0,
                    TotalCost = CalcRecapitalizationCostInlineSSStaticmixersRemovableFins,
                });
            }

            // Other Items is added in every configuration, after the optional equipment groups.
            RecapMaterials.Add(new RecapMaterial()
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Other Items",
                NameFixed = "OtherItems",
                LifeCycle = RecapitalizationCostLifeCycleOtherItem,
                PercentReplacement = RecapitalizationCostPercentReplacementOtherItem,
                MaterialCostDefault = CalcOtherCapitalItemsCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostOtherItems,
            });

            // Annual is always added with a life cycle of 1 and 100 percent replacement.
            // RecapMaterialPropertyChanged forces the percentage back to 100 after any edit to
            // this row.
            RecapMaterials.Add(new RecapMaterial()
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
                TotalCost = CalcRecapitalizationCostAnnual,
            });

            // The grand total is summed before the blank row is added, over the rows above only.
            // For example, manual dry polymer alone gives 3 equipment rows plus Other Items and
            // Annual, so five totals are summed, and a sixth, blank row follows.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            //This must remain at end.
            RecapMaterials.Add(new RecapMaterial());
        }

        /// <summary>
        /// Keeps row subscriptions in step with the collection: added rows are hooked to
        /// RecapMaterialPropertyChanged, and removed rows are unhooked and followed by a fresh
        /// grand total.
        /// </summary>
        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems is set for Add and Replace actions, so rows added from the grid are hooked
            // here the same way as rows from InitRecapMaterials.
            if (e.NewItems != null)
            {
                foreach (RecapMaterial item in e.NewItems)
                {
                    //Add item to subscribe to its PropertyChanged event to a private function.
                    item.PropertyChanged += RecapMaterialPropertyChanged;

                    // A zero life cycle is raised to 1, so no row is priced with a life cycle of
                    // 0. A new row with LifeCycle 0 ends up with 1.
                    if (item.LifeCycle == 0)
                    {
                        item.LifeCycle = 1;
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    RecapMaterials.Remove(item);
                }
            }

            //Whenever an item is removed from the collection...the calculations below don't occur, and must then occur below.
            if (e.OldItems != null)
            {
                // Unhooking stops a removed row's later edits from re-pricing and re-summing a
                // table it no longer belongs to. A Reset raised by Clear carries no OldItems, so
                // this block does not run for it.
                foreach (var item in e.OldItems)
                {
                    //Remove item to unsubscribe to its PropertyChanged event to a private function.
                    ((RecapMaterial)item).PropertyChanged -= RecapMaterialPropertyChanged;
                }

                // The sum is recomputed after the unhooking, so a removed row's TotalCost no
                // longer counts toward CalcRecapitalizationCostTotal.
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
        }

        /// <summary>
        /// Runs on any property change of any row. It recomputes that row's TotalCost, pushes the
        /// row's life cycle and percentage back into the view model, and re-sums the grand total.
        /// Every row goes through the same CalcRecapitalizationCost call with the shared period,
        /// net rate of return and inflation rate, and only the Annual row adds its cost on top.
        /// </summary>
        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Rows without a name are left untouched: the blank trailing row, or a grid row that
            // has not yet been named. Their TotalCost is not computed, and they do not trigger a
            // grand total.
            if (string.IsNullOrEmpty(((RecapMaterial)sender).Name))
            {
                return;
            }

            // The Annual row's percentage is reset to 100 on every change, whatever value was
            // entered.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100;
            }

            if (((RecapMaterial)sender).Name == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = false;
            }

            // A named row with no NameFixed is one the user added, so it becomes deletable. Rows
            // created by InitRecapMaterials carry a NameFixed and keep IsDeleteEnabled false.
            if (((RecapMaterial)sender).Name != null && ((RecapMaterial)sender).NameFixed == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = true;
            }

            decimal CostTotal;
            // The custom cost replaces the default only when UseCustomCost is set. For example, a
            // default of 800 and a custom cost of 500 give 500 with the flag on and 800 with it
            // off.
            if (((RecapMaterial)sender).UseCustomCost)
            {
                CostTotal = ((RecapMaterial)sender).MaterialCostCustom;
            }
            else
            {
                CostTotal = ((RecapMaterial)sender).MaterialCostDefault;
            }

            // For Annual, the row's cost is added once on top of the recap result. With a cost of
            // 1000, the total is CalcRecapitalizationCost(period, rate, inflation, 1, 1000, 100)
            // plus 1000.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).TotalCost = PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                                                RecapitalizationCostNetRateOfReturn,
                                                                                                RecapitalizationCostInflationRate,
                                                                                                ((RecapMaterial)sender).LifeCycle,
                                                                                                CostTotal,
                                                                                                ((RecapMaterial)sender).PercentReplacement) + CostTotal;
            }
            else
            {
                ((RecapMaterial)sender).TotalCost = PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                                                RecapitalizationCostNetRateOfReturn,
                                                                                                RecapitalizationCostInflationRate,
                                                                                                ((RecapMaterial)sender).LifeCycle,
                                                                                                CostTotal,
                                                                                                ((RecapMaterial)sender).PercentReplacement);
            }

            // The edited values are copied into the view-model properties only after TotalCost is
            // set. Rows with an unmatched NameFixed are ignored by that method.
            UpdateRecapMaterialLifeCycleAndReplacementPercentage((RecapMaterial)sender);

            //Calc Total column value.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }

        /// <summary>
        /// Holds the grand total of selected rows. It is set by InitRecapMaterials, by row edits
        /// and by removals, always from CalcRecapMaterialsTotalCost.
        /// </summary>
        private decimal _calcRecapitalizationCostTotal;
        public decimal CalcRecapitalizationCostTotal
        {
            get => _calcRecapitalizationCostTotal;
            set => ChangeAndNotify(ref _calcRecapitalizationCostTotal, value, nameof(CalcRecapitalizationCostTotal));
        }

        /// <summary>
        /// Sums TotalCost over the rows whose IsSelected is true, stores the sum in RecapCostData
        /// as a side effect, and returns the same value. Rows that are not selected add nothing.
        /// For example, selected rows of 100, 200 and 300 plus an unselected row of 50 give 600.
        /// </summary>
        public decimal CalcRecapMaterialsTotalCost()
        {
            // Before the collection exists, the total is 0. An existing but empty collection also
            // sums to 0, because Sum over an empty list is 0.
            if (RecapMaterials == null) { return 0; }

            //Use LINQ to calc Recap Materials Total Cost.
            List<decimal> CostData = new List<decimal>();

            foreach (var item in RecapMaterials)
            {
                if (item.IsSelected)
                {
                    CostData.Add(item.TotalCost);
                }
            }

            // RecapCostData is assigned here on every total calculation, so it always matches the
            // value returned to the caller.
            RecapCostData = CostData.Sum();

            return CostData.Sum();
        }

        private decimal _recapCostData;
        /// <summary>
        /// Mirror of the last grand total, exposed with its own change notification.
        /// </summary>
        public decimal RecapCostData
        {
            get => _recapCostData;
            set => ChangeAndNotify(ref _recapCostData,
                                       value,
                                       nameof(RecapCostData));
        }

        /// <summary>
        /// Recap Materials
        /// </summary>
        private ObservableCollection<RecapMaterial> _recapMaterials;
        /// <summary>
        /// The single source of recap rows, read by the update methods, the total and the paged
        /// lists. Replacing it through this setter does not attach
        /// RecapMaterialsItemCollectionChanged; InitRecapMaterials does that itself.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get => _recapMaterials;
            set => ChangeAndNotify(ref _recapMaterials,
                                       value,
                                       nameof(RecapMaterials),
                                       CalcPropertiesStringArray);
        }

        private List<RecapMaterial> _recapMaterials1;
        /// <summary>
        /// The first page holds up to 30 rows that have a name and are selected, in collection
        /// order. Reading it resets RecapMaterialGrid2 and RecapMaterialGrid3 to false, then sets
        /// them again from the collection size.
        /// </summary>
        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;

                // With an empty collection the grid flags stay false, and the list built on the
                // previous read is returned (null if there was none).
                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;

                    int Take = 30;

                    // The blank trailing row and any unselected rows are filtered out before the
                    // first 30 are taken.
                    _recapMaterials1 = RecapMaterials.ToList().Where(x => !string.IsNullOrEmpty(x.Name)).
                                       ToList().Where(y => y.IsSelected).ToList().Take(Take).ToList();

                    // The limit is checked against the raw count, which includes unnamed and
                    // unselected rows. For example, 31 rows of which only 29 are named and
                    // selected still turn both grid flags on.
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

        private List<RecapMaterial> _recapMaterials2;
        /// <summary>
        /// The second page skips the first 30 named, selected rows and takes up to 30 more. It is
        /// only rebuilt when the raw count exceeds 30; otherwise the previously built list is
        /// returned.
        /// </summary>
        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                int Skip = 30;
                int Take = 30;

                if (RecapMaterials.Count > 30)
                {
                    RecapMaterialGrid2 = true;
                    _recapMaterials2 = RecapMaterials.ToList().Where(x => !string.IsNullOrEmpty(x.Name)).
                                       ToList().Where(y => y.IsSelected).ToList().Skip(Skip).Take(Take).ToList();
                }

                return _recapMaterials2;
            }
        }

        private List<RecapMaterial> _recapMaterials3;
        /// <summary>
        /// The third page covers filtered positions 61 to 90 and is rebuilt only when the raw count
        /// exceeds 60. Like the other pages, it returns its last list when the threshold is not
        /// met.
        /// </summary>
        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                int Skip = 60;
                int Take = 30;

                if (RecapMaterials.Count > 60)
                {
                    RecapMaterialGrid3 = true;
                    _recapMaterials3 = RecapMaterials.ToList().Where(x => !string.IsNullOrEmpty(x.Name)).
                                       ToList().Where(y => y.IsSelected).ToList().Skip(Skip).Take(Take).ToList();
                }

                return _recapMaterials3;
            }
        }

        /// <summary>
        /// RecapMaterials_Data
        /// </summary>
        private ObservableCollection<RecapMaterial> _recapMaterials_Data;
        /// <summary>
        /// The getter returns the same collection as RecapMaterials.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get => _recapMaterials;
            set => ChangeAndNotify(ref _recapMaterials_Data,
                                       value,
                                       nameof(RecapMaterials_Data));
        }

        private double _calcUpdateRecapMaterialCostDefault;
        /// <summary>
        /// Reading this property refreshes every row's MaterialCostDefault through
        /// UpdateRecapMaterialCostDefault and then returns the stored number. A binding that
        /// re-reads it after a change notification therefore updates the defaults as a side effect.
        /// </summary>
        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                UpdateRecapMaterialCostDefault();
                return _calcUpdateRecapMaterialCostDefault;
            }

            set => ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault,
                                       value,
                                       nameof(CalcUpdateRecapMaterialCostDefault));
        }

        private double _calcUpdateRecapMaterialCostTotal;
        /// <summary>
        /// Reading this property runs UpdateRecapMaterialCostTotal, overwriting the fixed rows'
        /// TotalCost from the view-model Calc getters, and then returns the stored number.
        /// </summary>
        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                UpdateRecapMaterialCostTotal();
                return _calcUpdateRecapMaterialCostTotal;
            }

            set => ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal,
                                       value,
                                       nameof(CalcUpdateRecapMaterialCostTotal));
        }

        #region // Annual Cost Radio Buttons (Electric).
        private RadioButtonsAnnualCostElectricOptionsEnum _annualCostElectricOptionsProperty;
        /// <summary>
        /// Holds the selected electric annual cost option. CalcPropertiesStringArray is passed with
        /// the change, as for the other calculation inputs.
        /// </summary>
        public RadioButtonsAnnualCostElectricOptionsEnum AnnualCostElectricOptionsProperty
        {
            get => _annualCostElectricOptionsProperty;
            set => ChangeAndNotify(ref _annualCostElectricOptionsProperty,
                                       value,
                                       nameof(AnnualCostElectricOptionsProperty),
                                       CalcPropertiesStringArray);
        }

        /// <summary>
        /// CalcAnnualCostElectricEstimated.
        /// </summary>
        public decimal CalcAnnualCostElectricEstimated
        {
            // Recomputed on every read from the annual operating hours, the polymer pump power and
            // the electrical unit cost.
            get => PolymerCalculations.CalcAnnualElectricCost(CalcSystemOperationalTimeAnnualHours,
                                                              PolymerPumpPower,
                                                              ElectricalUnitCost);
            set => ChangeAndNotify(ref _calcAnnualCostElectricEstimated,
                                       value,
                                       nameof(CalcAnnualCostElectricEstimated));
        }
        #endregion

        #region // Annual User Specified ($/year).
        private decimal _annualCostElectricUserSpecified;
        /// <summary>
        /// The annual electric cost entered directly by the user. Like the other inputs, its change
        /// is raised with CalcPropertiesStringArray.
        /// </summary>
        public decimal AnnualCostElectricUserSpecified
        {
            get => _annualCostElectricUserSpecified;
            set => ChangeAndNotify(ref _annualCostElectricUserSpecified,
                                       value,
                                       nameof(AnnualCostElectricUserSpecified),
                                       CalcPropertiesStringArray);
        }
        #endregion
    }
}
