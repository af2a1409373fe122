/*
 * Holds bindable settings for the Decarbonation and Custom modules and fills the fixed drop-down
 * lists. It also keeps eleven step lists (TreatmentMixItemList to TreatmentMixItemList11) in line
 * with one another. When one of those collections changes, the handler renumbers the rows that
 * have a module, rebuilds the combined master list and recomputes the total retention time. It
 * also builds the module choice list and fills a step list with one row per layer for VFP,
 * limestone bed and ALD. Those rows take their values and enable flags from the per-layer
 * properties.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using AMDTreat.Models;
using AMDTreat.Properties;


namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        #region Other Decarbonation settings
        /// <summary>
        /// Every setter in this region and the Custom region has the same shape. It passes the
        /// backing field by ref, the property name through nameof, and CalcPropertiesStringArray,
        /// all to ChangeAndNotify. A renamed property keeps its notified name because nameof
        /// follows the rename.
        /// </summary>
        public double TemperatureDecarbonation
        {
            get => _temperatureDecarbonation;
            set => ChangeAndNotify(ref _temperatureDecarbonation, value, nameof(TemperatureDecarbonation), CalcPropertiesStringArray);
        }
        /// <summary>
        /// The decarbonation rate is a decimal while its neighbours are doubles, so a double
        /// assigned here needs an explicit cast.
        /// </summary>
        public decimal DecarbonationRateDecarbonation
        {
            get => _decarbonationRateDecarbonation;
            set => ChangeAndNotify(ref _decarbonationRateDecarbonation, value, nameof(DecarbonationRateDecarbonation), CalcPropertiesStringArray);
        }
        public double LimestoneSurfaceAreaDecarbonation
        {
            get => _limestoneSurfaceAreaDecarbonation;
            set => ChangeAndNotify(ref _limestoneSurfaceAreaDecarbonation, value, nameof(LimestoneSurfaceAreaDecarbonation), CalcPropertiesStringArray);
        }
        public double FractionOfLimestoneDecarbonation
        {
            // The getter and setter share one line, but the setter follows the same
            // ChangeAndNotify pattern as the others.
            get => _fractionOfLimestoneDecarbonation; set => ChangeAndNotify(ref _fractionOfLimestoneDecarbonation, value,
                nameof(FractionOfLimestoneDecarbonation), CalcPropertiesStringArray);
        }
        public double SolidOrganicCarbonDecarbonation
        {
            get => _solidOrganicCarbonDecarbonation;
            set => ChangeAndNotify(ref _solidOrganicCarbonDecarbonation, value, nameof(SolidOrganicCarbonDecarbonation), CalcPropertiesStringArray);
        }
        public double SorbentMassDecarbonation
        {
            get => _sorbentMassDecarbonation;
            set => ChangeAndNotify(ref _sorbentMassDecarbonation, value, nameof(SorbentMassDecarbonation), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Rows built with Fe, Mn and Al all enabled must sum to exactly 100 to pass
        /// CalculateFeMnAlTotal. For example, 40 + 30 + 30 passes, while 40 + 30 + 20 raises the
        /// step error.
        /// </summary>
        public double FeDecarbonation
        {
            get => _feDecarbonation;
            set => ChangeAndNotify(ref _feDecarbonation, value, nameof(FeDecarbonation), CalcPropertiesStringArray);
        }
        public double MnDecarbonation
        {
            get => _mnDecarbonation;
            set => ChangeAndNotify(ref _mnDecarbonation, value, nameof(MnDecarbonation), CalcPropertiesStringArray);
        }
        public double AlDecarbonation
        {
            get => _alDecarbonation;
            set => ChangeAndNotify(ref _alDecarbonation, value, nameof(AlDecarbonation), CalcPropertiesStringArray);
        }
        #endregion

        #region Custom Module stuff
        /// <summary>
        /// The Custom set repeats the Decarbonation fields and adds its own treatment pH and
        /// retention time.
        /// </summary>
        public double TreatmentpHCustom
        {
            get => _treatmentpHCustom;
            set => ChangeAndNotify(ref _treatmentpHCustom, value, nameof(TreatmentpHCustom), CalcPropertiesStringArray);
        }
        public double RetentionTimeCustom
        {
            get => _retentionTimeCustom;
            set => ChangeAndNotify(ref _retentionTimeCustom, value, nameof(RetentionTimeCustom), CalcPropertiesStringArray);
        }
        public double TemperatureCustom
        {
            get => _temperatureCustom;
            set => ChangeAndNotify(ref _temperatureCustom, value, nameof(TemperatureCustom), CalcPropertiesStringArray);
        }
        public decimal DecarbonationRateCustom
        {
            get => _decarbonationRateCustom;
            set => ChangeAndNotify(ref _decarbonationRateCustom, value, nameof(DecarbonationRateCustom), CalcPropertiesStringArray);
        }
        public double LimestoneSurfaceAreaCustom
        {
            get => _limestoneSurfaceAreaCustom;
            set => ChangeAndNotify(ref _limestoneSurfaceAreaCustom, value, nameof(LimestoneSurfaceAreaCustom), CalcPropertiesStringArray);
        }
        /// <summary>
        /// This string name sits beside the numeric LimestoneSurfaceAreaCustom value. The VFP,
        /// limestone bed and ALD rows likewise carry both a LimestoneSurfaceArea value and a
        /// LimestoneSurfaceAreaName.
        /// </summary>
        public string LimestoneSurfaceAreaNameCustom
        {
            get => _limestoneSurfaceAreaNameCustom;
            set => ChangeAndNotify(ref _limestoneSurfaceAreaNameCustom, value, nameof(LimestoneSurfaceAreaNameCustom), CalcPropertiesStringArray);
        }
        public double FractionOfLimestoneCustom
        {
            get => _fractionOfLimestoneCustom;
            set => ChangeAndNotify(ref _fractionOfLimestoneCustom, value, nameof(FractionOfLimestoneCustom), CalcPropertiesStringArray);
        }
        public double SolidOrganicCarbonCustom
        {
            get => _solidOrganicCarbonCustom;
            set => ChangeAndNotify(ref _solidOrganicCarbonCustom, value, nameof(SolidOrganicCarbonCustom), CalcPropertiesStringArray);
        }
        public double SorbentMassCustom
        {
            get => _sorbentMassCustom;
            set => ChangeAndNotify(ref _sorbentMassCustom, value, nameof(SorbentMassCustom), CalcPropertiesStringArray);
        }
        public double FeCustom
        {
            get => _feCustom;
            set => ChangeAndNotify(ref _feCustom, value, nameof(FeCustom), CalcPropertiesStringArray);
        }
        public double MnCustom
        {
            get => _mnCustom;
            set => ChangeAndNotify(ref _mnCustom, value, nameof(MnCustom), CalcPropertiesStringArray);
        }
        public double AlCustom
        {
            get => _alCustom;
            set => ChangeAndNotify(ref _alCustom, value, nameof(AlCustom), CalcPropertiesStringArray);
        }
        #endregion

        #region Initializing and Default Stuff

        /// <summary>
        /// Each call replaces every list with a new instance rather than adding to the old one, so
        /// calling it again does not duplicate entries. In every list, Value runs 1, 2, 3 and so on
        /// in list order, so an item's position is Value - 1. Name is the text the list carries.
        /// </summary>
        private void InitiatializeDropDowns()
        {
            // The Calcite and FeCO3MnCO3 lists have the same twelve entries but are separate
            // objects, so editing one leaves the other unchanged.
            CalciteTypes = new List<GeneralItem>()
            {
                new GeneralItem() {Name = "0.0", Value = 1},
                new GeneralItem() {Name = "0.1", Value = 2},
                new GeneralItem() {Name = "0.2", Value = 3},
                new GeneralItem() {Name = "0.3", Value = 4},
                new GeneralItem() {Name = "0.4", Value = 5},
                new GeneralItem() {Name = "0.5", Value = 6},
                new GeneralItem() {Name = "1.0", Value = 7},
                new GeneralItem() {Name = "1.5", Value = 8},
                new GeneralItem() {Name = "2.0", Value = 9},
                new GeneralItem() {Name = "2.5", Value = 10},
                new GeneralItem() {Name = "3.0", Value = 11},
                new GeneralItem() {Name = "99", Value=12}
            };

            // The FerricHydroxide and Gibbsite lists have the same fourteen entries, each held as
            // its own separate list.
            FerricHydroxideTypes = new List<GeneralItem>()
            {
                new GeneralItem() {Name = "-4.0", Value = 1},
                new GeneralItem() {Name = "-3.5", Value = 2},
                new GeneralItem() {Name = "-2.7", Value = 3},
                new GeneralItem() {Name = "-2.5", Value = 4},
                new GeneralItem() {Name = "-2.0", Value = 5},
                new GeneralItem() {Name = "-1.5", Value = 6},
                new GeneralItem() {Name = "-1.0", Value = 7},
                new GeneralItem() {Name = "-0.6", Value = 8},
                new GeneralItem() {Name = "-0.5", Value = 9},
                new GeneralItem() {Name = "-0.2", Value = 10},
                new GeneralItem() {Name = "-0.1", Value = 11},
                new GeneralItem() {Name = "0.0", Value = 12},
                new GeneralItem() {Name = "0.1", Value = 13},
                new GeneralItem() {Name = "99", Value=14}
            };

            GibbsiteTypes = new List<GeneralItem>()
            {
                new GeneralItem() {Name = "-4.0", Value = 1},
                new GeneralItem() {Name = "-3.5", Value = 2},
                new GeneralItem() {Name = "-2.7", Value = 3},
                new GeneralItem() {Name = "-2.5", Value = 4},
                new GeneralItem() {Name = "-2.0", Value = 5},
                new GeneralItem() {Name = "-1.5", Value = 6},
                new GeneralItem() {Name = "-1.0", Value = 7},
                new GeneralItem() {Name = "-0.6", Value = 8},
                new GeneralItem() {Name = "-0.5", Value = 9},
                new GeneralItem() {Name = "-0.2", Value = 10},
                new GeneralItem() {Name = "-0.1", Value = 11},
                new GeneralItem() {Name = "0.0", Value = 12},
                new GeneralItem() {Name = "0.1", Value = 13},
                new GeneralItem() {Name = "99", Value=14}
            };

            // The Basaluminite and Schwertmannite lists have the same fourteen entries, again as
            // separate lists.
            BasaluminiteTypes = new List<GeneralItem>()
            {
                new GeneralItem() {Name = "-2.0", Value = 1},
                new GeneralItem() {Name = "-1.5", Value = 2},
                new GeneralItem() {Name = "-1.0", Value = 3},
                new GeneralItem() {Name = "-0.5", Value = 4},
                new GeneralItem() {Name = "-0.2", Value = 5},
                new GeneralItem() {Name = "0.0", Value = 6},
                new GeneralItem() {Name = "0.2", Value = 7},
                new GeneralItem() {Name = "0.5", Value = 8},
                new GeneralItem() {Name = "1.0", Value = 9},
                new GeneralItem() {Name = "1.5", Value = 10},
                new GeneralItem() {Name = "2.5", Value = 11},
                new GeneralItem() {Name = "3.0", Value = 12},
                new GeneralItem() {Name = "3.5", Value = 13},
                new GeneralItem() {Name = "99", Value=14}
            };

            SchwertmanniteTypes = new List<GeneralItem>()
            {
                new GeneralItem() {Name = "-2.0", Value = 1},
                new GeneralItem() {Name = "-1.5", Value = 2},
                new GeneralItem() {Name = "-1.0", Value = 3},
                new GeneralItem() {Name = "-0.5", Value = 4},
                new GeneralItem() {Name = "-0.2", Value = 5},
                new GeneralItem() {Name = "0.0", Value = 6},
                new GeneralItem() {Name = "0.2", Value = 7},
                new GeneralItem() {Name = "0.5", Value = 8},
                new GeneralItem() {Name = "1.0", Value = 9},
                new GeneralItem() {Name = "1.5", Value = 10},
                new GeneralItem() {Name = "2.5", Value = 11},
                new GeneralItem() {Name = "3.0", Value = 12},
                new GeneralItem() {Name = "3.5", Value = 13},
                new GeneralItem() {Name = "99", Value=14}
            };

            FeCO3MnCO3Types = new List<GeneralItem>()
            {
                new GeneralItem() {Name = "0.0", Value = 1},
                new GeneralItem() {Name = "0.1", Value = 2},
                new GeneralItem() {Name = "0.2", Value = 3},
                new GeneralItem() {Name = "0.3", Value = 4},
                new GeneralItem() {Name = "0.4", Value = 5},
                new GeneralItem() {Name = "0.5", Value = 6},
                new GeneralItem() {Name = "1.0", Value = 7},
                new GeneralItem() {Name = "1.5", Value = 8},
                new GeneralItem() {Name = "2.0", Value = 9},
                new GeneralItem() {Name = "2.5", Value = 10},
                new GeneralItem() {Name = "3.0", Value = 11},
                new GeneralItem() {Name = "99", Value=12}
            };

            // Unlike the other six lists, this one does not end with "99". Its spacing widens from
            // 0.1 to 0.5 after "-3.0", and it ends at Value 14 with "1.0".
            SteadyStatelogpCO2Types = new List<GeneralItem>()
            {
                new GeneralItem() {Name = "-3.5", Value = 1},
                new GeneralItem() {Name = "-3.4", Value = 2},
                new GeneralItem() {Name = "-3.3", Value = 3},
                new GeneralItem() {Name = "-3.2", Value = 4},
                new GeneralItem() {Name = "-3.1", Value = 5},
                new GeneralItem() {Name = "-3.0", Value = 6},
                new GeneralItem() {Name = "-2.5", Value = 7},
                new GeneralItem() {Name = "-2.0", Value = 8},
                new GeneralItem() {Name = "-1.5", Value = 9},
                new GeneralItem() {Name = "-1.0", Value = 10},
                new GeneralItem() {Name = "-0.5", Value = 11},
                new GeneralItem() {Name = "0.0", Value = 12},
                new GeneralItem() {Name = "0.5", Value = 13},
                new GeneralItem() {Name = "1.0", Value = 14}
            };
        }

        /// <summary>
        /// sender and e are ignored, so any change to a subscribed list reruns all three passes
        /// over all eleven lists. UpdateMasterTreatmentListItems assigns a brand-new collection
        /// each time, so anything holding the previous master instance no longer sees changes.
        /// </summary>
        private void TreatmentMixItemCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateStepOfTreatmentListItems();
            UpdateMasterTreatmentListItems();
            UpdateTotalRetentionTime();
        }
        private void UpdateTotalRetentionTime()
        {
            // The total is reset to 0 first, so that the eleven CalcTotalRetentionTimeSum calls,
            // made in list order, start from zero on every run instead of building on the previous
            // result.
            CalcTotalRetentionTime = 0;
            CalcTotalRetentionTimeSum(TreatmentMixItemList);
            CalcTotalRetentionTimeSum(TreatmentMixItemList2);
            CalcTotalRetentionTimeSum(TreatmentMixItemList3);
            CalcTotalRetentionTimeSum(TreatmentMixItemList4);
            CalcTotalRetentionTimeSum(TreatmentMixItemList5);
            CalcTotalRetentionTimeSum(TreatmentMixItemList6);
            CalcTotalRetentionTimeSum(TreatmentMixItemList7);
            CalcTotalRetentionTimeSum(TreatmentMixItemList8);
            CalcTotalRetentionTimeSum(TreatmentMixItemList9);
            CalcTotalRetentionTimeSum(TreatmentMixItemList10);
            CalcTotalRetentionTimeSum(TreatmentMixItemList11);
        }
        /// <summary>
        /// Returns true when the step is invalid and the error has been shown, and false otherwise.
        /// The check only runs when Fe, Mn and Al are all enabled. For example, Fe 50, Mn 30, Al 20
        /// gives 100 and returns false. Fe 50, Mn 30, Al 10 gives 90, shows the error naming
        /// item.Step, and returns true. If any one flag is off, the values are not checked at all.
        /// </summary>
        private bool CalculateFeMnAlTotal(TreatmentMixItem item)
        {
            // The inner if has no braces and belongs to this outer if. The sum test is therefore
            // reached only when all three flags are set.
            if (item.EnableAl && item.EnableFe && item.EnableMn)
                if (item.Fe + item.Mn + item.Al != 100)
                {
                    // The message uses item.Step. That is the number
                    // UpdateStepOfTreatmentListItems last assigned, so it only matches the visible
                    // order if numbering ran after the latest list change.
                    ShowMajorError("The addition of Fe + Mn + Al must be 100 %, Fix step no :" + item.Step);
                    return true;
                }

            return false;
        }
        /// <summary>
        /// UpdateStepOfTreatmentListItems uses this as its running counter. Because the counter
        /// goes through the notifying setter, every increment calls ChangeAndNotify, not just the
        /// final value.
        /// </summary>
        public double StepNumber
        {
            get => _stepNumber;
            set => ChangeAndNotify(ref _stepNumber, value, nameof(StepNumber), CalcPropertiesStringArray);
        }
        /// <summary>
        /// Walks lists 1 to 11 in order and gives consecutive numbers to the rows whose
        /// TreatmentModule is not null or empty. Rows without a module are skipped and keep
        /// whatever Step they already had. For example, a VFP in list 1 (three rows) gets steps 1
        /// to 3. A limestone bed in list 2 (two rows) gets 4 and 5. An empty row in list 3 gets no
        /// number, so the next filled row gets 6.
        /// </summary>
        private void UpdateStepOfTreatmentListItems()
        {
            // The count must start at 0 because the prefix increment below raises it before
            // assigning. Without this reset, numbering would continue from the previous run.
            StepNumber = 0;

            // ++StepNumber increments first and then assigns, so the first row with a module gets
            // 1, not 0. Setting item.Step inside foreach compiles only because TreatmentMixItem is
            // a reference type, so the change lands on the stored row.
            foreach (var item in TreatmentMixItemList)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList2)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList3)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList4)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList5)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList6)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList7)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList8)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList9)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList10)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

            foreach (var item in TreatmentMixItemList11)
                if (!string.IsNullOrEmpty(item.TreatmentModule))
                    item.Step = ++StepNumber;

        }

        /// <summary>
        /// Concatenates the eleven lists in order into a new collection holding the same row
        /// objects. Unlike the numbering pass, it includes rows that have no TreatmentModule.
        /// </summary>
        private void UpdateMasterTreatmentListItems()
        {
            // A fresh collection is created instead of clearing the old one. Without that, each
            // rebuild would append another full copy of every row.
            MasterTreatmentMixItemList = new ObservableCollection<TreatmentMixItem>();

            foreach (var item in TreatmentMixItemList)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList2)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList3)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList4)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList5)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList6)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList7)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList8)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList9)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList10)
                MasterTreatmentMixItemList.Add(item);

            foreach (var item in TreatmentMixItemList11)
                MasterTreatmentMixItemList.Add(item);
        }
        private void TreatmentMixPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        #endregion

        #region When controls are checked or unchecked
        /// <summary>
        /// Appends to the list the caller passes in and never clears it, so calling twice on one
        /// list duplicates every entry. "Remove" is always first with Value 0.
        /// </summary>
        private void CreateTreatmentModules(List<GeneralItem> modules, bool enableAdditionalModules = false)
        {

            modules.Add(new GeneralItem() { Name = "Remove", Value = 0 });
            modules.Add(new GeneralItem() { Name = "VFP", Value = 1 });
            modules.Add(new GeneralItem() { Name = "Limestone Bed", Value = 2 });
            modules.Add(new GeneralItem() { Name = "ALD", Value = 3 });
            modules.Add(new GeneralItem() { Name = "Bioreactor", Value = 4 });
            modules.Add(new GeneralItem() { Name = "Ponds", Value = 5 });
            modules.Add(new GeneralItem() { Name = "Wetland", Value = 6 });
            modules.Add(new GeneralItem() { Name = "Mn Removal Bed", Value = 7 });

            // Values 8 to 11 are only added when enableAdditionalModules is true. Otherwise the
            // values jump from 7 to 12, so Value is not the list position. For example, without
            // the extra modules, "Hydrogen Peroxide" is at index 8 but has Value 12.
            if (enableAdditionalModules)
            {
                modules.Add(new GeneralItem() { Name = "Lime Products", Value = 8 });
                modules.Add(new GeneralItem() { Name = "Lime Slurry", Value = 9 });
                modules.Add(new GeneralItem() { Name = "Caustic Soda", Value = 10 });
                modules.Add(new GeneralItem() { Name = "Soda Ash", Value = 11 });
            }

            modules.Add(new GeneralItem() { Name = "Hydrogen Peroxide", Value = 12 });
            modules.Add(new GeneralItem() { Name = "Conveyance Ditch", Value = 13 });
            modules.Add(new GeneralItem() { Name = "Clarifier", Value = 14 });
            modules.Add(new GeneralItem() { Name = "Reaction Tank", Value = 15 });
            modules.Add(new GeneralItem() { Name = "Decarbonation", Value = 16 });
            modules.Add(new GeneralItem() { Name = "Custom", Value = 17 });
        }


        /// <summary>
        /// Returns 4 only for stepName "2" when step 1 is checked and its module name is exactly
        /// "VFP"; every other case gives 1. The 4 matches the numbering above: CreateVFPItems makes
        /// three rows, which UpdateStepOfTreatmentListItems numbers 1 to 3, so the next step's
        /// first row is 4.
        /// </summary>
        private int GetCurrentIncrement(string stepName)
        {
            var currentIncrement = 1;

            // stepName is compared as text, so "2" matches but "02" or " 2" do not.
            if (stepName == "2" && IsStep1CheckBox && TreatmentModuleNameStep1 == "VFP")
                currentIncrement = 4;

            return currentIncrement;
        }
        /// <summary>
        /// Clears the target list and then adds three VFP rows in the order water, compost and
        /// limestone layer. All three share stepNumber as their TreatmentModuleDropDownNumber. The
        /// enable flags choose which fields each layer exposes. All three rows enable Fe, Mn and
        /// Al, so each is subject to the 100 % check in CalculateFeMnAlTotal.
        /// </summary>
        private void CreateVFPItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            // Clearing first replaces the step's earlier rows rather than adding to them. Without
            // it, choosing VFP twice would leave six rows and push every later step number up by
            // three.
            itemList.Clear();

            // The water layer is the only VFP row that enables DecarbonationRate. It leaves
            // limestone surface area, limestone fraction and solid organic carbon unset.
            itemList.Add(new TreatmentMixItem
            {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHVFPWater,
                TreatmentModule = "VFP",
                IsVFP = true,
                TreatmentLayer = "Water Layer",
                RetentionTime = RetentionTimeVFPWater,
                Temperature = TemperatureVFPWater,
                EnableDecarbonationRate = true,
                DecarbonationRate = DecarbonationRateVFPWater,
                LimestoneSurfaceArea = LimestoneSurfaceAreaVFPWater,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameVFPWater,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneVFPWater,
                SolidOrganicCarbon = SolidOrganicCarbonVFPWater,
                SorbentMass = SorbentMassVFPWater,
                Fe = FeVFPWater,
                Mn = MnVFPWater,
                Al = AlVFPWater,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });

            // The compost layer is the only row in this file that enables SolidOrganicCarbon. It
            // also enables limestone surface area and fraction, but not DecarbonationRate.
            itemList.Add(new TreatmentMixItem
            {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHVFPCompost,
                TreatmentModule = "VFP",
                IsVFP = true,
                TreatmentLayer = "Compost Layer",
                RetentionTime = RetentionTimeVFPCompost,
                Temperature = TemperatureVFPCompost,
                DecarbonationRate = DecarbonationRateVFPCompost,
                EnableLimestoneSurfaceArea = true,
                LimestoneSurfaceArea = LimestoneSurfaceAreaVFPCompost,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameVFPCompost,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneVFPCompost,
                SolidOrganicCarbon = SolidOrganicCarbonVFPCompost,
                SorbentMass = SorbentMassVFPCompost,
                Fe = FeVFPCompost,
                Mn = MnVFPCompost,
                Al = AlVFPCompost,
                EnableFractionOfLimestone = true,
                EnableSolidOrganicCarbon = true,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });

            // The limestone layer enables surface area, fraction, sorbent mass and the three
            // metals, but not decarbonation rate or solid organic carbon.
            itemList.Add(new TreatmentMixItem
            {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHVFPLimestone,
                TreatmentModule = "VFP",
                IsVFP = true,
                TreatmentLayer = "Limestone Layer",
                RetentionTime = RetentionTimeVFPLimestone,
                Temperature = TemperatureVFPLimestone,
                DecarbonationRate = DecarbonationRateVFPLimestone,
                LimestoneSurfaceArea = LimestoneSurfaceAreaVFPLimestone,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameVFPLimestone,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneVFPLimestone,
                SolidOrganicCarbon = SolidOrganicCarbonVFPLimestone,
                SorbentMass = SorbentMassVFPLimestone,
                Fe = FeVFPLimestone,
                Mn = MnVFPLimestone,
                Al = AlVFPLimestone,
                EnableLimestoneSurfaceArea = true,
                EnableFractionOfLimestone = true,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }
        /// <summary>
        /// Clears the list and adds two rows, water layer then limestone layer, both with the
        /// module string "Limestone" and IsLSBed set. Their enable flags match the VFP water and
        /// limestone rows. Since "Limestone" is not empty, UpdateStepOfTreatmentListItems numbers
        /// both rows.
        /// </summary>
        private void CreateLimestoneItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();

            itemList.Add(new TreatmentMixItem
            {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHLimestoneBedWater,
                TreatmentModule = "Limestone",
                IsLSBed = true,
                TreatmentLayer = "Water Layer",
                RetentionTime = RetentionTimeLimestoneBedWater,
                Temperature = TemperatureLimestoneBedWater,
                EnableDecarbonationRate = true,
                DecarbonationRate = DecarbonationRateLimestoneBedWater,
                LimestoneSurfaceArea = LimestoneSurfaceAreaLimestoneBedWater,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameLimestoneBedWater,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneLimestoneBedWater,
                SolidOrganicCarbon = SolidOrganicCarbonLimestoneBedWater,
                SorbentMass = SorbentMassLimestoneBedWater,
                Fe = FeLimestoneBedWater,
                Mn = MnLimestoneBedWater,
                Al = AlLimestoneBedWater,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });

            // As in the VFP limestone layer, surface area and fraction are enabled here, but
            // decarbonation rate is not.
            itemList.Add(new TreatmentMixItem
            {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHLimestoneBedLimestone,
                TreatmentModule = "Limestone",
                IsLSBed = true,
                TreatmentLayer = "Limestone Layer",
                RetentionTime = RetentionTimeLimestoneBedLimestone,
                Temperature = TemperatureLimestoneBedLimestone,
                DecarbonationRate = DecarbonationRateLimestoneBedLimestone,
                LimestoneSurfaceArea = LimestoneSurfaceAreaLimestoneBedLimestone,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameLimestoneBedLimestone,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneLimestoneBedLimestone,
                SolidOrganicCarbon = SolidOrganicCarbonLimestoneBedLimestone,
                SorbentMass = SorbentMassLimestoneBedLimestone,
                Fe = FeLimestoneBedLimestone,
                Mn = MnLimestoneBedLimestone,
                Al = AlLimestoneBedLimestone,
                EnableLimestoneSurfaceArea = true,
                EnableFractionOfLimestone = true,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }
        /// <summary>
        /// Clears the list and adds a single ALD limestone-layer row. One ALD step therefore takes
        /// one step number, compared with two for a limestone bed and three for a VFP. Its enable
        /// flags match the other limestone-layer rows.
        /// </summary>
        private void CreateALDItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();

            itemList.Add(new TreatmentMixItem
            {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHALDLimestone,
                TreatmentModule = "ALD",
                IsALD = true,
                TreatmentLayer = "Limestone Layer",
                RetentionTime = RetentionTimeALDLimestone,
                Temperature = TemperatureALDLimestone,
                DecarbonationRate = DecarbonationRateALDLimestone,
                LimestoneSurfaceArea = LimestoneSurfaceAreaALDLimestone,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameALDLimestone,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneALDLimestone,
                SolidOrganicCarbon = SolidOrganicCarbonALDLimestone,
                SorbentMass = SorbentMassALDLimestone,
                Fe = FeALDLimestone,
                Mn = MnALDLimestone,
                Al = AlALDLimestone,
                EnableLimestoneSurfaceArea = true,
                EnableFractionOfLimestone = true,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }
        #endregion

    }
}
