/*
 * Builds the rows a treatment step shows for each selectable module, and holds each step's module
 * name, module choices and module-setting entry point for steps 1 to 11. Each Create method
 * empties the collection it is given, then adds rows whose starting values come from view-model
 * properties for that module and layer. It also fixes which inputs on those rows are enabled.
 * SetTreatmentModuleStepN first removes the step's current rows, lowering StepNumber by their
 * count. It then passes the chosen module, that step's collection and the step number as a string
 * to BuildTreatmentStep. ClearList resets a step instead, and it finds the step's name property by
 * a reflection lookup through SetProperty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AMDTreat.Models;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Fills the collection with two rows for a Bioreactor step: a Water Layer row, then a Bio
        /// Mix Layer row. Both rows carry the same stepNumber. It is the only Create method here
        /// that adds more than one row, so a Bioreactor step makes ClearListReduceStep subtract 2
        /// from StepNumber when the step is later replaced.
        /// </summary>
        private void CreateBioreactorItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            // Clearing first makes a repeated call replace the rows instead of appending a second
            // set. Every Create method in this class starts the same way.
            itemList.Clear();
            // The water row enables the decarbonation rate but not the limestone surface area.
            // That area's name is fixed at "0" and no choice list is given for it. Beyond that,
            // only sorbent mass, Fe, Mn and Al are enabled, so fraction of limestone and solid
            // organic carbon carry values that are not marked editable.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHBioreactorWater,
                TreatmentModule = "Bioreactor",
                IsBioreactor = true,
                TreatmentLayer = "Water Layer",
                RetentionTime = RetentionTimeBioreactorWater,
                Temperature = TemperatureBioreactorWater,
                EnableDecarbonationRate = true,
                DecarbonationRate = DecarbonationRateBioreactorWater,
                LimestoneSurfaceArea = LimestoneSurfaceAreaBioreactorWater,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneBioreactorWater,
                SolidOrganicCarbon = SolidOrganicCarbonBioreactorWater,
                SorbentMass = SorbentMassBioreactorWater,
                Fe = FeBioreactorWater,
                Mn = MnBioreactorWater,
                Al = AlBioreactorWater,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
            // The Bio Mix row reverses the water row's choices. The decarbonation rate is not
            // enabled, while the limestone surface area is enabled with the shared
            // LimestoneSurfaceAreaItemsForAll choices and a selected name read from the view
            // model. Fraction of limestone and solid organic carbon also become editable here.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHBioreactorBioMix,
                TreatmentModule = "Bioreactor",
                IsBioreactor = true,
                TreatmentLayer = "Bio Mix Layer",
                RetentionTime = RetentionTimeBioreactorBioMix,
                Temperature = TemperatureBioreactorBioMix,
                DecarbonationRate = DecarbonationRateBioreactorBioMix,
                EnableLimestoneSurfaceArea = true,
                LimestoneSurfaceArea = LimestoneSurfaceAreaBioreactorBioMix,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameBioreactorBioMix,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneBioreactorBioMix,
                SolidOrganicCarbon = SolidOrganicCarbonBioreactorBioMix,
                SorbentMass = SorbentMassBioreactorBioMix,
                Fe = FeBioreactorBioMix,
                Mn = MnBioreactorBioMix,
                Al = AlBioreactorBioMix,
                EnableFractionOfLimestone = true,
                EnableSolidOrganicCarbon = true,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds a single Water Layer row for Ponds. It follows the same enable pattern as the
        /// Bioreactor water row, reading the Ponds Water properties.
        /// </summary>
        private void CreatePondsItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // Among the module flags, this row sets only IsPond. The limestone surface area name
            // stays "0" with no choice list, as on the other water-layer rows that leave that area
            // disabled.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHPondsWater,
                TreatmentModule = "Ponds",
                IsPond = true,
                TreatmentLayer = "Water Layer",
                RetentionTime = RetentionTimePondsWater,
                Temperature = TemperaturePondsWater,
                EnableDecarbonationRate = true,
                DecarbonationRate = DecarbonationRatePondsWater,
                LimestoneSurfaceArea = LimestoneSurfaceAreaPondsWater,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestonePondsWater,
                SolidOrganicCarbon = SolidOrganicCarbonPondsWater,
                SorbentMass = SorbentMassPondsWater,
                Fe = FePondsWater,
                Mn = MnPondsWater,
                Al = AlPondsWater,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds a single Wetland Water Layer row, built on the Ponds pattern but from the Wetland
        /// Water properties and flagged with IsWetland.
        /// </summary>
        private void CreateWetlandItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // The decarbonation rate, sorbent mass, Fe, Mn and Al are enabled. The limestone
            // surface area, fraction of limestone and solid organic carbon are not.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHWetlandWater,
                TreatmentModule = "Wetland",
                IsWetland = true,
                TreatmentLayer = "Water Layer",
                RetentionTime = RetentionTimeWetlandWater,
                Temperature = TemperatureWetlandWater,
                EnableDecarbonationRate = true,
                DecarbonationRate = DecarbonationRateWetlandWater,
                LimestoneSurfaceArea = LimestoneSurfaceAreaWetlandWater,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneWetlandWater,
                SolidOrganicCarbon = SolidOrganicCarbonWetlandWater,
                SorbentMass = SorbentMassWetlandWater,
                Fe = FeWetlandWater,
                Mn = MnWetlandWater,
                Al = AlWetlandWater,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Limestone Layer row for the Mn Removal Bed. Unlike the water-layer modules, it
        /// leaves the decarbonation rate disabled. It enables the limestone surface area and the
        /// fraction of limestone, but not solid organic carbon, which the Bio Mix and Custom rows
        /// do enable.
        /// </summary>
        private void CreateMnRemovalBedItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // The limestone surface area offers the shared LimestoneSurfaceAreaItemsForAll list,
            // with its selected name read from LimestoneSurfaceAreaNameMnRemovalBedLimestone
            // instead of the fixed "0" used on water rows.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHMnRemovalBedLimestone,
                TreatmentModule = "Mn Removal Bed",
                IsMnRemovalBed = true,
                TreatmentLayer = "Limestone Layer",
                RetentionTime = RetentionTimeMnRemovalBedLimestone,
                Temperature = TemperatureMnRemovalBedLimestone,
                DecarbonationRate = DecarbonationRateMnRemovalBedLimestone,
                EnableLimestoneSurfaceArea = true,
                LimestoneSurfaceArea = LimestoneSurfaceAreaMnRemovalBedLimestone,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameMnRemovalBedLimestone,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneMnRemovalBedLimestone,
                SolidOrganicCarbon = SolidOrganicCarbonMnRemovalBedLimestone,
                SorbentMass = SorbentMassMnRemovalBedLimestone,
                Fe = FeMnRemovalBedLimestone,
                Mn = MnMnRemovalBedLimestone,
                Al = AlMnRemovalBedLimestone,
                EnableFractionOfLimestone = true,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Lime Products row whose layer is picked from a drop-down of two lime forms
        /// instead of being shown as fixed text.
        /// </summary>
        private void CreateLimeProductsItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // Value numbers the choices 1 and 2 in list order. The list is created fresh on each
            // call, so every built row owns its own instance.
            List<GeneralItem> TreatmentLayerItems = new List<GeneralItem> { new GeneralItem { Name = "Hydrated Lime [Ca(OH)2]", Value = 1 }, new GeneralItem { Name = "Lime Products (CaO)", Value = 2 } };
            // TreatmentLayer starts as the Name of the first drop-down entry, so the initial text
            // matches an item in TreatmentLayerItems. ShowTreatmentLayer false with
            // ShowTreatmentDropDownLayer true switches the row from label to drop-down.
            // EnableTreatmentpH is set here, as it is on Lime Slurry, Caustic Soda and Soda Ash.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHLimeProducts,
                EnableTreatmentpH = true,
                TreatmentModule = "Lime Products",
                IsLimeProduct = true,
                TreatmentLayer = "Hydrated Lime [Ca(OH)2]",
                ShowTreatmentLayer = false,
                ShowTreatmentDropDownLayer = true,
                TreatmentLayerItems = TreatmentLayerItems,
                RetentionTime = RetentionTimeLimeProducts,
                Temperature = TemperatureLimeProducts,
                DecarbonationRate = DecarbonationRateLimeProducts,
                LimestoneSurfaceArea = LimestoneSurfaceAreaLimeProducts,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneLimeProducts,
                SolidOrganicCarbon = SolidOrganicCarbonLimeProducts,
                SorbentMass = SorbentMassLimeProducts,
                Fe = FeLimeProducts,
                Mn = MnLimeProducts,
                Al = AlLimeProducts,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Lime Slurry row whose layer is entered through a numeric up-down control shown
        /// with a percent marker, instead of as text or a drop-down.
        /// </summary>
        private void CreateLimeSlurryItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // TreatmentLayer "36" and TreatmentLayerUpDownValue 36 hold the same starting value in
            // string and numeric form. Changing one default without the other would make them
            // disagree when the row first appears.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHLimeSlurry,
                EnableTreatmentpH = true,
                TreatmentModule = "Lime Slurry",
                IsLimeSlurry = true,
                TreatmentLayer = "36",
                TreatmentLayerUpDownValue = 36,
                ShowTreatmentLayer = false,
                ShowTreatmentUpDown = true,
                ShowPercent = true,
                RetentionTime = RetentionTimeLimeSlurry,
                Temperature = TemperatureLimeSlurry,
                DecarbonationRate = DecarbonationRateLimeSlurry,
                LimestoneSurfaceArea = LimestoneSurfaceAreaLimeSlurry,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneLimeSlurry,
                SolidOrganicCarbon = SolidOrganicCarbonLimeSlurry,
                SorbentMass = SorbentMassLimeSlurry,
                Fe = FeLimeSlurry,
                Mn = MnLimeSlurry,
                Al = AlLimeSlurry,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Caustic Soda row whose layer is a percent value chosen from a three-entry
        /// drop-down, with the treatment pH made editable.
        /// </summary>
        private void CreateCausticSodaItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // The entries are numbered 1, 2 and 3 in list order, and their names are the percent
            // strings the row displays.
            List<GeneralItem> TreatmentLayerItems = new List<GeneralItem> { new GeneralItem { Name = "20", Value = 1 }, new GeneralItem { Name = "25", Value = 2 }, new GeneralItem { Name = "50", Value = 3 } };
            // TreatmentLayer "20" matches the first drop-down entry. ShowTreatmentDropDownWidth is
            // given as the string "100", separate from the numeric DropDownWidth that Hydrogen
            // Peroxide and Decarbonation set.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHCausticSoda,
                EnableTreatmentpH = true,
                TreatmentModule = "Caustic Soda",
                IsCausticSoda = true,
                TreatmentLayer = "20",
                ShowTreatmentLayer = false,
                ShowPercent = true,
                ShowTreatmentDropDownWidth = "100",
                ShowTreatmentDropDownLayer = true,
                TreatmentLayerItems = TreatmentLayerItems,
                RetentionTime = RetentionTimeCausticSoda,
                Temperature = TemperatureCausticSoda,
                DecarbonationRate = DecarbonationRateCausticSoda,
                LimestoneSurfaceArea = LimestoneSurfaceAreaCausticSoda,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneCausticSoda,
                SolidOrganicCarbon = SolidOrganicCarbonCausticSoda,
                SorbentMass = SorbentMassCausticSoda,
                Fe = FeCausticSoda,
                Mn = MnCausticSoda,
                Al = AlCausticSoda,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Conveyance Ditch Water Layer row. It is the only water-layer row here that
        /// enables both the decarbonation rate and the limestone surface area.
        /// </summary>
        private void CreateConveyanceDitchItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // Besides the limestone surface area, which offers the shared choices and a selected
            // name from the view model, the fraction of limestone is enabled. Solid organic carbon
            // is not.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHConveyanceDitch,
                TreatmentModule = "Conveyance Ditch",
                TreatmentLayer = "Water Layer",
                IsConveyanceDitch = true,
                RetentionTime = RetentionTimeConveyanceDitch,
                Temperature = TemperatureConveyanceDitch,
                EnableDecarbonationRate = true,
                DecarbonationRate = DecarbonationRateConveyanceDitch,
                EnableLimestoneSurfaceArea = true,
                LimestoneSurfaceArea = LimestoneSurfaceAreaConveyanceDitch,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameConveyanceDitch,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneConveyanceDitch,
                SolidOrganicCarbon = SolidOrganicCarbonConveyanceDitch,
                SorbentMass = SorbentMassConveyanceDitch,
                Fe = FeConveyanceDitch,
                Mn = MnConveyanceDitch,
                Al = AlConveyanceDitch,
                EnableFractionOfLimestone = true,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Clarifier Water Layer row. It uses the common water pattern: decarbonation rate
        /// enabled, limestone surface area name "0", and sorbent mass, Fe, Mn and Al enabled.
        /// </summary>
        private void CreateClarifierItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // All values are read from the Clarifier Water properties. The module flag set on this
            // row is IsConveyanceDitch.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHClarifierWater,
                TreatmentModule = "Clarifier",
                TreatmentLayer = "Water Layer",
                IsConveyanceDitch = true,
                RetentionTime = RetentionTimeClarifierWater,
                Temperature = TemperatureClarifierWater,
                EnableDecarbonationRate = true,
                DecarbonationRate = DecarbonationRateClarifierWater,
                LimestoneSurfaceArea = LimestoneSurfaceAreaClarifierWater,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneClarifierWater,
                SolidOrganicCarbon = SolidOrganicCarbonClarifierWater,
                SorbentMass = SorbentMassClarifierWater,
                Fe = FeClarifierWater,
                Mn = MnClarifierWater,
                Al = AlClarifierWater,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Reaction Tank Water Layer row, with the same enabled inputs as the Clarifier
        /// row, read from the Reaction Tank Water properties.
        /// </summary>
        private void CreateReactionTankItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // As on the Clarifier row, the decarbonation rate is editable, while limestone inputs
            // and solid organic carbon are left disabled.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHReactionTankWater,
                TreatmentModule = "Reaction Tank",
                TreatmentLayer = "Water Layer",
                IsConveyanceDitch = true,
                RetentionTime = RetentionTimeReactionTankWater,
                Temperature = TemperatureReactionTankWater,
                EnableDecarbonationRate = true,
                DecarbonationRate = DecarbonationRateReactionTankWater,
                LimestoneSurfaceArea = LimestoneSurfaceAreaReactionTankWater,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneReactionTankWater,
                SolidOrganicCarbon = SolidOrganicCarbonReactionTankWater,
                SorbentMass = SorbentMassReactionTankWater,
                Fe = FeReactionTankWater,
                Mn = MnReactionTankWater,
                Al = AlReactionTankWater,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Soda Ash row whose layer is the fixed text "Na2CO3", with the treatment pH made
        /// editable.
        /// </summary>
        private void CreateSodaAshItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // There is no drop-down or up-down here, so the layer shows as plain text and no
            // ShowTreatment flags are changed.
            itemList.Add(new TreatmentMixItem { 
                TreatmentModuleDropDownNumber = stepNumber, 
                TreatmentpH = TreatmentpHSodaAsh,
                EnableTreatmentpH = true,
                TreatmentModule = "Soda Ash", 
                TreatmentLayer = "Na2CO3", 
                IsSodaAsh = true,
                RetentionTime = RetentionTimeSodaAsh, 
                Temperature = TemperatureSodaAsh,
                DecarbonationRate = DecarbonationRateSodaAsh, 
                LimestoneSurfaceArea = LimestoneSurfaceAreaSodaAsh,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneSodaAsh, 
                SolidOrganicCarbon = SolidOrganicCarbonSodaAsh,
                SorbentMass = SorbentMassSodaAsh, 
                Fe = FeSodaAsh, 
                Mn = MnSodaAsh, 
                Al = AlSodaAsh,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true
            });
        }

        /// <summary>
        /// Adds one Hydrogen Peroxide row whose layer is a percent value chosen from a two-entry
        /// drop-down. Unlike the other dosing modules with a drop-down, it leaves the treatment pH
        /// disabled.
        /// </summary>
        private void CreateHydrogenPeroxideItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // The entries are numbered 1 and 2 in list order, and the row starts on the first one,
            // "35".
            List<GeneralItem> TreatmentLayerItems = new List<GeneralItem> { new GeneralItem { Name = "35", Value = 1 }, new GeneralItem { Name = "50", Value = 2 } };
            // DropDownWidth 50 is set here, while ShowTreatmentDropDownWidth is "100", the same
            // string the Caustic Soda row uses.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber, 
                TreatmentpH = TreatmentpHHydrogenPeroxide, 
                TreatmentModule = "Hydrogen Peroxide", 
                IsHydrogenPeroxide = true,
                TreatmentLayer = "35",
                ShowTreatmentLayer = false,
                ShowPercent = true,
                ShowTreatmentDropDownWidth = "100",
                ShowTreatmentDropDownLayer = true,
                TreatmentLayerItems = TreatmentLayerItems,
                RetentionTime = RetentionTimeHydrogenPeroxide, 
                Temperature = TemperatureHydrogenPeroxide,
                DecarbonationRate = DecarbonationRateHydrogenPeroxide, 
                LimestoneSurfaceArea = LimestoneSurfaceAreaHydrogenPeroxide,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneHydrogenPeroxide, 
                SolidOrganicCarbon = SolidOrganicCarbonHydrogenPeroxide,
                SorbentMass = SorbentMassHydrogenPeroxide, 
                Fe = FeHydrogenPeroxide, 
                Mn = MnHydrogenPeroxide, 
                Al = AlHydrogenPeroxide,
                EnableSorbentMass = true,
                EnableFe = true,
                EnableMn = true,
                EnableAl = true,
                DropDownWidth = 50
            });
        }

        /// <summary>
        /// Adds one Decarbonation row whose layer is a choice of aeration method from a nine-entry
        /// drop-down, starting on the first entry.
        /// </summary>
        private void CreateDecarbonationItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // Values run 1 to 9 in list order, with "Custom" last as 9. Inserting an entry in the
            // middle renumbers every entry after it only if their Value literals are edited to
            // match.
            List<GeneralItem> TreatmentLayerItems = new List<GeneralItem> { new GeneralItem { Name = "Maelstrom", Value = 1 }, new GeneralItem { Name = "Fine Bubble Diffusion", Value = 2 }, new GeneralItem { Name = "Coarse Bubble Diffusion", Value = 3 },
                                                                new GeneralItem { Name = "Surface Aerator", Value = 4 }, new GeneralItem { Name = "Mechanical Aerator", Value = 5 }, new GeneralItem { Name = "Aeration Cascade/Level Lip Spreader", Value = 6 },
                                                                new GeneralItem { Name = "Conveyance Ditch/Rip-Rap Spillway", Value = 7 }, new GeneralItem { Name = "Outfall Pipe/Water Level Structure Discharge", Value = 8 }, new GeneralItem { Name = "Custom", Value = 9 } };
            // The decarbonation rate starts from the fixed literal 0.031 on every call instead of
            // from a view-model property. This row sets none of EnableSorbentMass, EnableFe,
            // EnableMn or EnableAl, unlike every other row built here. DropDownWidth 280 is far
            // wider than Hydrogen Peroxide's 50.
            itemList.Add(new TreatmentMixItem {
                TreatmentModuleDropDownNumber = stepNumber, 
                TreatmentpH = TreatmentpHDecarbonation, 
                TreatmentModule = "Decarbonation", 
                IsDecarbonation = true,
                TreatmentLayerItems = TreatmentLayerItems,
                TreatmentLayer = "Maelstrom",
                ShowTreatmentLayer = false,
                ShowTreatmentDropDownLayer = true,
                RetentionTime = RetentionTimeDecarbonation, 
                Temperature = TemperatureDecarbonation,
                EnableDecarbonationRate = true, 
                DecarbonationRate = (decimal)0.031,
                LimestoneSurfaceArea = LimestoneSurfaceAreaDecarbonation,
                LimestoneSurfaceAreaName = "0",
                FractionOfLimestone = FractionOfLimestoneDecarbonation, 
                SolidOrganicCarbon = SolidOrganicCarbonDecarbonation,
                SorbentMass = SorbentMassDecarbonation,
                Fe = FeDecarbonation, 
                Mn = MnDecarbonation, 
                Al = AlDecarbonation,
                DropDownWidth = 280
            });
        }

        /// <summary>
        /// Adds one Custom row with a "User Defined" layer and a custom up-down control. The
        /// limestone surface area drop-down and the custom limestone surface area entry are both
        /// hidden.
        /// </summary>
        private void CreateCustomItems(ObservableCollection<TreatmentMixItem> itemList, double stepNumber)
        {
            itemList.Clear();
            // This row sets every Enable flag used in this class except EnableTreatmentpH:
            // decarbonation rate, limestone surface area, fraction of limestone, solid organic
            // carbon, sorbent mass, Fe, Mn and Al. It is the most editable row built here.
            itemList.Add(new TreatmentMixItem { 
                TreatmentModuleDropDownNumber = stepNumber,
                TreatmentpH = TreatmentpHCustom,
                TreatmentModule = "Custom", 
                TreatmentLayer = "User Defined",
                IsConveyanceDitch = true,
                ShowCustomUpDown = true,
                ShowLSADropDown = false,
                ShowCustomLSA = false,
                RetentionTime = RetentionTimeCustom, 
                Temperature = TemperatureCustom,
                DecarbonationRate = DecarbonationRateCustom, 
                EnableLimestoneSurfaceArea = true, 
                LimestoneSurfaceArea = LimestoneSurfaceAreaCustom,
                LimestoneSurfaceAreaName = LimestoneSurfaceAreaNameCustom,
                LimestoneSurfaceAreaItems = LimestoneSurfaceAreaItemsForAll,
                FractionOfLimestone = FractionOfLimestoneCustom, 
                SolidOrganicCarbon = SolidOrganicCarbonCustom,
                SorbentMass = SorbentMassCustom, 
                Fe = FeCustom, 
                Mn = MnCustom, 
                Al = AlCustom,
                EnableDecarbonationRate = true, 
                EnableFractionOfLimestone = true, 
                EnableSolidOrganicCarbon = true, 
                EnableSorbentMass = true, 
                EnableFe = true, 
                EnableMn = true, 
                EnableAl = true
            });
        }

        /// <summary>
        /// Backing field for step 1's module name. ClearList sets it to "" when the step is reset.
        /// </summary>
        private string _treatmentModuleNameStep1;
        /// <summary>
        /// Steps 2 to 11 repeat this property shape exactly, differing only in the numeric suffix
        /// that ClearList and SetProperty rely on.
        /// </summary>
        public string TreatmentModuleNameStep1
        {
            get => _treatmentModuleNameStep1; 
            // The setter passes the value, its own name and CalcPropertiesStringArray to
            // ChangeAndNotify. A reflection assignment through SetProperty also takes this path,
            // because reflection invokes the setter.
            set => ChangeAndNotify(ref _treatmentModuleNameStep1, value, nameof(TreatmentModuleNameStep1), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Backing field for the module choices offered at step 1, held as GeneralItem name and
        /// value pairs.
        /// </summary>
        private List<GeneralItem> _treatmentModulesStep1;
        public List<GeneralItem> TreatmentModulesStep1
        {
            get => _treatmentModulesStep1;
            // Uses the same ChangeAndNotify call shape as the name property, so replacing the
            // list, rather than editing it in place, goes through the setter.
            set => ChangeAndNotify(ref _treatmentModulesStep1, value, nameof(TreatmentModulesStep1), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Replaces whatever module step 1 held. Step 1 is the only step whose collection,
        /// TreatmentMixItemList, has no numeric suffix.
        /// </summary>
        public void SetTreatmentModuleStep1(object treatmentModule)
        {
            // Running this first lowers StepNumber by the old module's row count before the new
            // module is built. For example, a Bioreactor step subtracts 2, and an empty step
            // subtracts nothing.
            ClearListReduceStep(TreatmentMixItemList);
            // The step is passed as the string "1", matching the suffix of
            // TreatmentModuleNameStep1.
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList, "1");
        }

        private string _treatmentModuleNameStep2;
        public string TreatmentModuleNameStep2
        {
            get => _treatmentModuleNameStep2;
            set => ChangeAndNotify(ref _treatmentModuleNameStep2, value, nameof(TreatmentModuleNameStep2), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep2;
        public List<GeneralItem> TreatmentModulesStep2
        {
            get => _treatmentModulesStep2;
            set => ChangeAndNotify(ref _treatmentModulesStep2, value, nameof(TreatmentModulesStep2), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the step 1 sequence against TreatmentMixItemList2 and the string "2".
        /// </summary>
        public void SetTreatmentModuleStep2(object treatmentModule)
        {
            // Clearing before building keeps StepNumber reduced only by the rows step 2 held
            // before this call.
            ClearListReduceStep(TreatmentMixItemList2);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList2, "2");
        }

        private string _treatmentModuleNameStep3;
        public string TreatmentModuleNameStep3
        {
            get => _treatmentModuleNameStep3;
            set => ChangeAndNotify(ref _treatmentModuleNameStep3, value, nameof(TreatmentModuleNameStep3), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep3;
        public List<GeneralItem> TreatmentModulesStep3
        {
            get => _treatmentModulesStep3;
            set => ChangeAndNotify(ref _treatmentModulesStep3, value, nameof(TreatmentModulesStep3), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same remove-then-build order for step 3, with TreatmentMixItemList3 and "3".
        /// </summary>
        public void SetTreatmentModuleStep3(object treatmentModule)
        {
            ClearListReduceStep(TreatmentMixItemList3);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList3, "3");
        }

        private string _treatmentModuleNameStep4;
        public string TreatmentModuleNameStep4
        {
            get => _treatmentModuleNameStep4;
            set => ChangeAndNotify(ref _treatmentModuleNameStep4, value, nameof(TreatmentModuleNameStep4), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep4;
        public List<GeneralItem> TreatmentModulesStep4
        {
            get => _treatmentModulesStep4;
            set => ChangeAndNotify(ref _treatmentModulesStep4, value, nameof(TreatmentModulesStep4), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same pattern for step 4. The string "4" matches TreatmentModuleNameStep4.
        /// </summary>
        public void SetTreatmentModuleStep4(object treatmentModule)
        {
            ClearListReduceStep(TreatmentMixItemList4);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList4, "4");
        }

        private string _treatmentModuleNameStep5;
        public string TreatmentModuleNameStep5
        {
            get => _treatmentModuleNameStep5;
            set => ChangeAndNotify(ref _treatmentModuleNameStep5, value, nameof(TreatmentModuleNameStep5), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep5;
        public List<GeneralItem> TreatmentModulesStep5
        {
            get => _treatmentModulesStep5;
            set => ChangeAndNotify(ref _treatmentModulesStep5, value, nameof(TreatmentModulesStep5), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same pattern for step 5, using TreatmentMixItemList5 and "5".
        /// </summary>
        public void SetTreatmentModuleStep5(object treatmentModule)
        {
            ClearListReduceStep(TreatmentMixItemList5);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList5, "5");
        }

        private string _treatmentModuleNameStep6;
        public string TreatmentModuleNameStep6
        {
            get => _treatmentModuleNameStep6;
            set => ChangeAndNotify(ref _treatmentModuleNameStep6, value, nameof(TreatmentModuleNameStep6), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep6;
        public List<GeneralItem> TreatmentModulesStep6
        {
            get => _treatmentModulesStep6;
            set => ChangeAndNotify(ref _treatmentModulesStep6, value, nameof(TreatmentModulesStep6), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same pattern for step 6, using TreatmentMixItemList6 and "6".
        /// </summary>
        public void SetTreatmentModuleStep6(object treatmentModule)
        {
            ClearListReduceStep(TreatmentMixItemList6);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList6, "6");
        }

        private string _treatmentModuleNameStep7;
        public string TreatmentModuleNameStep7
        {
            get => _treatmentModuleNameStep7;
            set => ChangeAndNotify(ref _treatmentModuleNameStep7, value, nameof(TreatmentModuleNameStep7), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep7;
        public List<GeneralItem> TreatmentModulesStep7
        {
            get => _treatmentModulesStep7;
            set => ChangeAndNotify(ref _treatmentModulesStep7, value, nameof(TreatmentModulesStep7), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same pattern for step 7, using TreatmentMixItemList7 and "7".
        /// </summary>
        public void SetTreatmentModuleStep7(object treatmentModule)
        {
            ClearListReduceStep(TreatmentMixItemList7);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList7, "7");
        }

        private string _treatmentModuleNameStep8;
        public string TreatmentModuleNameStep8
        {
            get => _treatmentModuleNameStep8;
            set => ChangeAndNotify(ref _treatmentModuleNameStep8, value, nameof(TreatmentModuleNameStep8), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep8;
        public List<GeneralItem> TreatmentModulesStep8
        {
            get => _treatmentModulesStep8;
            set => ChangeAndNotify(ref _treatmentModulesStep8, value, nameof(TreatmentModulesStep8), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same pattern for step 8, using TreatmentMixItemList8 and "8".
        /// </summary>
        public void SetTreatmentModuleStep8(object treatmentModule)
        {
            ClearListReduceStep(TreatmentMixItemList8);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList8, "8");
        }

        private string _treatmentModuleNameStep9;
        public string TreatmentModuleNameStep9
        {
            get => _treatmentModuleNameStep9;
            set => ChangeAndNotify(ref _treatmentModuleNameStep9, value, nameof(TreatmentModuleNameStep9), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep9;
        public List<GeneralItem> TreatmentModulesStep9
        {
            get => _treatmentModulesStep9;
            set => ChangeAndNotify(ref _treatmentModulesStep9, value, nameof(TreatmentModulesStep9), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same pattern for step 9, using TreatmentMixItemList9 and "9".
        /// </summary>
        public void SetTreatmentModuleStep9(object treatmentModule)
        {
            ClearListReduceStep(TreatmentMixItemList9);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList9, "9");
        }

        private string _treatmentModuleNameStep10;
        public string TreatmentModuleNameStep10
        {
            get => _treatmentModuleNameStep10;
            set => ChangeAndNotify(ref _treatmentModuleNameStep10, value, nameof(TreatmentModuleNameStep10), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep10;
        public List<GeneralItem> TreatmentModulesStep10
        {
            get => _treatmentModulesStep10;
            set => ChangeAndNotify(ref _treatmentModulesStep10, value, nameof(TreatmentModulesStep10), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same pattern for step 10. The two-digit string "10" still maps to
        /// TreatmentModuleNameStep10 by plain concatenation.
        /// </summary>
        public void SetTreatmentModuleStep10(object treatmentModule)
        {
            ClearListReduceStep(TreatmentMixItemList10);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList10, "10");
        }

        private string _treatmentModuleNameStep11;
        public string TreatmentModuleNameStep11
        {
            get => _treatmentModuleNameStep11;
            set => ChangeAndNotify(ref _treatmentModuleNameStep11, value, nameof(TreatmentModuleNameStep11), CalcPropertiesStringArray);
        }

        private List<GeneralItem> _treatmentModulesStep11;
        public List<GeneralItem> TreatmentModulesStep11
        {
            get => _treatmentModulesStep11;
            set => ChangeAndNotify(ref _treatmentModulesStep11, value, nameof(TreatmentModulesStep11), CalcPropertiesStringArray);
        }

        /// <summary>
        /// Follows the same pattern for step 11, the highest step with name, module-list and setter
        /// members here.
        /// </summary>
        public void SetTreatmentModuleStep11(object treatmentModule)
        {
            // An empty TreatmentMixItemList11 leaves StepNumber unchanged, as the guard in
            // ClearListReduceStep skips it.
            ClearListReduceStep(TreatmentMixItemList11);
            BuildTreatmentStep(treatmentModule, TreatmentMixItemList11, "11");
        }

        /// <summary>
        /// Assigns a public instance property of this view model by its name through reflection, so
        /// the property's own setter runs.
        /// </summary>
        public void SetProperty(string propertyName, object value) 
        { 
            // GetProperty returns null for a name with no matching public property, so this line
            // then throws NullReferenceException. A value whose type does not fit the property
            // makes SetValue throw ArgumentException.
            GetType().GetProperty(propertyName).SetValue(this, value); 
        }

        /// <summary>
        /// Resets a step by emptying its rows and blanking its module name. Unlike
        /// ClearListReduceStep, it leaves StepNumber unchanged.
        /// </summary>
        private void ClearList(ObservableCollection<TreatmentMixItem> itemList, string currentStep)
        {
            itemList.Clear();
            // The name is built by concatenation, so currentStep "3" targets
            // TreatmentModuleNameStep3. Only "1" to "11" match a property in this class, and any
            // other string makes SetProperty throw.
            SetProperty("TreatmentModuleNameStep" + currentStep, "");
        }

        /// <summary>
        /// Keeps StepNumber in line with the rows a step drops: it subtracts the collection's row
        /// count, then clears. For example, a Bioreactor step with 2 rows and StepNumber 6 leaves
        /// StepNumber 4.
        /// </summary>
        private void ClearListReduceStep(ObservableCollection<TreatmentMixItem> itemList)
        {
            // The count must be read before Clear, because it is 0 afterwards.
            int subtractStep = itemList.Count;
            // The guard skips both the subtraction and the clear when the collection is already
            // empty, so a step that never held a module does not lower StepNumber.
            if (subtractStep > 0)
            {
                // There is no lower bound here. StepNumber goes negative if it is smaller than the
                // count.
                StepNumber = StepNumber - subtractStep;
                itemList.Clear();
            }
        }
    }
}
