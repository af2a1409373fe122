using System;
using System.Collections.Generic;
using AMDTreat.Models;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// The numbers equal the module codes that CreateTreatmentModules gives the drop-down items.
        /// </summary>
        public enum TreatmentModule
        {
            NoTreatmentModule,
            VerticalFlowPond,
            LimestoneBed,
            ALD,
            Bioreactor,
            Ponds,
            Wetland,
            MnRemovalBed,
            LimeProducts,
            LimeSlurry,
            CausticSoda,
            SodaAsh,
            HydrogenPeroxide,
            ConveyanceDitch,
            Clarifier,
            ReactionTank,
            Decarbonation,
            Custom
        }

        /// <summary>
        /// Rows a module adds beyond its first: a VFP has three layers, a limestone bed and a
        /// bioreactor two, every other module one. With StepNumber holding the rows of the other
        /// steps, StepNumber + StepSkip &lt; MaximumSteps lets the train reach MaximumSteps rows.
        /// </summary>
        public enum StepSkip
        {
            VFP = 2,
            LSBed = 1,
            ALD = 0,
            Bioreactor = 1,
            Ponds = 0,
            Wetland = 0,
            MnRemoval = 0,
            LimeProducts = 0,
            LimeSlurry = 0,
            NaOH = 0,
            SodaAsh = 0,
            HydrogenPeroxide = 0,
            ConveyanceDitch = 0,
            Clarifier = 0,
            ReactionTank = 0,
            Decarbonation = 0,
            Custom = 0
        }

        /// <summary>
        /// A train runs at most eleven rows, one geochemistry step each, as the treatment-train
        /// program has eleven steps; a VFP fills three of them.
        /// </summary>
        public enum TreatmentPathologyCharacteristics
        {
            MaximumSteps = 11
        }

        /// <summary>
        /// One list shared by every limestone layer. 100 cm2/mol is the calcite unit surface area
        /// the default data of the titration programs give each step; "Custom Value" opens the
        /// custom entry.
        /// </summary>
        public List<GeneralItem> LimestoneSurfaceAreaItemsForAll { get; } = new List<GeneralItem>
        {
            new GeneralItem { Name = @"100", Value = 100 },
            new GeneralItem { Name = @"Custom Value", Value = 100 }
        };

        public bool IsError { get => _isError; set => ChangeAndNotify(ref _isError, value); }
        public bool IsMajorError { get => _isMajorError; set => ChangeAndNotify(ref _isMajorError, value); }
        public string ErrorMessage { get => _errorMessage; set => ChangeAndNotify(ref _errorMessage, value); }
        public string ErrorMessageShort { get => _errorMessageShort; set => ChangeAndNotify(ref _errorMessageShort, value); }
        public bool IsOpenFlyoutError { get => _isOpenFlyoutError; set => ChangeAndNotify(ref _isOpenFlyoutError, value); }

        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
            IsOpenFlyoutError = false;
        }

        private void ShowMajorError(string message)
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = message;
        }

        /// <summary>
        /// Sets the reagent of a Lime Products, Lime Slurry, Caustic Soda or Soda Ash step, with the
        /// constants of the titration programs. Lime Slurry is hydrated lime; for Caustic Soda the
        /// layer is the NaOH weight percent. Any other module keeps the values set before.
        /// </summary>
        private void GetCausticNameAndConversionFactor(string treatmentModule, string treatmentLayer)
        {
            if ((treatmentModule == "Lime Products" && treatmentLayer == "Hydrated Lime [Ca(OH)2]") || treatmentModule == "Lime Slurry")
            {
                CausticName = "Portlandite";
                CausticFormula = "Ca(OH)2";
                GFW = 74.094;
                Equivalents = 2.0;
                ConversionFactor = 0.617722;
                EfficiencyFactor = 0.80;
                PurityFactor = 0.96;
                CaCO3AcidityFactor = 100088;
            }
            if (treatmentModule == "Lime Products" && treatmentLayer == "Lime Products (CaO)")
            {
                CausticName = "Lime";
                CausticFormula = "CaO";
                GFW = 56.079;
                Equivalents = 2.0;
                ConversionFactor = 0.467531;
                EfficiencyFactor = 0.80;
                PurityFactor = 0.93;
                CaCO3AcidityFactor = 100088;
            }
            if (treatmentModule == "Soda Ash")
            {
                CausticName = "Na2CO3";
                CausticFormula = "Na2CO3";
                GFW = 105.988;
                Equivalents = 2.0;
                ConversionFactor = 0.883622;
                EfficiencyFactor = 0.60;
                PurityFactor = 0.99;
                CaCO3AcidityFactor = 100088;
            }
            if (treatmentModule == "Caustic Soda")
            {
                CausticName = "NaOH";
                CausticFormula = "NaOH";
                GFW = 39.997;
                Equivalents = 1.0;
                double wtpct = Convert.ToDouble(treatmentLayer);
                ConversionFactor = 1.0 / ((0.010609 * wtpct + 1.003411) * (wtpct / 100.0 / (GFW / 1000)));
                EfficiencyFactor = 1.00;
                PurityFactor = 0.99;
                CaCO3AcidityFactor = 50044;
            }
        }
    }
}
