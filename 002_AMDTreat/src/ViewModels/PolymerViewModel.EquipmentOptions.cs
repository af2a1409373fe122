/*
 * Holds the polymer model's equipment inputs and works out the cost that each piece of equipment
 * adds. Most pieces follow one pattern. A checkbox enables the piece. An option enum setter clears
 * the paired Estimate and Custom flags and then sets at most one of them, based on the polymer
 * type, the checkbox and the chosen value. A Calc getter returns the entered value only while all
 * its conditions hold, and zero otherwise. A checkbox setter reassigns its option enum to itself,
 * so the flags are recomputed for the new checkbox state. Every setter except the Calc ones passes
 * CalcPropertiesStringArray to ChangeAndNotify.
 */
using AMDTreat.Models;
using AMDTreat.Views;
using System;
using System.Windows;

namespace AMDTreat.ViewModels
{
    public partial class PolymerViewModel : PropertyChangedBase , IObserver<SharedData>
    {
        #region XLHDPE Day Tank
        /// <summary>
        /// The value entered for the day tank under the Estimate option. No code here clears it
        /// when the option or checkbox changes, so it comes back when they are turned on again.
        /// CalcXLHDPEDayTankEstimate decides whether it counts.
        /// </summary>
        public decimal XLHDPEDayTankEstimate
        {
            get
            {
                return _xLHDPEDayTankEstimate;
            }
            set
            {
                ChangeAndNotify(ref _xLHDPEDayTankEstimate, value, nameof(XLHDPEDayTankEstimate), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Recomputed on every read, without reading _calcXLHDPEDayTankEstimate. The setter only
        /// stores into that field and notifies. Example: tank ticked, dry polymer shown, Estimate
        /// flag set and 4200 entered gives 4200. Unticking the tank gives 0, while 4200 stays
        /// stored.
        /// </summary>
        public decimal CalcXLHDPEDayTankEstimate
        {
            get
            {
                if (IsXLHDPEDayTank && ShowDryPolymer && IsXLHDPEDayTankEstimate == true)
                {
                    return XLHDPEDayTankEstimate;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcXLHDPEDayTankEstimate, value, nameof(CalcXLHDPEDayTankEstimate));
            }
        }

        /// <summary>
        /// The option setter clears this flag first. It sets it again only when the Custom option
        /// is chosen while dry polymer is the polymer type and the day tank is ticked.
        /// </summary>
        public bool IsXLHDPEDayTankCustom
        {
            get
            {
                return _isXLHDPEDayTankCustom;
            }
            set
            {
                ChangeAndNotify(ref _isXLHDPEDayTankCustom, value, nameof(IsXLHDPEDayTankCustom), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The value entered for the day tank under the Custom option. It is kept while unused,
        /// just like the Estimate value.
        /// </summary>
        public decimal XLHDPEDayTankCustom
        {
            get
            {
                return _xLHDPEDayTankCustom;
            }
            set
            {
                ChangeAndNotify(ref _xLHDPEDayTankCustom, value, nameof(XLHDPEDayTankCustom), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Gated like the Estimate cost, but on the Custom flag. With the flags as the option
        /// setter leaves them, at most one of the two day tank Calc values is nonzero.
        /// </summary>
        public decimal CalcXLHDPEDayTankCustom
        {
            get
            {
                if (IsXLHDPEDayTank && ShowDryPolymer && IsXLHDPEDayTankCustom)
                {
                    return XLHDPEDayTankCustom;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcXLHDPEDayTankCustom, value, nameof(CalcXLHDPEDayTankCustom));
            }
        }

        public RadioButtonsXLHDPEOptionsEnum XLHDPEOptionsEnumProperty
        {
            get
            {
                return _xLHDPEOptionsEnumProperty;
            }
            set
            {
                // The flags are only worked out here. Ticking IsXLHDPEDayTank and a change of
                // polymer type (UpdateEquipmentOptions) set this option again.
                IsXLHDPEDayTankEstimate = false;
                // Both flags are cleared before the checks below, so switching options never
                // leaves the previous flag set.
                IsXLHDPEDayTankCustom = false;

                // The flags are worked out from the incoming value before it is stored. Example:
                // dry polymer chosen, tank ticked and OptionCustom passed in gives Estimate false
                // and Custom true. With any other polymer type, both flags stay false.
                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonsXLHDPEOptionsEnum.OptionEstimate && IsXLHDPEDayTank)
                {
                    IsXLHDPEDayTankEstimate = true;
                }

                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonsXLHDPEOptionsEnum.OptionCustom && IsXLHDPEDayTank)
                {
                    IsXLHDPEDayTankCustom = true;
                }

                // The enum is stored last. The flag logic above runs even when the value equals
                // the current one, and that is what lets callers reassign the property to itself
                // to recompute the flags.
                ChangeAndNotify(ref _xLHDPEOptionsEnumProperty, value, nameof(XLHDPEOptionsEnumProperty), CalcPropertiesStringArray);
            }
        }
        #endregion

        #region 2 Diaphragm Pumps
        /// <summary>
        /// The checkbox that enables the two diaphragm pumps. The option setter and both pump Calc
        /// getters read it.
        /// </summary>
        public bool IsTwoDiaphragmPumps
        {
            get
            {
                return _isTwoDiaphragmPumps;
            }
            set
            {
                ChangeAndNotify(ref _isTwoDiaphragmPumps, value, nameof(IsTwoDiaphragmPumps), CalcPropertiesStringArray);
                // Reassigning the option to itself reruns its setter with the new checkbox state.
                // Unticking clears both flags, and ticking restores the flag that the stored
                // option selects. This line must follow the ChangeAndNotify above, because the
                // option setter reads IsTwoDiaphragmPumps.
                TwoDiaphragmPumpsOptionsEnumProperty = TwoDiaphragmPumpsOptionsEnumProperty;
            }
        }

        public RadioButtonsTwoDiaphragmPumpsOptionsEnum TwoDiaphragmPumpsOptionsEnumProperty
        {
            get
            {
                return _twoDiaphragmPumpsOptionsEnumProperty;
            }
            set
            {
                // Both flags are cleared first, so a change of option, polymer type or checkbox
                // never leaves the previously chosen flag set.
                IsTwoDiaphragmPumpsEstimate = false;
                IsTwoDiaphragmPumpsCustom = false;

                // Both branches need dry polymer as the polymer type and the pumps ticked, and the
                // value picks the flag. Any enum value other than OptionEstimate or OptionCustom
                // leaves both flags false.
                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonsTwoDiaphragmPumpsOptionsEnum.OptionEstimate && IsTwoDiaphragmPumps)
                {
                    IsTwoDiaphragmPumpsEstimate = true;
                }

                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonsTwoDiaphragmPumpsOptionsEnum.OptionCustom && IsTwoDiaphragmPumps)
                {
                    IsTwoDiaphragmPumpsCustom = true;
                }

                ChangeAndNotify(ref _twoDiaphragmPumpsOptionsEnumProperty, value, nameof(TwoDiaphragmPumpsOptionsEnumProperty), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Normally written only by the option setter. Setting it directly skips the polymer type
        /// and checkbox checks, and the next reassignment of the option overwrites it.
        /// </summary>
        public bool IsTwoDiaphragmPumpsEstimate
        {
            get
            {
                return _isTwoDiaphragmPumpsEstimate;
            }
            set
            {
                ChangeAndNotify(ref _isTwoDiaphragmPumpsEstimate, value, nameof(IsTwoDiaphragmPumpsEstimate), CalcPropertiesStringArray);
            }
        }

        public bool IsTwoDiaphragmPumpsCustom
        {
            get
            {
                return _isTwoDiaphragmPumpsCustom;
            }
            set
            {
                ChangeAndNotify(ref _isTwoDiaphragmPumpsCustom, value, nameof(IsTwoDiaphragmPumpsCustom), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The entered pump estimate. It stays stored while the pumps are unticked or another
        /// polymer type is chosen.
        /// </summary>
        public decimal TwoDiaphragmPumpsEstimate
        {
            get
            {
                return _twoDiaphragmPumpsEstimate;
            }
            set
            {
                ChangeAndNotify(ref _twoDiaphragmPumpsEstimate, value, nameof(TwoDiaphragmPumpsEstimate), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Returns the entered estimate only when the pumps are ticked, dry polymer is shown and
        /// the Estimate flag is set, and zero otherwise. It checks ShowDryPolymer, while the option
        /// setter checks PolymerOptionsProperty.
        /// </summary>
        public decimal CalcTwoDiaphragmPumpsEstimate
        {
            get
            {
                if (IsTwoDiaphragmPumps && ShowDryPolymer && IsTwoDiaphragmPumpsEstimate)
                {
                    return TwoDiaphragmPumpsEstimate;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcTwoDiaphragmPumpsEstimate, value, nameof(CalcTwoDiaphragmPumpsEstimate));
            }
        }

        /// <summary>
        /// The entered pump value for the Custom option. Only CalcTwoDiaphragmPumpsCustom turns it
        /// into a cost.
        /// </summary>
        public decimal TwoDiaphragmPumpsCustom
        {
            get
            {
                return _twoDiaphragmPumpsCustom;
            }
            set
            {
                ChangeAndNotify(ref _twoDiaphragmPumpsCustom, value, nameof(TwoDiaphragmPumpsCustom), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The Custom counterpart of the estimate cost. With the flags as the option setter leaves
        /// them, this and CalcTwoDiaphragmPumpsEstimate are never both nonzero.
        /// </summary>
        public decimal CalcTwoDiaphragmPumpsCustom
        {
            get
            {
                if (IsTwoDiaphragmPumps && ShowDryPolymer && IsTwoDiaphragmPumpsCustom)
                {
                    return TwoDiaphragmPumpsCustom;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcTwoDiaphragmPumpsCustom, value, nameof(CalcTwoDiaphragmPumpsCustom));
            }
        }
        #endregion

        #region Dry Polymer

        public RadioButtonsDryPolymerOptionsEnumProperty DryPolymerOptionsEnumProperty
        {
            get
            {
                return _dryPolymerOptionsEnumProperty;
            }
            set
            {
                // The manual and automatic flags are cleared and then set from the new value.
                // OptionDryPolymer55 gives manual and OptionAutomaticDryPolymer gives automatic.
                // Any other value, or a polymer type other than dry, leaves both flags false.
                IsManualDryPolymer = false;
                IsAutomaticDryPolymer = false;

                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonsDryPolymerOptionsEnumProperty.OptionDryPolymer55)
                {
                    IsManualDryPolymer = true;
                }

                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonsDryPolymerOptionsEnumProperty.OptionAutomaticDryPolymer)
                {
                    IsAutomaticDryPolymer = true;
                }
                // The value is stored before UpdateEquipmentOptions runs. The make-down and dosing
                // skid option setters compare DryPolymerOptionsEnumProperty with
                // OptionAutomaticDryPolymer, so anything that reruns them sees the new choice.
                ChangeAndNotify(ref _dryPolymerOptionsEnumProperty, value, nameof(DryPolymerOptionsEnumProperty), CalcPropertiesStringArray);

                // The equipment flags depend on the polymer type and on the flags set above.
                UpdateEquipmentOptions();

                // Runs after the flags, the stored value and the equipment options all reflect the
                // new dry polymer choice.
                InitRecapMaterials();
            }
        }

        /// <summary>
        /// Set from the dry polymer option setter: true only for OptionDryPolymer55 while dry
        /// polymer is the polymer type.
        /// </summary>
        public bool IsManualDryPolymer
        {
            get
            {
                return _isManualDryPolymer;
            }
            set
            {
                ChangeAndNotify(ref _isManualDryPolymer, value, nameof(IsManualDryPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Gates the bulk bag feeder and dosing skid costs and the dosing skid option flags. While
        /// it is false, those costs are zero whatever their own flags say.
        /// </summary>
        public bool IsAutomaticDryPolymer
        {
            get
            {
                return _isAutomaticDryPolymer;
            }
            set
            {
                ChangeAndNotify(ref _isAutomaticDryPolymer, value, nameof(IsAutomaticDryPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The checkbox that enables automatic make-down equipment. Its option setter and both
        /// make-down Calc getters read it.
        /// </summary>
        public bool IsAutomaticDryPolymerMakeDown
        {
            get
            {
                return _isAutomaticDryPolymerMakeDown;
            }
            set
            {
                ChangeAndNotify(ref _isAutomaticDryPolymerMakeDown, value, nameof(IsAutomaticDryPolymerMakeDown), CalcPropertiesStringArray);
                // Same self-reassignment as the pump checkbox. It reruns the make-down option
                // setter so that unticking clears both make-down flags.
                AutomaticDryPolymerMakeDownOptionsEnumProperty = AutomaticDryPolymerMakeDownOptionsEnumProperty;
            }
        }

        /// <summary>
        /// Cleared by the make-down option setter on each assignment. That setter sets it only
        /// under the conditions it checks.
        /// </summary>
        public bool IsAutomaticDryPolymerMakeDownEstimate
        {
            get
            {
                return _isAutomaticDryPolymerMakeDownEstimate;
            }
            set
            {
                ChangeAndNotify(ref _isAutomaticDryPolymerMakeDownEstimate, value, nameof(IsAutomaticDryPolymerMakeDownEstimate), CalcPropertiesStringArray);
            }
        }

        public bool IsAutomaticDryPolymerMakeDownCustom
        {
            get
            {
                return _isAutomaticDryPolymerMakeDownCustom;
            }
            set
            {
                ChangeAndNotify(ref _isAutomaticDryPolymerMakeDownCustom, value, nameof(IsAutomaticDryPolymerMakeDownCustom), CalcPropertiesStringArray);
            }
        }

        public RadioButtonAutomaticDryPolymerMakeDownOptionsEnumProperty AutomaticDryPolymerMakeDownOptionsEnumProperty
        {
            get
            {
                return _automaticDryPolymerMakeDownOptionsEnumProperty;
            }
            set
            {
                // Both flags are cleared first, and at most one is set again below.
                IsAutomaticDryPolymerMakeDownEstimate = false;
                IsAutomaticDryPolymerMakeDownCustom = false;

                // Besides the option value, a flag needs three things: dry polymer as the polymer
                // type, OptionAutomaticDryPolymer as the dry option, and make-down ticked.
                // Example: automatic chosen, make-down ticked and OptionEstimate passed in gives
                // Estimate true. Switching the dry option to OptionDryPolymer55 and then
                // reassigning this option gives both flags false.
                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonAutomaticDryPolymerMakeDownOptionsEnumProperty.OptionEstimate 
                    && DryPolymerOptionsEnumProperty == RadioButtonsDryPolymerOptionsEnumProperty.OptionAutomaticDryPolymer && IsAutomaticDryPolymerMakeDown)
                {
                    IsAutomaticDryPolymerMakeDownEstimate = true;
                }

                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonAutomaticDryPolymerMakeDownOptionsEnumProperty.OptionCustom 
                    && DryPolymerOptionsEnumProperty == RadioButtonsDryPolymerOptionsEnumProperty.OptionAutomaticDryPolymer && IsAutomaticDryPolymerMakeDown)
                {
                    IsAutomaticDryPolymerMakeDownCustom = true;
                }
                ChangeAndNotify(ref _automaticDryPolymerMakeDownOptionsEnumProperty, value, nameof(AutomaticDryPolymerMakeDownOptionsEnumProperty), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The entered make-down estimate. It is kept while unused.
        /// </summary>
        public decimal AutomaticDryPolymerMakeDownEstimate
        {
            get
            {
                return _automaticDryPolymerMakeDownEstimate;
            }
            set
            {
                ChangeAndNotify(ref _automaticDryPolymerMakeDownEstimate, value, nameof(AutomaticDryPolymerMakeDownEstimate), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Checks ShowDryPolymer, the make-down checkbox and the Estimate flag, but not
        /// IsAutomaticDryPolymer. The automatic choice reaches this cost only through the flag,
        /// which the option setter sets only under OptionAutomaticDryPolymer. The flag keeps its
        /// value until the option setter runs again.
        /// </summary>
        public decimal CalcAutomaticDryPolymerMakeDownEstimate
        {
            get
            {
                if (ShowDryPolymer  && IsAutomaticDryPolymerMakeDown && IsAutomaticDryPolymerMakeDownEstimate)
                {
                    return AutomaticDryPolymerMakeDownEstimate;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcAutomaticDryPolymerMakeDownEstimate, value, nameof(CalcAutomaticDryPolymerMakeDownEstimate));
            }
        }

        /// <summary>
        /// The entered make-down value for the Custom option.
        /// </summary>
        public decimal AutomaticDryPolymerMakeDownCustom
        {
            get
            {
                return _automaticDryPolymerMakeDownCustom;
            }
            set
            {
                ChangeAndNotify(ref _automaticDryPolymerMakeDownCustom, value, nameof(AutomaticDryPolymerMakeDownCustom), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The Custom counterpart of the make-down estimate cost, with the same conditions.
        /// </summary>
        public decimal CalcAutomaticDryPolymerMakeDownCustom
        {
            get
            {
                if (ShowDryPolymer && IsAutomaticDryPolymerMakeDown && IsAutomaticDryPolymerMakeDownCustom)
                {
                    return AutomaticDryPolymerMakeDownCustom;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcAutomaticDryPolymerMakeDownCustom, value, nameof(CalcAutomaticDryPolymerMakeDownCustom));
            }
        }

        /// <summary>
        /// The checkbox for the bulk bag feeder. This equipment has no Estimate or Custom split.
        /// </summary>
        public bool IsAutomaticBulkBagSackFeeder
        {
            get
            {
                return _isAutomaticBulkBagSackFeeder;
            }
            set
            {
                ChangeAndNotify(ref _isAutomaticBulkBagSackFeeder, value, nameof(IsAutomaticBulkBagSackFeeder), CalcPropertiesStringArray);
            }
        }

        public decimal AutomaticBulkBagSackFeeder
        {
            get
            {
                return _automaticBulkBagSackFeeder;
            }
            set
            {
                ChangeAndNotify(ref _automaticBulkBagSackFeeder, value, nameof(AutomaticBulkBagSackFeeder), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Returns the single entered feeder value when the feeder is ticked, dry polymer is shown
        /// and the automatic dry polymer flag is set, and zero otherwise.
        /// </summary>
        public decimal CalcAutomaticBulkBagSackFeeder
        {
            get
            {
                if (IsAutomaticBulkBagSackFeeder && ShowDryPolymer
                    && IsAutomaticDryPolymer)
                {
                    return AutomaticBulkBagSackFeeder;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcAutomaticBulkBagSackFeeder, value, nameof(CalcAutomaticBulkBagSackFeeder));
            }
        }

        /// <summary>
        /// The checkbox for the dosing and diaphragm pump skid.
        /// </summary>
        public bool IsAutomaticPolymerDosingAndDiaphragmPumpSkid
        {
            get
            {
                return _isAutomaticPolymerDosingAndDiaphragmPumpSkid;
            }
            set
            {
                ChangeAndNotify(ref _isAutomaticPolymerDosingAndDiaphragmPumpSkid, value, nameof(IsAutomaticPolymerDosingAndDiaphragmPumpSkid), CalcPropertiesStringArray);
                // Reassigns the skid option to itself, so the skid flags follow the checkbox.
                // Unticking clears both flags.
                AutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty = AutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty;
            }
        }

        /// <summary>
        /// The entered skid estimate. It is kept while unused.
        /// </summary>
        public decimal PolymerDosingAndDiaphragmPumpSkidEstimate
        {
            get
            {
                return _polymerDosingAndDiaphragmPumpSkidEstimate;
            }
            set
            {
                ChangeAndNotify(ref _polymerDosingAndDiaphragmPumpSkidEstimate, value, nameof(PolymerDosingAndDiaphragmPumpSkidEstimate), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// All four conditions must hold. The first two repeat checks the option setter already
        /// made, so the cost drops to zero as soon as dry polymer is hidden or automatic is
        /// cleared, even before the flags are recomputed.
        /// </summary>
        public decimal CalcPolymerDosingAndDiaphragmPumpSkidEstimate
        {
            get
            {
                if (ShowDryPolymer && IsAutomaticDryPolymer && IsAutomaticPolymerDosingAndDiaphragmPumpSkid && IsAutomaticPolymerDosingAndDiaphragmPumpSkidEstimate)
                {
                    return PolymerDosingAndDiaphragmPumpSkidEstimate;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcPolymerDosingAndDiaphragmPumpSkidEstimate, value, nameof(CalcPolymerDosingAndDiaphragmPumpSkidEstimate));
            }
        }

        /// <summary>
        /// The entered skid value for the Custom option.
        /// </summary>
        public decimal PolymerDosingAndDiaphragmPumpSkidCustom
        {
            get
            {
                return _polymerDosingAndDiaphragmPumpSkidCustom;
            }
            set
            {
                ChangeAndNotify(ref _polymerDosingAndDiaphragmPumpSkidCustom, value, nameof(PolymerDosingAndDiaphragmPumpSkidCustom), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The Custom counterpart of the skid estimate cost, under the same four conditions.
        /// </summary>
        public decimal CalcPolymerDosingAndDiaphragmPumpSkidCustom
        {
            get
            {
                if (ShowDryPolymer && IsAutomaticDryPolymer && IsAutomaticPolymerDosingAndDiaphragmPumpSkid && IsAutomaticPolymerDosingAndDiaphragmPumpSkidCustom)
                {
                    return PolymerDosingAndDiaphragmPumpSkidCustom;
                }
                return decimal.Zero;
            }
            set
            {
                ChangeAndNotify(ref _calcPolymerDosingAndDiaphragmPumpSkidCustom, value, nameof(CalcPolymerDosingAndDiaphragmPumpSkidCustom));
            }
        }

        /// <summary>
        /// Normally written only by the skid option setter. A direct assignment skips that setter's
        /// conditions.
        /// </summary>
        public bool IsAutomaticPolymerDosingAndDiaphragmPumpSkidEstimate
        {
            get
            {
                return _isAutomaticPolymerDosingAndDiaphragmPumpSkidEstimate;
            }
            set
            {
                ChangeAndNotify(ref _isAutomaticPolymerDosingAndDiaphragmPumpSkidEstimate, value, nameof(IsAutomaticPolymerDosingAndDiaphragmPumpSkidEstimate), CalcPropertiesStringArray);
            }
        }

        public bool IsAutomaticPolymerDosingAndDiaphragmPumpSkidCustom
        {
            get
            {
                return _isAutomaticPolymerDosingAndDiaphragmPumpSkidCustom;
            }
            set
            {
                ChangeAndNotify(ref _isAutomaticPolymerDosingAndDiaphragmPumpSkidCustom, value, nameof(IsAutomaticPolymerDosingAndDiaphragmPumpSkidCustom), CalcPropertiesStringArray);
            }
        }

        public RadioButtonAutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty AutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty
        {
            get
            {
                return _automaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty;
            }
            set
            {
                // Both flags are cleared first, so at most one is set below.
                IsAutomaticPolymerDosingAndDiaphragmPumpSkidEstimate = false;
                IsAutomaticPolymerDosingAndDiaphragmPumpSkidCustom = false;

                // This setter has the most conditions of any option setter here. The polymer type
                // must be dry, the dry option must be OptionAutomaticDryPolymer, dry polymer must
                // be shown, the automatic flag must be set and the skid must be ticked before
                // either flag is set.
                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonAutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty.OptionEstimate 
                    && DryPolymerOptionsEnumProperty == RadioButtonsDryPolymerOptionsEnumProperty.OptionAutomaticDryPolymer
                    && ShowDryPolymer && IsAutomaticDryPolymer && IsAutomaticPolymerDosingAndDiaphragmPumpSkid
                    )
                {
                    IsAutomaticPolymerDosingAndDiaphragmPumpSkidEstimate = true;
                }

                if (PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonAutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty.OptionCustom 
                    && DryPolymerOptionsEnumProperty == RadioButtonsDryPolymerOptionsEnumProperty.OptionAutomaticDryPolymer
                    && ShowDryPolymer && IsAutomaticDryPolymer && IsAutomaticPolymerDosingAndDiaphragmPumpSkid
                    )
                {
                    IsAutomaticPolymerDosingAndDiaphragmPumpSkidCustom = true;
                }
                ChangeAndNotify(ref _automaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty, value, nameof(AutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty), CalcPropertiesStringArray);
            }
        }
        #endregion

        #region Emulsion Polymer
        /// <summary>
        /// The checkbox for the emulsion blending skid.
        /// </summary>
        public bool IsEmulsionPolymerBlendingSkid
        {
            get
            {
                return _isEmulsionPolymerBlendingSkid;
            }
            set
            {
                ChangeAndNotify(ref _isEmulsionPolymerBlendingSkid, value, nameof(IsEmulsionPolymerBlendingSkid), CalcPropertiesStringArray);
                // The same self-reassignment as the other checkboxes. It reruns the emulsion
                // option setter so the flags follow the checkbox.
                EmulsionPolymerBlendingOptionsEnumProperty = EmulsionPolymerBlendingOptionsEnumProperty;
            }
        }

        public bool IsEmulsionPolymerBlendingSkidEstimate
        {
            get
            {
                return _isEmulsionPolymerBlendingSkidEstimate;
            }
            set
            {
                ChangeAndNotify(ref _isEmulsionPolymerBlendingSkidEstimate, value, nameof(IsEmulsionPolymerBlendingSkidEstimate), CalcPropertiesStringArray);
            }
        }

        public bool IsEmulsionPolymerBlendingSkidCustom
        {
            get
            {
                return _isEmulsionPolymerBlendingSkidCustom;
            }
            set
            {
                ChangeAndNotify(ref _isEmulsionPolymerBlendingSkidCustom, value, nameof(IsEmulsionPolymerBlendingSkidCustom), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The entered blending skid estimate. CalcEmulsionPolymerBlendingSkid picks it under the
        /// Estimate flag.
        /// </summary>
        public decimal EmulsionPolymerBlendingSkidEstimate
        {
            get
            {
                return _emulsionPolymerBlendingSkidEstimate;
            }
            set
            {
                ChangeAndNotify(ref _emulsionPolymerBlendingSkidEstimate, value, nameof(EmulsionPolymerBlendingSkidEstimate), CalcPropertiesStringArray);
            }
        }


        /// <summary>
        /// The entered blending skid value, picked under the Custom flag.
        /// </summary>
        public decimal EmulsionPolymerBlendingSkidCustom
        {
            get
            {
                return _emulsionPolymerBlendingSkidCustom;
            }
            set
            {
                ChangeAndNotify(ref _emulsionPolymerBlendingSkidCustom, value, nameof(EmulsionPolymerBlendingSkidCustom), CalcPropertiesStringArray);
            }
        }

        public EmulsionPolymerBlendingSkidEnum EmulsionPolymerBlendingOptionsEnumProperty
        {
            get
            {
                return _emulsionPolymerBlendingOptionsEnumProperty;
            }
            set
            {
                // Both flags are cleared, and at most one is set below.
                IsEmulsionPolymerBlendingSkidEstimate = false;
                IsEmulsionPolymerBlendingSkidCustom = false;

                // The emulsion flags need ShowEmulsionPolymer, emulsion as the polymer type and
                // the blending skid ticked, in addition to the option value.
                if (ShowEmulsionPolymer && PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionEmulsionPolymer
                    && value == EmulsionPolymerBlendingSkidEnum.OptionEstimate && IsEmulsionPolymerBlendingSkid)
                {
                    IsEmulsionPolymerBlendingSkidEstimate = true;
                }

                if (ShowEmulsionPolymer && PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionEmulsionPolymer
                    && value == EmulsionPolymerBlendingSkidEnum.OptionCustom && IsEmulsionPolymerBlendingSkid)
                {
                    IsEmulsionPolymerBlendingSkidCustom = true;
                }
                ChangeAndNotify(ref _emulsionPolymerBlendingOptionsEnumProperty, value, nameof(EmulsionPolymerBlendingOptionsEnumProperty), CalcPropertiesStringArray);
            }
        }

        public decimal CalcEmulsionPolymerBlendingSkid
        {
            get
            {
                // Unlike the other Calc getters, this one writes its backing field on every read,
                // so the field holds the last value returned. It starts at zero for when the skid
                // is hidden or unticked.
                _calcEmulsionPolymerBlendingSkid = decimal.Zero;
                if (ShowEmulsionPolymer && IsEmulsionPolymerBlendingSkid)
                {
                    if (IsEmulsionPolymerBlendingSkidEstimate)
                    {
                        _calcEmulsionPolymerBlendingSkid = EmulsionPolymerBlendingSkidEstimate;
                    }
                    // Custom is tested after Estimate, so if both flags were true the custom value
                    // would win. Example: estimate 7000, custom 9000 and only the Custom flag set
                    // gives 9000. With neither flag set, the result stays 0.
                    if (IsEmulsionPolymerBlendingSkidCustom)
                    {
                        _calcEmulsionPolymerBlendingSkid = EmulsionPolymerBlendingSkidCustom;
                    }

                }
                return _calcEmulsionPolymerBlendingSkid;
            }
            set
            {
                ChangeAndNotify(ref _calcEmulsionPolymerBlendingSkid, value, nameof(CalcEmulsionPolymerBlendingSkid));
            }

        }
        #endregion

        #region Pre-Diluted Polymer
        /// <summary>
        /// The gate for both pre-diluted equipment costs below. Those costs are computed only under
        /// Estimate.
        /// </summary>
        public bool IsPreDilutedPolymerEstimate
        {
            get
            {
                return _isPreDilutedPolymerEstimate;
            }
            set
            {
                ChangeAndNotify(ref _isPreDilutedPolymerEstimate, value, nameof(IsPreDilutedPolymerEstimate), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Set by the pre-diluted option setter when OptionCustom is chosen while pre-diluted
        /// polymer is shown and selected.
        /// </summary>
        public bool IsPreDilutedPolymerCustom
        {
            get
            {
                return _isPreDilutedPolymerCustom;
            }
            set
            {
                ChangeAndNotify(ref _isPreDilutedPolymerCustom, value, nameof(IsPreDilutedPolymerCustom), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Enables the dosing pump cost. It counts only while the pre-diluted Estimate flag is also
        /// set.
        /// </summary>
        public bool IsDiaphragmDosingPump
        {
            get
            {
                return _isDiaphragmDosingPump;
            }
            set
            {
                ChangeAndNotify(ref _isDiaphragmDosingPump, value, nameof(IsDiaphragmDosingPump), CalcPropertiesStringArray);
            }
        }

        public bool IsInlineSSStaticMixers
        {
            get
            {
                return _isInlineSSStaticMixers;
            }
            set
            {
                ChangeAndNotify(ref _isInlineSSStaticMixers, value, nameof(IsInlineSSStaticMixers), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The quantities and unit prices here are doubles, while the costs are decimal. The
        /// product is computed as a double and then converted.
        /// </summary>
        public double DiaphragmDosingPumpQuantity
        {
            get
            {
                return _diaphragmDosingPumpQuantity;
            }
            set
            {
                ChangeAndNotify(ref _diaphragmDosingPumpQuantity, value, nameof(DiaphragmDosingPumpQuantity), CalcPropertiesStringArray);
            }
        }

        public double DiaphragmDosingPump
        {
            get
            {
                return _diaphragmDosingPump;
            }
            set
            {
                ChangeAndNotify(ref _diaphragmDosingPump, value, nameof(DiaphragmDosingPump), CalcPropertiesStringArray);
            }
        }

        public decimal CalcDiaphragmDosingPumpCost
        {
            get
            {
                // The getter resets the backing field to zero and then rewrites it. A value
                // assigned through the setter lasts only until the next read.
                _calcDiaphragmDosingPumpCost = decimal.Zero;

                if (ShowPreDilutedPolymer && IsPreDilutedPolymerEstimate && IsDiaphragmDosingPump)
                {
                    // Quantity times unit price, converted to decimal. The explicit
                    // double-to-decimal conversion throws OverflowException for NaN, infinity or a
                    // value outside decimal's range. Example: 2 × 1250.5 = 2501 → 2501m. A zero in
                    // either factor gives 0.
                    _calcDiaphragmDosingPumpCost = (decimal)(DiaphragmDosingPumpQuantity * DiaphragmDosingPump);
                }
                return _calcDiaphragmDosingPumpCost;
            }
            set
            {
                ChangeAndNotify(ref _calcDiaphragmDosingPumpCost, value, nameof(CalcDiaphragmDosingPumpCost));
            }
        }

        /// <summary>
        /// The number of static mixers. CalcInlineSSStaticMixersCost multiplies it by the unit
        /// price in InlineSSStaticMixers.
        /// </summary>
        public double InlineSSStaticMixersQuantity
        {
            get
            {
                return _inlineSSStaticMixersQuantity;
            }
            set
            {
                ChangeAndNotify(ref _inlineSSStaticMixersQuantity, value, nameof(InlineSSStaticMixersQuantity), CalcPropertiesStringArray);
            }
        }

        public double InlineSSStaticMixers
        {
            get
            {
                return _inlineSSStaticMixers;
            }
            set
            {
                ChangeAndNotify(ref _inlineSSStaticMixers, value, nameof(InlineSSStaticMixers), CalcPropertiesStringArray);
            }
        }

        public decimal CalcInlineSSStaticMixersCost
        {
            get
            {
                // Reset on every read and rewritten below, as in the dosing pump cost.
                _calcInlineSSStaticMixersCost = decimal.Zero;

                if (ShowPreDilutedPolymer && IsPreDilutedPolymerEstimate && IsInlineSSStaticMixers)
                {
                    // The same formula as the dosing pump cost. Example: 3 mixers × 800 = 2400 →
                    // 2400m. It needs pre-diluted shown, the Estimate flag and the mixers ticked.
                    _calcInlineSSStaticMixersCost = (decimal)(InlineSSStaticMixersQuantity * InlineSSStaticMixers);
                }
                return _calcInlineSSStaticMixersCost;
            }
            set
            {
                ChangeAndNotify(ref _calcInlineSSStaticMixersCost, value, nameof(CalcInlineSSStaticMixersCost));
            }
        }

        /// <summary>
        /// The entered pre-diluted value for the Custom option. The two equipment costs above use
        /// only the Estimate path.
        /// </summary>
        public decimal PreDilutedPolymerCustom
        {
            get
            {
                return _preDilutedPolymerCustom;
            }
            set
            {
                ChangeAndNotify(ref _preDilutedPolymerCustom, value, nameof(PreDilutedPolymerCustom), CalcPropertiesStringArray);
            }
        }

        public PreDilutedPolymerTypesEnum PreDilutedPolymerTypesEnumProperty
        {
            get
            {
                return _preDilutedPolymerTypesEnumProperty;
            }
            set
            {
                // Both flags are cleared first, and at most one is set below.
                IsPreDilutedPolymerEstimate = false;
                IsPreDilutedPolymerCustom = false;


                // Unlike the other option setters, this one has no checkbox condition. It is
                // enough for pre-diluted to be shown and chosen as the polymer type, so
                // OptionEstimate alone sets the Estimate flag.
                if (ShowPreDilutedPolymer && PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionPreDilutedPolymer
                    && value == PreDilutedPolymerTypesEnum.OptionEstimate)
                {
                    IsPreDilutedPolymerEstimate = true;
                }

                if (ShowPreDilutedPolymer && PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionPreDilutedPolymer
                    && value == PreDilutedPolymerTypesEnum.OptionCustom)
                {
                    IsPreDilutedPolymerCustom = true;
                }

                ChangeAndNotify(ref _preDilutedPolymerTypesEnumProperty, value, nameof(PreDilutedPolymerTypesEnumProperty), CalcPropertiesStringArray);
            }
        }
        #endregion

        #region Operational Assumptions
        /// <summary>
        /// The operational assumptions are plain stored doubles with no range check, so zero or
        /// negative values are accepted. Each change goes through ChangeAndNotify with
        /// CalcPropertiesStringArray, like the equipment inputs.
        /// </summary>
        public double PolymerSystemOperationalTimeHrsPerDay
        {
            get
            {
                return _polymerSystemOperationalTimeHrsPerDay;
            }
            set
            {
                ChangeAndNotify(ref _polymerSystemOperationalTimeHrsPerDay, value, nameof(PolymerSystemOperationalTimeHrsPerDay), CalcPropertiesStringArray);
            }
        }

        public double PolymerSystemOperationalTimeDaysPerYear
        {
            get
            {
                return _polymerSystemOperationalTimeDaysPerYear;
            }
            set
            {
                ChangeAndNotify(ref _polymerSystemOperationalTimeDaysPerYear, value, nameof(PolymerSystemOperationalTimeDaysPerYear), CalcPropertiesStringArray);
            }
        }

        public double UnitCostOfWater
        {
            get
            {
                return _unitCostOfWater;
            }
            set
            {
                ChangeAndNotify(ref _unitCostOfWater, value, nameof(UnitCostOfWater), CalcPropertiesStringArray);
            }
        }

        public double PolymerPumpPower
        {
            get
            {
                return _polymerPumpPower;
            }
            set
            {
                ChangeAndNotify(ref _polymerPumpPower, value, nameof(PolymerPumpPower), CalcPropertiesStringArray);
            }
        }

        public double ElectricalUnitCost
        {
            get
            {
                return _electricalUnitCost;
            }
            set
            {
                ChangeAndNotify(ref _electricalUnitCost, value, nameof(ElectricalUnitCost), CalcPropertiesStringArray);
            }
        }
        #endregion

        #region Signal Inputs
        /// <summary>
        /// A decimal price, stored as entered. No getter in this block combines it with the flags
        /// below.
        /// </summary>
        public decimal UnitPriceOfDryPolymer55lbs
        {
            get
            {
                return _unitPriceOfDryPolymer55lbs;
            }
            set
            {
                ChangeAndNotify(ref _unitPriceOfDryPolymer55lbs, value, nameof(UnitPriceOfDryPolymer55lbs), CalcPropertiesStringArray);
            }
        }

        public bool CalcIsDryPolymerAnd55lbs
        {
            get
            {
                // Reads DryPolymerOptionsProperty, of type
                // PolymerViewModel.RadioButtonsDryPolymerOptionsEnum. That is a separate property
                // from DryPolymerOptionsEnumProperty, so the two choices are tracked
                // independently. The result is true only when dry polymer is shown and that
                // property is OptionDryPolymer.
                if (ShowDryPolymer && DryPolymerOptionsProperty == PolymerViewModel.RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer)
                {
                    return true;
                }
                return false;
            }
            // Stores into _calcIsDryPolymerAnd55lbs and notifies, but the getter recomputes from
            // DryPolymerOptionsProperty and does not read that field.
            set
            {
                ChangeAndNotify(ref _calcIsDryPolymerAnd55lbs, value, nameof(CalcIsDryPolymerAnd55lbs));
            }
        }

        public bool CalcIsDryPolymerAnd1650lbs
        {
            get
            {
                // The 1650 counterpart. DryPolymerOptionsProperty holds a single value, so at most
                // one of these two flags is true, and both are false while dry polymer is hidden.
                if (ShowDryPolymer && DryPolymerOptionsProperty == PolymerViewModel.RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer1650)
                {
                    return true;
                }
                return false;
            }
            set
            {
                ChangeAndNotify(ref _calcIsDryPolymerAnd1650lbs, value, nameof(CalcIsDryPolymerAnd1650lbs));
            }
        }

        /// <summary>
        /// A decimal price, stored as entered, like the 55 lb price above.
        /// </summary>
        public decimal UnitPriceOfDryPolymer1650lbs
        {
            get
            {
                return _unitPriceOfDryPolymer1650lbs;
            }
            set
            {
                ChangeAndNotify(ref _unitPriceOfDryPolymer1650lbs, value, nameof(UnitPriceOfDryPolymer1650lbs), CalcPropertiesStringArray);
            }
        }

        public decimal UnitPriceOfEmulsionPolymerToteDelivered
        {
            get
            {
                return _unitPriceOfEmulsionPolymerToteDelivered;
            }
            set
            {
                ChangeAndNotify(ref _unitPriceOfEmulsionPolymerToteDelivered, value, nameof(UnitPriceOfEmulsionPolymerToteDelivered), CalcPropertiesStringArray);
            }
        }

        public decimal UnitPriceOfPreDilutedPolymerToteDelivered
        {
            get
            {
                return _unitPriceOfPreDilutedPolymerToteDelivered;
            }
            set
            {
                ChangeAndNotify(ref _unitPriceOfPreDilutedPolymerToteDelivered, value, nameof(UnitPriceOfPreDilutedPolymerToteDelivered), CalcPropertiesStringArray);
            }
        }

        #endregion
    }
}
