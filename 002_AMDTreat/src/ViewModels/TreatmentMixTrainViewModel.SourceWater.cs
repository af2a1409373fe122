/*
 * Holds the inputs for two water sources and the treatment module chosen for each step, and keeps
 * treatment pH limits above the incoming water. A module choice goes through BuildTreatmentStep
 * into BuildTreatments. That fills the step's item list through the matching Create...Items method
 * or empties it through ClearList. The pH floor is then applied and UpdateTotalRetentionTime runs.
 * Changing either source pH pushes the floor CalcSourcepH + 1.0 into all eleven step lists, where
 * CalcSourcepH is the higher of the two sources. Each Estimate flag setter flips its paired
 * measured flag and, when switched on, zeroes the measured value. Nearly every other property only
 * stores its backing field through ChangeAndNotify with CalcPropertiesStringArray.
 */
using AMDTreat.Commands;
using AMDTreat.Models;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace AMDTreat.ViewModels {
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase {

        /// <summary>
        /// Raises every item's pH ceiling to at least one unit above the higher source pH, so a
        /// treatment target never sits at or below the incoming water. Example: sources at 3.2 and
        /// 4.5 give a floor of 5.5, so a ceiling of 5.0 becomes 5.5 and a ceiling of 7.0 stays. A
        /// null list is ignored, which covers steps whose list has not been built yet.
        /// </summary>
        private void SetMaxTreatmentPhforAll(ObservableCollection<TreatmentMixItem> itemList) {
            if (itemList is null) {
                return;
            }

            // The loop only assigns properties on items already in the list and adds or removes
            // none, so the list keeps its count and order.
            foreach (TreatmentMixItem currentitem in itemList) {
                // CalcSourcepH is read on each pass and recomputed from both source pH values, so
                // the floor always reflects the current sources.
                if (currentitem.TreatmentpHMax < CalcSourcepH + 1.0) {
                    currentitem.TreatmentpHMax = CalcSourcepH + 1.0;
                }
                // The target pH gets the same floor, checked separately from the ceiling. Example:
                // with sources at 4.5 and 3.2 the floor is 5.5, so a target of 4.0 becomes 5.5 and
                // a target of 6.5 stays. If CalcSourcepH is NaN, both comparisons are false and no
                // item changes.
                if (currentitem.TreatmentpH < CalcSourcepH + 1.0) {
                    currentitem.TreatmentpH = CalcSourcepH + 1.0;
                }
            }
        }

        /// <summary>
        /// Adds each item's retention time onto the current CalcTotalRetentionTime rather than
        /// starting from zero, so the result depends on the total held before the call. A null or
        /// empty list leaves the total unchanged.
        /// </summary>
        private void CalcTotalRetentionTimeSum(ObservableCollection<TreatmentMixItem> itemList) {
            if (itemList is null) {
                return;
            }

            foreach (TreatmentMixItem currentitem in itemList) {
                // Example: with CalcTotalRetentionTime at 10 and items holding 2 and 3, the total
                // becomes 15. A second call on the same list makes it 20, so a fresh sum needs the
                // total reset before the call.
                this.CalcTotalRetentionTime = this.CalcTotalRetentionTime + currentitem.RetentionTime;
            }
        }

        //Update TotRT
        public ICommand UpdateRetentionTimeCommand {
            // The command is created on first read and then reused, so every binding shares one
            // instance. It can always execute.
            get {
                if (_updateRetentionTimeCommand == null) {
                    // Both delegates ignore their parameter x. Executing forwards straight to
                    // UpdateTotalRetentionTime, the same method BuildTreatmentStep calls after
                    // rebuilding a step.
                    _updateRetentionTimeCommand = new SimpleCommand {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = x => UpdateTotalRetentionTime()
                    };
                }
                return _updateRetentionTimeCommand;
            }
        }

        /// <summary>
        /// Builds the items for one step from the chosen module type. Each module is built only
        /// while StepNumber plus that module's StepSkip stays below MaximumSteps. Otherwise the
        /// step is cleared, so a module that would run past the last step never leaves partial
        /// items behind. Unknown type values fall to the default branch and leave the list and step
        /// name as they were.
        /// </summary>
        private void BuildTreatments(int treatmentType, ObservableCollection<TreatmentMixItem> itemList, string currentStep) {
            // The cases cast TreatmentModule members to int because the module arrives as an int
            // taken from the selected item's Value. Every branch tests StepNumber, the view model
            // property, and not the currentStep argument, so the bound depends on the step
            // StepNumber currently holds. The test is strictly less than, so a sum equal to
            // MaximumSteps already clears the step instead of building it.
            switch (treatmentType) {
                // Choosing no module clears the step's items and its state through ClearList.
                case (int)TreatmentModule.NoTreatmentModule:
                    ClearList(itemList, currentStep);
                    break;

                case (int)TreatmentModule.VerticalFlowPond:
                    // The same bound check is repeated in every branch, and only the StepSkip
                    // member changes. A new module needs both a StepSkip entry and its own branch
                    // here.
                    if (StepNumber + (int)StepSkip.VFP < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        // The property name is built at run time, so currentStep must be the bare
                        // step number as text: "3" targets TreatmentModuleNameStep3. A renamed
                        // property is not caught by the compiler here.
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "VFP");
                        this.CreateVFPItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        // ClearList receives the same list and step text as the no-module case, so
                        // a module that does not fit ends in the same state as choosing none.
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.LimestoneBed:
                    // The StepSkip member here is LSBed while the module member is LimestoneBed.
                    // Enum names and module names do not always match, so each pairing has to be
                    // read from its own branch.
                    if (StepNumber + (int)StepSkip.LSBed < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        // The display names written here are plain text, such as "Limestone Bed"
                        // with a space, and can differ from the enum member names.
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Limestone Bed");
                        this.CreateLimestoneItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.ALD:
                    if (StepNumber + (int)StepSkip.ALD < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        // As in every branch, the module name is written from the step text, while
                        // the Create method receives the step converted to a double.
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "ALD");
                        this.CreateALDItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.Bioreactor:
                    if (StepNumber + (int)StepSkip.Bioreactor < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Bioreactor");
                        this.CreateBioreactorItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.Ponds:
                    if (StepNumber + (int)StepSkip.Ponds < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Ponds");
                        this.CreatePondsItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.Wetland:
                    if (StepNumber + (int)StepSkip.Wetland < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Wetland");
                        this.CreateWetlandItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.MnRemovalBed:
                    // The skip member here is MnRemoval while the module member is MnRemovalBed.
                    if (StepNumber + (int)StepSkip.MnRemoval < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Mn Removal Bed");
                        this.CreateMnRemovalBedItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.LimeProducts:
                    if (StepNumber + (int)StepSkip.LimeProducts < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Lime Products");
                        this.CreateLimeProductsItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.LimeSlurry:
                    if (StepNumber + (int)StepSkip.LimeSlurry < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Lime Slurry");
                        this.CreateLimeSlurryItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.CausticSoda:
                    // The CausticSoda branch reads StepSkip.NaOH, another branch where the two
                    // names differ.
                    if (StepNumber + (int)StepSkip.NaOH < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Caustic Soda");
                        this.CreateCausticSodaItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.SodaAsh:
                    if (StepNumber + (int)StepSkip.SodaAsh < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Soda Ash");
                        this.CreateSodaAshItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.HydrogenPeroxide:
                    if (StepNumber + (int)StepSkip.HydrogenPeroxide < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Hydrogen Peroxide");
                        this.CreateHydrogenPeroxideItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.ConveyanceDitch:
                    if (StepNumber + (int)StepSkip.ConveyanceDitch < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Conveyance Ditch");
                        this.CreateConveyanceDitchItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.Clarifier:
                    if (StepNumber + (int)StepSkip.Clarifier < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Clarifier");
                        this.CreateClarifierItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.ReactionTank:
                    if (StepNumber + (int)StepSkip.ReactionTank < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Reaction Tank");
                        this.CreateReactionTankItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.Decarbonation:
                    if (StepNumber + (int)StepSkip.Decarbonation < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Decarbonation");
                        this.CreateDecarbonationItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                case (int)TreatmentModule.Custom:
                    // The this. qualifier reads the same StepNumber property as the other branches
                    // and changes nothing.
                    if (this.StepNumber + (int)StepSkip.Custom < (int)TreatmentPathologyCharacteristics.MaximumSteps) {
                        this.SetProperty("TreatmentModuleNameStep" + currentStep, "Custom");
                        this.CreateCustomItems(itemList, Convert.ToDouble(currentStep));
                    } else {
                        this.ClearList(itemList, currentStep);
                    }
                    break;

                // An int with no matching TreatmentModule member reaches here and changes nothing,
                // not even the step's module name. BuildTreatmentStep still applies the pH floor
                // and calls UpdateTotalRetentionTime afterwards.
                default:
                    break;
            }
        }

        /// <summary>
        /// The selected module must be a GeneralItem, or the cast throws InvalidCastException. Its
        /// Value is read as the TreatmentModule number.
        /// </summary>
        private void BuildTreatmentStep(object treatmentModule, ObservableCollection<TreatmentMixItem> itemList, string currentStep) {
            GeneralItem generalItem = (GeneralItem)treatmentModule;

            // The items are built first, so the pH floor and the retention total that follow act on
            // the new items and not on the old ones.
            this.BuildTreatments((int)generalItem.Value, itemList, currentStep);

            // The pH floor is applied before the total is summed anew over every step. Neither
            // depends on the other, but both need the rebuilt list.
            SetMaxTreatmentPhforAll(itemList);
            // UpdateRetentionTimeCommand executes this same method, so a rebuild and a command
            // press end in the same call.
            UpdateTotalRetentionTime();
        }

        #region Treatment Module Selection
        /// <summary>
        /// The module flags and the step flags below share one pattern. Each setter passes
        /// ChangeAndNotify its backing field by reference, the new value, its own name as
        /// hand-written text and CalcPropertiesStringArray, and has no other side effect. The name
        /// text must match the property name exactly.
        /// </summary>
        public bool IsTreatmentModuleVFP {
            get {
                return this._isTreatmentModuleVFP;
            }
            set {
                this.ChangeAndNotify(ref _isTreatmentModuleVFP, value, "IsTreatmentModuleVFP", this.CalcPropertiesStringArray);
            }
        }

        public bool IsTreatmentModuleLSBed {
            get {
                return this._isTreatmentModuleLSBed;
            }
            set {
                this.ChangeAndNotify(ref _isTreatmentModuleLSBed, value, "IsTreatmentModuleLSBed", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// There are eleven step flags, IsStep1CheckBox through IsStep11CheckBox, the same count as
        /// the step lists SetCalcSourcepH walks.
        /// </summary>
        public bool IsStep1CheckBox {
            get {
                return this._isStep1CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep1CheckBox, value, "IsStep1CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep2CheckBox {
            get {
                return this._isStep2CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep2CheckBox, value, "IsStep2CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep3CheckBox {
            get {
                return this._isStep3CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep3CheckBox, value, "IsStep3CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep4CheckBox {
            get {
                return this._isStep4CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep4CheckBox, value, "IsStep4CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep5CheckBox {
            get {
                return this._isStep5CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep5CheckBox, value, "IsStep5CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep6CheckBox {
            get {
                return this._isStep6CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep6CheckBox, value, "IsStep6CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep7CheckBox {
            get {
                return this._isStep7CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep7CheckBox, value, "IsStep7CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep8CheckBox {
            get {
                return this._isStep8CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep8CheckBox, value, "IsStep8CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep9CheckBox {
            get {
                return this._isStep9CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep9CheckBox, value, "IsStep9CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep10CheckBox {
            get {
                return this._isStep10CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep10CheckBox, value, "IsStep10CheckBox", this.CalcPropertiesStringArray);
            }
        }

        public bool IsStep11CheckBox {
            get {
                return this._isStep11CheckBox;
            }
            set {
                this.ChangeAndNotify(ref _isStep11CheckBox, value, "IsStep11CheckBox", this.CalcPropertiesStringArray);
            }
        }
        #endregion

        /// <summary>
        /// These two paths are plain auto-properties, so they raise no change notification when
        /// set.
        /// </summary>
        public string PhreeqcAmdtreatDataFile { get; set; }
        /// <summary>
        /// Any string, including null, is kept as given for both data file paths.
        /// </summary>
        public string WaterQualityDefaultDataFile { get; set; }

        #region Flush Actions
        public string Workspace {
            get {
                return this._workspace;
            }
            set {
                // Workspace passes an empty array, so changing it notifies only itself and no
                // calculated properties.
                this.ChangeAndNotify(ref _workspace, value, "Workspace", new string[] { });
            }
        }
        #endregion

        #region Source 1
        /// <summary>
        /// The Source 1 region holds both sources side by side, each Source1 property next to its
        /// Source2 twin. Apart from the pH setters and the Estimate flag setters, every setter here
        /// only stores and notifies.
        /// </summary>
        public double Source1DesignFlow {
            get {
                return this._source1DesignFlow;
            }
            set {
                // Any double, including zero or a negative value, is stored as given for either
                // design flow.
                this.ChangeAndNotify(ref _source1DesignFlow, value, "Source1DesignFlow", this.CalcPropertiesStringArray);
            }
        }

        public double Source2DesignFlow {
            get {
                return this._source2DesignFlow;
            }
            set {
                this.ChangeAndNotify(ref _source2DesignFlow, value, "Source2DesignFlow", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Each mix fraction is stored as given. Neither setter reads or adjusts the other
        /// fraction, so nothing here holds their sum at a fixed value.
        /// </summary>
        public double Source1MixFraction {
            get {
                return this._source1MixFraction;
            }
            set {
                this.ChangeAndNotify(ref _source1MixFraction, value, "Source1MixFraction", this.CalcPropertiesStringArray);

            }
        }

        public double Source2MixFraction {
            get {
                return this._source2MixFraction;
            }
            set {
                this.ChangeAndNotify(ref _source2MixFraction, value, "Source2MixFraction", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Temp {
            get {
                return this._source1Temp;
            }
            set {
                this.ChangeAndNotify(ref _source1Temp, value, "Source1Temp", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Temp {
            get {
                return this._source2Temp;
            }
            set {
                this.ChangeAndNotify(ref _source2Temp, value, "Source2Temp", this.CalcPropertiesStringArray);
            }
        }

        public double Source1SpCond {
            get {
                return this._source1SpCond;
            }
            set {
                this.ChangeAndNotify(ref _source1SpCond, value, "Source1SpCond", this.CalcPropertiesStringArray);
            }
        }

        public double Source2SpCond {
            get {
                return this._source2SpCond;
            }
            set {
                this.ChangeAndNotify(ref _source2SpCond, value, "Source2SpCond", this.CalcPropertiesStringArray);
            }
        }

        public double Source1DO {
            get {
                return this._source1DO;
            }
            set {
                this.ChangeAndNotify(ref _source1DO, value, "Source1DO", this.CalcPropertiesStringArray);
            }
        }

        public double Source2DO {
            get {
                return this._source2DO;
            }
            set {
                this.ChangeAndNotify(ref _source2DO, value, "Source2DO", this.CalcPropertiesStringArray);
            }
        }

        public double Source1pH {
            get {
                return this._source1pH;
            }
            set {
                // CalcSourcepH is read through the Source1pH and Source2pH getters, so the new
                // value has to be stored before SetCalcSourcepH runs. Example: with source 2 at
                // 4.5, raising source 1 from 3.0 to 6.2 lifts the floor from 5.5 to 7.2, and a
                // ceiling of 7.0 becomes 7.2. Lowering a source pH never lowers a ceiling or
                // target, because only raises are applied.
                this.ChangeAndNotify(ref _source1pH, value, "Source1pH", this.CalcPropertiesStringArray);
                // The floor is applied again after the new pH is stored and notified, so every
                // step list sees the raised CalcSourcepH.
                this.SetCalcSourcepH();
            }
        }

        public double Source2pH {
            get {
                return this._source2pH;
            }
            set {
                // Since the floor comes from the higher source, changing the lower one moves
                // nothing. With sources at 6.0 and 4.0, moving source 2 to 5.0 leaves the floor at
                // 7.0 and no item changes.
                this.ChangeAndNotify(ref _source2pH, value, "Source2pH", this.CalcPropertiesStringArray);
                // Source 2 triggers the same update as source 1, because either source can be the
                // higher pH.
                this.SetCalcSourcepH();
            }
        }

        /// <summary>
        /// Applies the pH floor to all eleven step lists. Lists that are still null are skipped
        /// inside SetMaxTreatmentPhforAll.
        /// </summary>
        private void SetCalcSourcepH() {
            // The eleven calls are independent, so their order does not matter. Each call reads
            // CalcSourcepH afresh for every item it checks.
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList2);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList3);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList4);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList5);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList6);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList7);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList8);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList9);
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList10);
            // Each list is named by hand, so any further step list would also need its own call
            // here.
            this.SetMaxTreatmentPhforAll(this.TreatmentMixItemList11);
        }

        //calcSourceMix
        public double CalcSourcepH {
            get {
                // The getter ignores any stored value and always returns the higher of the two
                // source pH values. When they are equal, Source2pH is returned, which gives the
                // same number. Example: 3.2 and 4.5 give 4.5.
                if (this.Source1pH > this.Source2pH) {
                    // Assigning _calcSourcepH inside the getter raises no change notification.
                    // Only the setter below notifies.
                    _calcSourcepH = this.Source1pH;
                } else {
                    _calcSourcepH = this.Source2pH;
                }

                // With NaN input, a NaN Source1pH makes the comparison false and Source2pH is
                // returned. A NaN Source2pH is returned whatever Source1pH holds.
                return _calcSourcepH;
            }
            // A value set here is overwritten the next time the getter runs. The setter mainly
            // raises change notification.
            set {
                // The source pH setters call SetCalcSourcepH and never this setter. A source
                // change therefore reaches the step lists without passing through here.
                this.ChangeAndNotify(ref _calcSourcepH, value, "CalcSourcepH", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Acidity {
            get {
                return this._source1Acidity;
            }
            set {
                this.ChangeAndNotify(ref _source1Acidity, value, "Source1Acidity", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Acidity {
            get {
                return this._source2Acidity;
            }
            set {
                this.ChangeAndNotify(ref _source2Acidity, value, "Source2Acidity", this.CalcPropertiesStringArray);
            }
        }

        //Net Acidity or Estimate Net Acidity
        public bool IsSource1NetAcidity {
            get {
                return this._isSource1NetAcidity;
            }
            set {
                this.ChangeAndNotify(ref _isSource1NetAcidity, value, "IsSource1NetAcidity", this.CalcPropertiesStringArray);
            }
        }

        public bool IsSource1EstimateNetAcidity {
            get {
                return this._isSource1EstimateNetAcidity;
            }
            set {
                this.ChangeAndNotify(ref _isSource1EstimateNetAcidity, value, "IsSource1EstimateNetAcidity", this.CalcPropertiesStringArray);
                // Turning estimation on switches off the measured-value flag and zeroes the
                // entered acidity, so a stale measurement is not kept alongside an estimate. The
                // string "1.0" or "0.5" is held as text for the view.
                if (value) {
                    this.IsSource1NetAcidity = false;
                    this.Source1Acidity = 0;
                    this.Source1CheckboxEstimateNetAcidity = "1.0";
                } else {
                    // Turning estimation off restores the measured flag but leaves Source1Acidity
                    // at the 0 written when estimation was turned on, so the earlier measured
                    // value is not brought back. Each nested assignment goes through its own
                    // setter and so raises its own notification.
                    this.IsSource1NetAcidity = true;
                    this.Source1CheckboxEstimateNetAcidity = "0.5";
                }
            }
        }

        /// <summary>
        /// The TIC and Fe2 counterparts carry Opacity in their names and this one does not, but it
        /// receives the same "1.0" and "0.5" text from the estimate setter.
        /// </summary>
        public string Source1CheckboxEstimateNetAcidity {
            get {
                return this._source1CheckboxEstimateNetAcidity;
            }
            set {
                this.ChangeAndNotify(ref _source1CheckboxEstimateNetAcidity, value, "Source1CheckboxEstimateNetAcidity", this.CalcPropertiesStringArray);
            }
        }

        public bool IsSource2NetAcidity {
            get {
                return this._isSource2NetAcidity;
            }
            set {
                this.ChangeAndNotify(ref _isSource2NetAcidity, value, "IsSource2NetAcidity", this.CalcPropertiesStringArray);
            }
        }

        public bool IsSource2EstimateNetAcidity {
            get {
                return this._isSource2EstimateNetAcidity;
            }
            set {
                this.ChangeAndNotify(ref _isSource2EstimateNetAcidity, value, "IsSource2EstimateNetAcidity", this.CalcPropertiesStringArray);
                // Same rule as source 1: estimating clears the measured acidity and its flag.
                if (value) {
                    this.IsSource2NetAcidity = false;
                    this.Source2Acidity = 0;
                    this.Source2CheckboxEstimateNetAcidity = "1.0";
                } else {
                    // As for source 1, Source2Acidity is not restored when estimation is turned
                    // off. It stays 0.
                    this.IsSource2NetAcidity = true;
                    this.Source2CheckboxEstimateNetAcidity = "0.5";
                }
            }
        }

        /// <summary>
        /// The estimated acidity lives in its own field, apart from Source1Acidity. The estimate
        /// flag setters never write it, so a value entered earlier survives toggling the flag.
        /// </summary>
        public double Source1EstimateNetAcidity {
            get {
                return this._source1EstimateNetAcidity;
            }
            set {
                this.ChangeAndNotify(ref _source1EstimateNetAcidity, value, "Source1EstimateNetAcidity", this.CalcPropertiesStringArray);
            }
        }

        public double Source2EstimateNetAcidity {
            get {
                return this._source2EstimateNetAcidity;
            }
            set {
                this.ChangeAndNotify(ref _source2EstimateNetAcidity, value, "Source2EstimateNetAcidity", this.CalcPropertiesStringArray);
            }
        }

        public string Source2CheckboxEstimateNetAcidity {
            get {
                return this._source2CheckboxEstimateNetAcidity;
            }
            set {
                this.ChangeAndNotify(ref _source2CheckboxEstimateNetAcidity, value, "Source2CheckboxEstimateNetAcidity", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Alkalinity has no estimate flag, so its setters only store and notify.
        /// </summary>
        public double Source1Alkalinity {
            get {
                return this._source1Alkalinity;
            }
            set {
                this.ChangeAndNotify(ref _source1Alkalinity, value, "Source1Alkalinity", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Alkalinity {
            get {
                return this._source2Alkalinity;
            }
            set {
                this.ChangeAndNotify(ref _source2Alkalinity, value, "Source2Alkalinity", this.CalcPropertiesStringArray);
            }
        }

        public double Source1TIC {
            get {
                return this._source1TIC;
            }
            set {
                this.ChangeAndNotify(ref _source1TIC, value, "Source1TIC", this.CalcPropertiesStringArray);
            }
        }

        public double Source2TIC {
            get {
                return this._source2TIC;
            }
            set {
                this.ChangeAndNotify(ref _source2TIC, value, "Source2TIC", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// IsSource1EstimateTIC writes this flag as a side effect. Setting it directly does not
        /// write back to the estimate flag.
        /// </summary>
        public bool IsSource1TIC {
            get {
                return this._isSource1TIC;
            }
            set {
                this.ChangeAndNotify(ref _isSource1TIC, value, "IsSource1TIC", this.CalcPropertiesStringArray);
            }
        }

        public bool IsSource1EstimateTIC {
            get {
                return this._isSource1EstimateTIC;
            }
            set {
                this.ChangeAndNotify(ref _isSource1EstimateTIC, value, "IsSource1EstimateTIC", this.CalcPropertiesStringArray);
                // Estimating TIC switches off the measured TIC flag and zeroes the entered TIC.
                // Turning it off restores the flag but not the value.
                if (value) {
                    this.IsSource1TIC = false;
                    this.Source1TIC = 0;
                    this.Source1CheckboxEstimateTICOpacity = "1.0";
                } else {
                    this.IsSource1TIC = true;
                    this.Source1CheckboxEstimateTICOpacity = "0.5";
                }
            }
        }

        /// <summary>
        /// The value is kept as text rather than a number, and only IsSource1EstimateTIC writes it
        /// as a side effect.
        /// </summary>
        public string Source1CheckboxEstimateTICOpacity {
            get {
                return this._source1CheckboxEstimateTICOpacity;
            }
            set {
                this.ChangeAndNotify(ref _source1CheckboxEstimateTICOpacity, value, "Source1CheckboxEstimateTICOpacity", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The source 2 TIC properties are declared in a different order from source 1, with the
        /// estimate flag before IsSource2TIC. The order has no effect on behavior.
        /// </summary>
        public bool IsSource2EstimateTIC {
            get {
                return this._isSource2EstimateTIC;
            }
            set {
                this.ChangeAndNotify(ref _isSource2EstimateTIC, value, "IsSource2EstimateTIC", this.CalcPropertiesStringArray);
                // Same rule as source 1 for TIC.
                if (value) {
                    this.IsSource2TIC = false;
                    this.Source2TIC = 0;
                    this.Source2CheckboxEstimateTICOpacity = "1.0";
                } else {
                    this.IsSource2TIC = true;
                    this.Source2CheckboxEstimateTICOpacity = "0.5";
                }
            }
        }

        public bool IsSource2TIC {
            get {
                return this._isSource2TIC;
            }
            set {
                this.ChangeAndNotify(ref _isSource2TIC, value, "IsSource2TIC", this.CalcPropertiesStringArray);
            }
        }

        public string Source2CheckboxEstimateTICOpacity {
            get {
                return this._source2CheckboxEstimateTICOpacity;
            }
            set {
                this.ChangeAndNotify(ref _source2CheckboxEstimateTICOpacity, value, "Source2CheckboxEstimateTICOpacity", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Both estimated TIC values are kept apart from the measured TIC. The estimate flag
        /// setters never write them, so they survive toggling.
        /// </summary>
        public double Source1EstimateTIC {
            get {
                return this._source1EstimateTIC;
            }
            set {
                this.ChangeAndNotify(ref _source1EstimateTIC, value, "Source1EstimateTIC", this.CalcPropertiesStringArray);
            }
        }

        public double Source2EstimateTIC {
            get {
                return this._source2EstimateTIC;
            }
            set {
                this.ChangeAndNotify(ref _source2EstimateTIC, value, "Source2EstimateTIC", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Source1Fe and Source2Fe are plain stored values with no estimate flag of their own.
        /// </summary>
        public double Source1Fe {
            get {
                return this._source1Fe;
            }
            set {
                this.ChangeAndNotify(ref _source1Fe, value, "Source1Fe", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Fe {
            get {
                return this._source2Fe;
            }
            set {
                this.ChangeAndNotify(ref _source2Fe, value, "Source2Fe", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Nothing here compares Fe2 with total Fe, so an Fe2 value above the total is stored as
        /// given.
        /// </summary>
        public double Source1Fe2 {
            get {
                return this._source1Fe2;
            }
            set {
                this.ChangeAndNotify(ref _source1Fe2, value, "Source1Fe2", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Fe2 {
            get {
                return this._source2Fe2;
            }
            set {
                this.ChangeAndNotify(ref _source2Fe2, value, "Source2Fe2", this.CalcPropertiesStringArray);
            }
        }

        //Fe2
        public bool IsSource1Fe2 {
            get {
                return this._isSource1Fe2;
            }
            set {
                this.ChangeAndNotify(ref _isSource1Fe2, value, "IsSource1Fe2", this.CalcPropertiesStringArray);
            }
        }

        public bool IsSource1EstimateFe2 {
            get {
                return this._isSource1EstimateFe2;
            }
            set {
                this.ChangeAndNotify(ref _isSource1EstimateFe2, value, "IsSource1EstimateFe2", this.CalcPropertiesStringArray);
                // Estimating Fe2 switches off the measured Fe2 flag and zeroes Source1Fe2.
                // Source1Fe is left untouched.
                if (value) {
                    this.IsSource1Fe2 = false;
                    this.Source1Fe2 = 0;
                    this.Source1CheckboxEstimateFe2Opacity = "1.0";
                } else {
                    this.IsSource1Fe2 = true;
                    this.Source1CheckboxEstimateFe2Opacity = "0.5";
                }
            }
        }

        public bool IsSource2Fe2 {
            get {
                return this._isSource2Fe2;
            }
            set {
                this.ChangeAndNotify(ref _isSource2Fe2, value, "IsSource2Fe2", this.CalcPropertiesStringArray);
            }
        }

        public bool IsSource2EstimateFe2 {
            get {
                return this._isSource2EstimateFe2;
            }
            set {
                this.ChangeAndNotify(ref _isSource2EstimateFe2, value, "IsSource2EstimateFe2", this.CalcPropertiesStringArray);
                // Same rule as source 1 for Fe2.
                if (value) {
                    this.IsSource2Fe2 = false;
                    this.Source2Fe2 = 0;
                    this.Source2CheckboxEstimateFe2Opacity = "1.0";
                } else {
                    // Turning the source 2 Fe2 estimate off restores IsSource2Fe2 but leaves
                    // Source2Fe2 at 0.
                    this.IsSource2Fe2 = true;
                    this.Source2CheckboxEstimateFe2Opacity = "0.5";
                }
            }
        }

        public string Source1CheckboxEstimateFe2Opacity {
            get {
                return this._source1CheckboxEstimateFe2Opacity;
            }
            set {
                this.ChangeAndNotify(ref _source1CheckboxEstimateFe2Opacity, value, "Source1CheckboxEstimateFe2Opacity", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Estimated Fe2 values have their own fields, which the estimate flag setters leave alone.
        /// </summary>
        public double Source1EstimateFe2 {
            get {
                return this._source1EstimateFe2;
            }
            set {
                this.ChangeAndNotify(ref _source1EstimateFe2, value, "Source1EstimateFe2", this.CalcPropertiesStringArray);
            }
        }

        public double Source2EstimateFe2 {
            get {
                return this._source2EstimateFe2;
            }
            set {
                this.ChangeAndNotify(ref _source2EstimateFe2, value, "Source2EstimateFe2", this.CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// The source 2 Fe2 opacity text is declared after the estimate values rather than beside
        /// its source 1 twin. Only IsSource2EstimateFe2 writes it as a side effect.
        /// </summary>
        public string Source2CheckboxEstimateFe2Opacity {
            get {
                return this._source2CheckboxEstimateFe2Opacity;
            }
            set {
                this.ChangeAndNotify(ref _source2CheckboxEstimateFe2Opacity, value, "Source2CheckboxEstimateFe2Opacity", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// From Al onward each source value is a plain pair. The setters store and notify and touch
        /// neither the pH floor nor any step list, so changing them does not rebuild or adjust
        /// items.
        /// </summary>
        public double Source1Al {
            get {
                return this._source1Al;
            }
            set {
                this.ChangeAndNotify(ref _source1Al, value, "Source1Al", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Al {
            get {
                return this._source2Al;
            }
            set {
                this.ChangeAndNotify(ref _source2Al, value, "Source2Al", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Mn {
            get {
                return this._source1Mn;
            }
            set {
                this.ChangeAndNotify(ref _source1Mn, value, "Source1Mn", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Mn {
            get {
                return this._source2Mn;
            }
            set {
                this.ChangeAndNotify(ref _source2Mn, value, "Source2Mn", this.CalcPropertiesStringArray);
            }
        }

        public double Source1So4 {
            get {
                return this._source1So4;
            }
            set {
                this.ChangeAndNotify(ref _source1So4, value, "Source1So4", this.CalcPropertiesStringArray);
            }
        }

        public double Source2So4 {
            get {
                return this._source2So4;
            }
            set {
                this.ChangeAndNotify(ref _source2So4, value, "Source2So4", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Cl {
            get {
                return this._source1Cl;
            }
            set {
                this.ChangeAndNotify(ref _source1Cl, value, "Source1Cl", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Cl {
            get {
                return this._source2Cl;
            }
            set {
                this.ChangeAndNotify(ref _source2Cl, value, "Source2Cl", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Ca {
            get {
                return this._source1Ca;
            }
            set {
                this.ChangeAndNotify(ref _source1Ca, value, "Source1Ca", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Ca {
            get {
                return this._source2Ca;
            }
            set {
                this.ChangeAndNotify(ref _source2Ca, value, "Source2Ca", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Mg {
            get {
                return this._source1Mg;
            }
            set {
                this.ChangeAndNotify(ref _source1Mg, value, "Source1Mg", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Mg {
            get {
                return this._source2Mg;
            }
            set {
                this.ChangeAndNotify(ref _source2Mg, value, "Source2Mg", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Na {
            get {
                return this._source1Na;
            }
            set {
                this.ChangeAndNotify(ref _source1Na, value, "Source1Na", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Na {
            get {
                return this._source2Na;
            }
            set {
                this.ChangeAndNotify(ref _source2Na, value, "Source2Na", this.CalcPropertiesStringArray);
            }
        }

        public double Source1K {
            get {
                return this._source1K;
            }
            set {
                this.ChangeAndNotify(ref _source1K, value, "Source1K", this.CalcPropertiesStringArray);
            }
        }

        public double Source2K {
            get {
                return this._source2K;
            }
            set {
                this.ChangeAndNotify(ref _source2K, value, "Source2K", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Si {
            get {
                return this._source1Si;
            }
            set {
                this.ChangeAndNotify(ref _source1Si, value, "Source1Si", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Si {
            get {
                return this._source2Si;
            }
            set {
                this.ChangeAndNotify(ref _source2Si, value, "Source2Si", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// TDS is entered directly, and nothing here derives it from the individual values stored
        /// above.
        /// </summary>
        public double Source1TDS {
            get {
                return this._source1TDS;
            }
            set {
                this.ChangeAndNotify(ref _source1TDS, value, "Source1TDS", this.CalcPropertiesStringArray);
            }
        }

        public double Source2TDS {
            get {
                return this._source2TDS;
            }
            set {
                this.ChangeAndNotify(ref _source2TDS, value, "Source2TDS", this.CalcPropertiesStringArray);
            }
        }

        public double Source1No3N {
            get {
                return this._source1No3N;
            }
            set {
                this.ChangeAndNotify(ref _source1No3N, value, "Source1No3N", this.CalcPropertiesStringArray);
            }
        }

        public double Source2No3N {
            get {
                return this._source2No3N;
            }
            set {
                this.ChangeAndNotify(ref _source2No3N, value, "Source2No3N", this.CalcPropertiesStringArray);
            }
        }

        public double Source1DOC {
            get {
                return this._source1DOC;
            }
            set {
                this.ChangeAndNotify(ref _source1DOC, value, "Source1DOC", this.CalcPropertiesStringArray);
            }
        }

        public double Source2DOC {
            get {
                return this._source2DOC;
            }
            set {
                this.ChangeAndNotify(ref _source2DOC, value, "Source2DOC", this.CalcPropertiesStringArray);
            }
        }

        public double Source1Humate {
            get {
                return this._source1Humate;
            }
            set {
                this.ChangeAndNotify(ref _source1Humate, value, "Source1Humate", this.CalcPropertiesStringArray);
            }
        }

        public double Source2Humate {
            get {
                return this._source2Humate;
            }
            set {
                this.ChangeAndNotify(ref _source2Humate, value, "Source2Humate", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// SteadyStatelogpCO2 is a single value shared by both sources, unlike the paired fields
        /// above.
        /// </summary>
        public double SteadyStatelogpCO2 {
            get {
                return this._steadyStatelogpCO2;
            }
            set {
                this.ChangeAndNotify(ref _steadyStatelogpCO2, value, "SteadyStatelogpCO2", this.CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The name is a separate string, and no setter here keeps it in step with
        /// SteadyStatelogpCO2.
        /// </summary>
        public string SteadyStatelogpCO2Name {
            get {
                return this._steadyStatelogpCO2Name;
            }
            set {
                this.ChangeAndNotify(ref _steadyStatelogpCO2Name, value, "SteadyStatelogpCO2Name", this.CalcPropertiesStringArray);
            }
        }
        #endregion
    }
}
