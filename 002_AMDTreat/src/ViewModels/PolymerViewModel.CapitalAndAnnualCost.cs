/*
 * Computes the capital, annual and recapitalization costs of a polymer dosing system, and saves,
 * opens and shares that state, within a partial view model whose inputs and flags live in its
 * other parts. Each Calc property recomputes in its getter on every read, chaining
 * CalcCapitalSubTotal into CalcSystemInstallCost, CalcCapitalCostTotal and the O&M multiplier
 * cost. Input setters hand CalcPropertiesStringArray to ChangeAndNotify so those dependents are
 * refreshed. InOpenFileMode is the shared flag that holds off InitRecapMaterials while rows are
 * read from a file or document. The constructor must fill the property name lists first, then set
 * the default options, load data, re-run the equipment option setters and call UpdateAll, in that
 * order.
 */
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
        /// <summary>
        /// Which polymer product is used; the constructor sets OptionDryPolymer before any data is
        /// loaded.
        /// </summary>
        public enum RadioButtonsPolymerOptionsEnum
        {
            OptionDryPolymer,
            OptionEmulsionPolymer,
            OptionPreDilutedPolymer
        }

        /// <summary>
        /// CalcPolymerAnnualCost prices only OptionDryPolymer55 and OptionDryPolymer1650. A dry
        /// choice of plain OptionDryPolymer matches neither dry branch there and falls through to
        /// the emulsion and pre-diluted checks.
        /// </summary>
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

        /// <summary>
        /// Estimate or custom pricing for the day tank; its property setter is one of those re-run
        /// by UpdateEquipmentOptions.
        /// </summary>
        public enum RadioButtonsXLHDPEOptionsEnum
        {
            OptionEstimate,
            OptionCustom
        }

        /// <summary>
        /// Like the other Estimate/Custom enums that follow, its property setter is re-run by
        /// UpdateEquipmentOptions. The cost sums in this file add an item's estimate getter and its
        /// custom getter together rather than choosing between them by this enum.
        /// </summary>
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

        /// <summary>
        /// Types the electric annual cost option; the constructor sets the estimate member as the
        /// default.
        /// </summary>
        public enum RadioButtonsAnnualCostElectricOptionsEnum
        {
            OptionAnnualCostElectricEstimate,
            OptionAnnualCostElectricUserSpecified
        }

        // These four type the option fields of PolymerViewModel.cs; the members are those of the
        // other cost modules (water follows the electric enum above).
        public enum RadioButtonsSystemInstallationOptionsEnum
        {
            /// <summary>
            /// OptionCostMultiplier makes CalcSystemInstallCost a share of CalcCapitalSubTotal;
            /// OptionUserSpecified takes SystemInstallCostUserSpecified as it stands.
            /// </summary>
            OptionCostMultiplier,
            OptionUserSpecified
        }

        public enum RadioButtonsAnnualCostChemicalOptionsEnum
        {
            /// <summary>
            /// OptionEstimate makes CalcAnnualCostChemical follow CalcPolymerAnnualCost;
            /// OptionUserSpecified takes the entered amount.
            /// </summary>
            OptionEstimate,
            OptionUserSpecified
        }

        public enum RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum
        {
            /// <summary>
            /// OptionCostMultiplier prices O&amp;M from CalcCapitalCostTotal, so it moves with the
            /// install cost as well as the equipment; OptionUserSpecified takes the entered amount.
            /// </summary>
            OptionCostMultiplier,
            OptionUserSpecified
        }

        public enum RadioButtonsAnnualCostWaterOptionsEnum
        {
            /// <summary>
            /// The estimate member selects CalcAnnualCostWaterEstimated in CalcAnnualCostWater; the
            /// user-specified member selects AnnualCostWaterUserSpecified.
            /// </summary>
            OptionAnnualCostWaterEstimate,
            OptionAnnualCostWaterUserSpecified
        }

        // The setter is private so that loading a module file does not assign the saved value:
        // this property is listed (and saved) before the option setters that call
        // InitRecapMaterials, and a loaded False would let them replace the rows being read.
        public bool InOpenFileMode { get; private set; }

        #region Capital Cost
        /// <summary>
        /// Manual make-down system: the day tank estimate is a cost per gallon of day tank (with its
        /// mixer), times the day tank size; a custom day tank price counts as entered.
        /// </summary>
        public decimal CalcDryPolymerMakeDownSystemCost
        {
            // When IsManualDryPolymer is false, the whole item is zero, and neither the estimate
            // nor the custom day tank price counts. That zero also reaches CalcCapitalSubTotal and
            // becomes the cost base of the manual make-down recapitalization.
            get
            {
                if (IsManualDryPolymer)
                {
                    // The custom price is added after the call rather than passed into it, so it
                    // is not scaled by the day tank size.
                    return PolymerCalculations.CalcDryPolymerManualMDS(CalcXLHDPEDayTankEstimate, CalcDryPolymerDayTankSize) + CalcXLHDPEDayTankCustom;
                }
                return decimal.Zero;
            }
            // The setter only stores and notifies: the getter recomputes from its inputs on every
            // read and never returns the stored field. The same holds for the other computed
            // properties whose getters do not read their field.
            set => ChangeAndNotify(ref _calcDryPolymerMakeDownSystemCost, value);
        }

        /// <summary>
        /// The two diaphragm pumps of the manual system, or the dosing and pump skid of the automatic
        /// one (its getters check IsAutomaticDryPolymer); both recap rows take their cost from here.
        /// </summary>
        public decimal CalcMakeDownPolymerDosingAndMixingEquipCost
        {
            get
            {
                // The else branch runs whenever IsManualDryPolymer is false, emulsion and
                // pre-diluted included, so both branches feed the same subtotal and
                // recapitalization bases.
                if (IsManualDryPolymer)
                {
                    return CalcTwoDiaphragmPumpsEstimate + CalcTwoDiaphragmPumpsCustom;
                }
                return CalcPolymerDosingAndDiaphragmPumpSkidEstimate + CalcPolymerDosingAndDiaphragmPumpSkidCustom;
            }
            set => ChangeAndNotify(ref _calcMakeDownPolymerDosingAndMixingEquipCost, value);
        }

        /// <summary>
        /// The equipment of the chosen polymer type and the other capital items. The automatic
        /// make-down getters do not check IsAutomaticDryPolymer, so it is checked here, as
        /// InitRecapMaterials does for their rows; the bulk bag feeder counts with super sacks only
        /// (CalcDryPolymerSuperSacAutomaticMDS).
        /// </summary>
        public decimal CalcCapitalSubTotal
        {
            get
            {
                // Example: manual dry with a make-down cost of 4,000, pumps of 2,500, a blending
                // skid of 0, a dosing pump of 1,000, mixers of 500 and other items of 1,000 gives
                // 9,000. The pre-diluted custom price counts only when that product is shown and
                // its custom option is chosen. The feeder counts only when Show1650DryPolymer is
                // set.
                return CalcDryPolymerMakeDownSystemCost + CalcMakeDownPolymerDosingAndMixingEquipCost
                    + (IsAutomaticDryPolymer ? CalcAutomaticDryPolymerMakeDownEstimate + CalcAutomaticDryPolymerMakeDownCustom : 0)
                    + (Show1650DryPolymer ? CalcAutomaticBulkBagSackFeeder : 0)
                    + CalcEmulsionPolymerBlendingSkid
                    + CalcDiaphragmDosingPumpCost + CalcInlineSSStaticMixersCost
                    + (ShowPreDilutedPolymer && IsPreDilutedPolymerCustom ? PreDilutedPolymerCustom : 0)
                    + CalcOtherCapitalItemsCost;
            }
            set => ChangeAndNotify(ref _calcCapitalSubTotal, value);
        }

        public RadioButtonsSystemInstallationOptionsEnum SystemInstallCostOptionsProperty
        {
            get => _systemInstallCostOptionsProperty;
            // Passing CalcPropertiesStringArray re-notifies every Calc property, so the install
            // cost, capital total and O&M cost on screen follow the new choice.
            set => ChangeAndNotify(ref _systemInstallCostOptionsProperty, value, nameof(SystemInstallCostOptionsProperty), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Percent of the capital subtotal, e.g. 25.
        /// </summary>
        public decimal SystemInstallCostMultiplier
        {
            get => _systemInstallCostMultiplier;
            set => ChangeAndNotify(ref _systemInstallCostMultiplier, value, nameof(SystemInstallCostMultiplier), CalcPropertiesStringArray);
        }

        public decimal SystemInstallCostUserSpecified
        {
            get => _systemInstallCostUserSpecified;
            // Used only while OptionUserSpecified is chosen; the multiplier is ignored then.
            set => ChangeAndNotify(ref _systemInstallCostUserSpecified, value, nameof(SystemInstallCostUserSpecified), CalcPropertiesStringArray);
        }

        public decimal CalcSystemInstallCost
        {
            get
            {
                // If the option holds neither member, no case runs, and the field's last computed
                // or assigned value is returned unchanged.
                switch (SystemInstallCostOptionsProperty)
                {
                    case RadioButtonsSystemInstallationOptionsEnum.OptionCostMultiplier:
                        // Example: a multiplier of 25 on the subtotal of 9,000 is 25 percent of
                        // it, 2,250.
                        _calcSystemInstallCost = PolymerCalculations.CalcTotalSystemInstallationCost(SystemInstallCostMultiplier, CalcCapitalSubTotal);
                        break;
                    case RadioButtonsSystemInstallationOptionsEnum.OptionUserSpecified:
                        // The entered amount stands alone and does not follow the capital
                        // subtotal.
                        _calcSystemInstallCost = SystemInstallCostUserSpecified;
                        break;
                }

                // The field acts as a cache that both this getter and the setter write; each read
                // overwrites it again when a case matches.
                return _calcSystemInstallCost;
            }
            set => ChangeAndNotify(ref _calcSystemInstallCost, value);
        }

        public decimal CalcCapitalCostTotal
        {
            // Example continued: 9,000 + 2,250 = 11,250. This total is also the base of
            // CalcAnnualCostOperationAndMaintanenceMultiplier.
            get => CalcCapitalSubTotal + CalcSystemInstallCost;
            set => ChangeAndNotify(ref _calcCapitalCostTotal, value);
        }
        #endregion

        #region Annual Cost
        public RadioButtonsAnnualCostChemicalOptionsEnum AnnualCostChemicalOptionsProperty
        {
            get => _annualCostChemicalOptionsProperty;
            // The constructor sets OptionEstimate before loading, so a loaded file or document can
            // override it.
            set => ChangeAndNotify(ref _annualCostChemicalOptionsProperty, value, nameof(AnnualCostChemicalOptionsProperty), CalcPropertiesStringArray);
        }

        public decimal AnnualCostChemicalUserSpecified
        {
            get => _annualCostChemicalUserSpecified;
            set => ChangeAndNotify(ref _annualCostChemicalUserSpecified, value, nameof(AnnualCostChemicalUserSpecified), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Annual polymer mass times the unit price of the chosen product: the annual requirement
        /// for dry (55 lb bags or super sacks) and emulsion polymer, and for pre-diluted polymer the
        /// annual mass of the diluted product.
        /// </summary>
        public decimal CalcPolymerAnnualCost
        {
            get
            {
                // The branches are checked in order: dry 55 lb, dry super sack, emulsion, then
                // pre-diluted. The first match wins, so if more than one Show flag were set, the
                // earlier branch decides.
                if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer55)
                {
                    // Both dry sizes use the same CalcPolymerAnnualRequirement, cast to decimal;
                    // only the unit price differs between them.
                    return PolymerCalculations.CalcPolymerAnnualCost((decimal)CalcPolymerAnnualRequirement, UnitPriceOfDryPolymer55lbs);
                }
                else if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer1650)
                {
                    return PolymerCalculations.CalcPolymerAnnualCost((decimal)CalcPolymerAnnualRequirement, UnitPriceOfDryPolymer1650lbs);
                }
                else if (ShowEmulsionPolymer)
                {
                    // Emulsion reuses the same annual requirement, priced at the delivered tote
                    // price.
                    return PolymerCalculations.CalcPolymerAnnualCost((decimal)CalcPolymerAnnualRequirement, UnitPriceOfEmulsionPolymerToteDelivered);
                }
                else if (ShowPreDilutedPolymer)
                {
                    // The pre-diluted mass is derived first from the yearly gallon volume and the
                    // product density, then cast and priced at the pre-diluted tote price.
                    return PolymerCalculations.CalcPolymerAnnualCost((decimal)PolymerCalculations.CalcAnnualPreDilutedEmulsionRequirement(CalcGPYVolumePreDilutedEmulsionRequirement, DensityOfPreDilutedPolymer),
                                                                     UnitPriceOfPreDilutedPolymerToteDelivered);
                }
                // No polymer type matched, so the chemical estimate is zero.
                return decimal.Zero;
            }
            set => ChangeAndNotify(ref _calcPolymerAnnualCost, value);
        }

        public decimal CalcAnnualCostChemical
        {
            get
            {
                // The same cache pattern as CalcSystemInstallCost: an unmatched option returns the
                // field's last value.
                switch (AnnualCostChemicalOptionsProperty)
                {
                    case RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate:
                        // The estimate reads CalcPolymerAnnualCost anew, so it follows the current
                        // polymer type and prices.
                        _calcAnnualCostChemical = CalcPolymerAnnualCost;
                        break;
                    case RadioButtonsAnnualCostChemicalOptionsEnum.OptionUserSpecified:
                        _calcAnnualCostChemical = AnnualCostChemicalUserSpecified;
                        break;
                }

                return _calcAnnualCostChemical;
            }
            set => ChangeAndNotify(ref _calcAnnualCostChemical, value);
        }

        public RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum AnnualCostOperationAndMaintanenceOptionsProperty
        {
            get => _annualCostOperationAndMaintanenceOptionsProperty;
            // Re-notifying the Calc list matters here because the O&M cost shown depends on this
            // choice.
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceOptionsProperty, value, nameof(AnnualCostOperationAndMaintanenceOptionsProperty), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Percent of the total capital cost per year, e.g. 5.
        /// </summary>
        public decimal AnnualCostOperationAndMaintanenceMultiplier
        {
            get => _annualCostOperationAndMaintanenceMultiplier;
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceMultiplier, value, nameof(AnnualCostOperationAndMaintanenceMultiplier), CalcPropertiesStringArray);
        }

        public decimal AnnualCostOperationAndMaintanenceUserSpecified
        {
            get => _annualCostOperationAndMaintanenceUserSpecified;
            // Used only under OptionUserSpecified; it then does not follow the capital total.
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceUserSpecified, value, nameof(AnnualCostOperationAndMaintanenceUserSpecified), CalcPropertiesStringArray);
        }

        public decimal CalcAnnualCostOperationAndMaintanenceMultiplier
        {
            // Example: a multiplier of 5 on the capital total of 11,250 gives 562.50 per year. The
            // result is computed even while the user-specified option is chosen, so it can still
            // be shown.
            get => PolymerCalculations.CalcAnnualOandMCost(AnnualCostOperationAndMaintanenceMultiplier, CalcCapitalCostTotal);
            set => ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanenceMultiplier, value);
        }

        public decimal CalcAnnualCostOperationAndMaintanence
        {
            get
            {
                // An unmatched option returns the field's previous value, as in the other option
                // switches.
                switch (AnnualCostOperationAndMaintanenceOptionsProperty)
                {
                    case RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionCostMultiplier:
                        _calcAnnualCostOperationAndMaintanence = CalcAnnualCostOperationAndMaintanenceMultiplier;
                        break;
                    case RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionUserSpecified:
                        _calcAnnualCostOperationAndMaintanence = AnnualCostOperationAndMaintanenceUserSpecified;
                        break;
                }

                return _calcAnnualCostOperationAndMaintanence;
            }
            set => ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanence, value);
        }

        public RadioButtonsAnnualCostWaterOptionsEnum AnnualCostWaterOptionsProperty
        {
            get => _annualCostWaterOptionsProperty;
            // The constructor sets the estimate member before loading, so a loaded file can
            // override it.
            set => ChangeAndNotify(ref _annualCostWaterOptionsProperty, value, nameof(AnnualCostWaterOptionsProperty), CalcPropertiesStringArray);
        }

        public decimal AnnualCostWaterUserSpecified
        {
            get => _annualCostWaterUserSpecified;
            // Used only under the user-specified water option.
            set => ChangeAndNotify(ref _annualCostWaterUserSpecified, value, nameof(AnnualCostWaterUserSpecified), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Daily make-down and push water (dry) or push water (emulsion) over the operating days,
        /// at the unit cost of water per 1000 gallons; pre-diluted polymer takes no water.
        /// </summary>
        public decimal CalcAnnualCostWaterEstimated
        {
            // Three water streams are priced separately, then combined: make-down water, dry push
            // water and emulsion push water. Each CalcWaterCost call shares the unit cost and
            // operating days and differs only in gallons per day. Example: 500 gallons per day at
            // 3.00 per 1000 gallons over 365 days is 500 / 1000 × 3.00 × 365 = 547.50.
            get => (decimal)PolymerCalculations.CalcPolymerSystemTotalWaterCost(
                        PolymerCalculations.CalcWaterCost(UnitCostOfWater, CalcMakeDownWaterQuantity, PolymerSystemOperationalTimeDaysPerYear),
                        PolymerCalculations.CalcWaterCost(UnitCostOfWater, CalcDryPolymerPushWaterGPD, PolymerSystemOperationalTimeDaysPerYear),
                        PolymerCalculations.CalcWaterCost(UnitCostOfWater, CalcEmulsionPolymerPushWaterGPD, PolymerSystemOperationalTimeDaysPerYear));
            set => ChangeAndNotify(ref _calcAnnualCostWaterEstimated, value);
        }

        public decimal CalcAnnualCostWater
        {
            get
            {
                // An unmatched option returns the field's previous value.
                switch (AnnualCostWaterOptionsProperty)
                {
                    case RadioButtonsAnnualCostWaterOptionsEnum.OptionAnnualCostWaterEstimate:
                        // The estimate is recomputed from the current water quantities on each
                        // read.
                        _calcAnnualCostWater = CalcAnnualCostWaterEstimated;
                        break;
                    case RadioButtonsAnnualCostWaterOptionsEnum.OptionAnnualCostWaterUserSpecified:
                        _calcAnnualCostWater = AnnualCostWaterUserSpecified;
                        break;
                }

                return _calcAnnualCostWater;
            }
            set => ChangeAndNotify(ref _calcAnnualCostWater, value);
        }
        #endregion

        /// <summary>
        /// Runs the equipment option setters again, so that their Estimate/Custom flags follow the
        /// polymer type, the dry make-down choice and the ticks as they are now (after a change of
        /// type or make-down choice, and after loading, where a setter may have read values loaded
        /// only after it).
        /// </summary>
        private void UpdateEquipmentOptions()
        {
            // Assigning each property to itself is what invokes its setter again; the value itself
            // does not change. The order runs from the manual make-down items through the
            // automatic ones to the emulsion and pre-diluted choices.
            XLHDPEOptionsEnumProperty = XLHDPEOptionsEnumProperty;
            TwoDiaphragmPumpsOptionsEnumProperty = TwoDiaphragmPumpsOptionsEnumProperty;
            AutomaticDryPolymerMakeDownOptionsEnumProperty = AutomaticDryPolymerMakeDownOptionsEnumProperty;
            AutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty = AutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty;
            EmulsionPolymerBlendingOptionsEnumProperty = EmulsionPolymerBlendingOptionsEnumProperty;
            PreDilutedPolymerTypesEnumProperty = PreDilutedPolymerTypesEnumProperty;
        }
        /// <summary>
        /// A stored cost base for the mixer motor rebuild. Unlike the other recapitalization items,
        /// it does not come from a Calc cost, so it does not follow the polymer type.
        /// </summary>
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
        /// <summary>
        /// The life cycle of the manual make-down system, passed to CalcRecapitalizationCost
        /// together with the shared period and rates.
        /// </summary>
        public double RecapitalizationCostLifeCycleManualDryPolymerMakeDownSystem
        {
            get => _recapitalizationCostLifeCycleManualDryPolymerMakeDownSystem;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleManualDryPolymerMakeDownSystem, value, nameof(RecapitalizationCostLifeCycleManualDryPolymerMakeDownSystem), CalcPropertiesStringArray);
        }
        /// <summary>
        /// The share of the item replaced at each life cycle, the last argument of
        /// CalcRecapitalizationCost.
        /// </summary>
        public double RecapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem
        {
            get => _recapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem, value, nameof(RecapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem), CalcPropertiesStringArray);
        }
        public decimal CalcRecapitalizationCostManualDryPolymerMakeDownSystem
        {
            // The argument order is the shared period, the net rate of return, the inflation rate,
            // then the item's life cycle, its cost base and its percent replacement. Here the base
            // is CalcDryPolymerMakeDownSystemCost, which is zero outside manual dry polymer.
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCycleManualDryPolymerMakeDownSystem,
                                                                CalcDryPolymerMakeDownSystemCost,
                                                                RecapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem);
            // This setter passes only its own name, not the Calc list, so assigning it re-notifies
            // just this property.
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
            // The base is the stored default rebuild cost rather than an equipment total, so it
            // stays the same across polymer types and option choices.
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
            // The base is CalcMakeDownPolymerDosingAndMixingEquipCost, which is the pumps under
            // manual dry and the skid otherwise. CalcRecapitalizationCostPolymerDosingandPumpSkid
            // uses the same base with its own life cycle and percent.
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
            // The base adds the automatic make-down estimate and custom directly, without the
            // IsAutomaticDryPolymer condition that CalcCapitalSubTotal places around them.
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
            // The base is CalcAutomaticBulkBagSackFeeder taken directly, without the
            // Show1650DryPolymer condition that the capital subtotal applies.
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
            // The same equipment base as CalcRecapitalizationCostDiaphragmPumps, with separate
            // life cycle and percent replacement inputs.
            get => PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod,
                                                                RecapitalizationCostNetRateOfReturn,
                                                                RecapitalizationCostInflationRate,
                                                                RecapitalizationCostLifeCyclePolymerDosingandPumpSkid,
                                                                CalcMakeDownPolymerDosingAndMixingEquipCost,
                                                                RecapitalizationCostPercentReplacementPolymerDosingandPumpSkid);
            set => ChangeAndNotify(ref _calcRapitalizationCostPolymerDosingandPumpSkid, value, nameof(CalcRecapitalizationCostPolymerDosingandPumpSkid));
        }

        /// <summary>
        /// Keeps one entry per module id: a matching entry is replaced in place, otherwise the data
        /// is appended. Example: with entries for modules 12 and 40, data for 40 replaces index 1,
        /// while data for 7 is added at index 2.
        /// </summary>
        public void OnNext(SharedData data)
        {
            // An empty collection skips the search and goes straight to Add.
            if (SharedDataCollection.Count != 0)
            {
                // foreach gives no position, so i counts along to address the matching slot.
                int i = 0;
                foreach (SharedData sharedData in SharedDataCollection)
                {
                    if (sharedData.ModuleId == data.ModuleId)
                    {
                        SharedDataCollection[i] = data;
                        // Returning right after the replacement means enumeration never continues
                        // over the changed collection, and the data is not also appended.
                        return;
                    }
                    i++;
                }
            }

            SharedDataCollection.Add(data);
        }

        public void OnError(Exception error)
        {
            // Observer errors are only written to the console; no state changes.
            Console.Write("OnError()!");
        }

        public void OnCompleted()
        {
            // Completion is only written to the console; the collection is kept as it is.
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
            // A fresh random number from 0 to 999 is assigned to Dummy only to run its setter,
            // which re-notifies the Calc properties; the number itself carries no meaning.
            Dummy = random.Next(1000);
        }

        /// <summary>
        /// Saves every public property by name and the recap rows to a module file.
        /// </summary>
        public void SaveCurrentFile()
        {
            // The suggested file name is ModuleType, which the constructor sets to "Polymer".
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "AMD Treat Polymer Module file (*.PolymerModule)|*.PolymerModule",
                FileName = ModuleType
            };

            // ShowDialog returns a nullable bool, so only an explicit true saves; a cancel writes
            // nothing.
            if (saveFileDialog.ShowDialog() == true)
            {
                // The root element comes from ModuleElement, built from this object's properties
                // and the current RecapMaterials, under an XML 1.0 UTF-8 standalone declaration.
                new XDocument(new XDeclaration("1.0", "utf-8", "yes"), ModuleElement(this, RecapMaterials)).Save(saveFileDialog.FileName);
            }

            // The flyout closes whether or not a file was written.
            IsOpenFlyoutModule = false;
        }

        public void AddModuleElement(XDocument xmlDoc)
        {
            // Adds this module's properties and recap rows into a document the caller owns, rather
            // than writing a file itself.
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

            // On cancel, the loading steps are skipped, but the steps after this block still run.
            if (openFileDialog.ShowDialog() == true)
            {
                // XDocument.Load parses the whole file before any property or row is touched.
                var xmlDoc = XDocument.Load(openFileDialog.FileName);

                // A fresh collection replaces the old rows. The change handler is attached before
                // loading, so rows added by the loader raise it.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                // Properties and rows are read together, under ShortName, into the new collection
                // while InOpenFileMode holds off row rebuilding.
                OpenXmlAndAssignXDocumentValues(ShortName, xmlDoc, RecapMaterials);
                // The option setters run again now that every loaded value is present, since
                // during loading a setter may have read a value loaded after it.
                UpdateEquipmentOptions();
            }

            // Runs whether or not a file was loaded, so the totals always match the current rows.
            UpdateAll();

            // The mode is cleared only after UpdateAll, so no row rebuild can happen during it
            // either.
            InOpenFileMode = false;
            IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// Main Constructor: with no document the default data file is loaded and the recap rows
        /// are built from it; a document (a module of a project file) supplies both instead.
        /// </summary>
        public PolymerViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            // Stored for the dialogs the view model shows elsewhere.
            _dialogCoordinator = dialogCoordinator;

            // Each command wraps a parameterless method of this class.
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SyncCommand = new RelayCommand(SyncWithMainUi);

            // Filled before any setter below runs, so every input setter re-notifies the Calc
            // properties.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            // CalcPropertiesStringArray holds the names selected from that list by "Calc"; the
            // input setters pass it on to ChangeAndNotify.
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            // These identity values are set before loading, so ShortName is ready when a module
            // document is read by name.
            ModuleType = "Polymer";
            ModuleTreatmentType = "Active";
            ShortName = "Polymer";
            // A random id from 0 to 999; nothing here checks it against other modules.
            ModuleId = random.Next(1000);

            // The default options are set before any data is loaded, so a file or document that
            // holds these options overrides them: dry polymer (which shows the dry polymer panel)
            // in 55 lb bags, and the estimated annual costs.
            PolymerOptionsProperty = RadioButtonsPolymerOptionsEnum.OptionDryPolymer;
            DryPolymerOptionsProperty = RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer55;
            SystemInstallCostOptionsProperty = RadioButtonsSystemInstallationOptionsEnum.OptionCostMultiplier;
            AnnualCostChemicalOptionsProperty = RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate;
            AnnualCostOperationAndMaintanenceOptionsProperty = RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionCostMultiplier;
            AnnualCostElectricOptionsProperty = RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate;
            AnnualCostWaterOptionsProperty = RadioButtonsAnnualCostWaterOptionsEnum.OptionAnnualCostWaterEstimate;

            // A given document is a project's module: its properties and rows replace both the
            // default file and InitRecapMaterials.
            if (xmlDocument != null)
            {
                // The option setters call InitRecapMaterials, which returns at once while
                // InOpenFileMode is set, so the rows come from the document only.
                InOpenFileMode = true;
                // The handler is attached before any row is loaded, as in OpenCurrentFile.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);
                // Unlike OpenCurrentFile, the mode is cleared here before UpdateEquipmentOptions
                // runs below.
                InOpenFileMode = false;
            }
            else
            {
                // On the default-data path, the mode is set to false explicitly before any row
                // work.
                InOpenFileMode = false;
                // The default data file supplies the input values; any options it holds override
                // the defaults set above.
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-polymer.xml"));
                // The rows are built only after the defaults are loaded, with InOpenFileMode
                // false, so InitRecapMaterials does build them.
                InitRecapMaterials();
            }

            // Runs on both paths so the Estimate/Custom flags match the loaded polymer type and
            // options.
            UpdateEquipmentOptions();
            // The module starts with its flyout closed.
            IsOpenFlyoutModule = false;

            // Default costs first, then the row totals that use them, then the grand total.
            UpdateAll();
        }
    }
}
