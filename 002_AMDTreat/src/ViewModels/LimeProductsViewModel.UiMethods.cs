/*
 * Supplies the Lime Products view model's UI side: lazily created commands that show info dialogs
 * or open the print preview and print windows, setters that copy one silo-size or soil-bearing
 * preset into the "estimated" properties, and the error and flyout flags bound by the view. It
 * also tracks other modules' SharedData as an observer, and builds the retention group names that
 * change whenever CurrentGuid changes. It saves to and loads from an XML module file: every public
 * property plus the RecapMaterials rows go to the file, and loading rebuilds RecapMaterials before
 * recomputing the recapitalization totals. Most setters go through ChangeAndNotify, so a change
 * reaches the bound view without extra calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;

using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Properties;
using AMDTreat.Utilities;
using AMDTreat.Views;


using ExcelDataReader;


using Microsoft.Win32;

using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace AMDTreat.ViewModels {
    public partial class LimeProductsViewModel : PropertyChangedBase, IObserver<SharedData>
    {

        #region Print Dialog Property Related Methods
        // -------------------------------------------------
        // Print Dialog Property Related Methods Section
        // -------------------------------------------------

        public ICommand ShowMessageDialogCommandSizingSummary {
            // The command is built on the first read and kept in its field, so every binding gets
            // the same instance; CanExecute always returns true, so the dialog is never disabled.
            get {
                if (_showMessageDialogCommandSizingSummary == null) {
                    _showMessageDialogCommandSizingSummary = new SimpleCommand {

                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x => {
                            string textToDisplay;
                            // The dialog body comes from the project's resource strings, so the
                            // text can be edited there without touching this command.
                            textToDisplay = Resources.infoSizingSummaryDL;
                            // Passing this as the context lets the MahApps dialog coordinator find
                            // the view bound to this view model; the lambda awaits the dialog, so
                            // the command returns before the user closes it.
                            await _dialogCoordinator.ShowMessageAsync (this, "Sizing Summary", textToDisplay);
                        }
                    };
                }
                return _showMessageDialogCommandSizingSummary;
            }
        }

        /// <summary>
        /// Same lazy, cached pattern as the sizing summary command, but it shows the capital cost
        /// text from resources.
        /// </summary>
        public ICommand ShowMessageDialogCommandCapitalCost {
            get {
                if (_showMessageDialogCommandCapitalCost == null) {
                    _showMessageDialogCommandCapitalCost = new SimpleCommand {

                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x => {
                            string textToDisplay;
                            textToDisplay = Resources.infoCapitalCostDL;
                            await _dialogCoordinator.ShowMessageAsync (this, "Captial Cost", textToDisplay);
                        }
                    };
                }
                return _showMessageDialogCommandCapitalCost;
            }
        }

        /// <summary>
        /// Same lazy, cached pattern; shows the annual cost resource text under an "Annual Cost"
        /// title.
        /// </summary>
        public ICommand ShowMessageDialogCommandAnnualCost {
            get {
                if (_showMessageDialogCommandAnnualCost == null) {
                    _showMessageDialogCommandAnnualCost = new SimpleCommand {

                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x => {
                            string textToDisplay;
                            textToDisplay = Resources.infoAnnualCostDL;
                            await _dialogCoordinator.ShowMessageAsync (this, "Annual Cost", textToDisplay);
                        }
                    };
                }
                return _showMessageDialogCommandAnnualCost;
            }
        }

        /// <summary>
        /// Same lazy, cached pattern; shows the recapitalization cost resource text.
        /// </summary>
        public ICommand ShowMessageDialogCommandRecapitalizationCost {
            get {
                if (_showMessageDialogCommandRecapitalizationCost == null) {
                    _showMessageDialogCommandRecapitalizationCost = new SimpleCommand {

                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x => {
                            string textToDisplay;
                            textToDisplay = Resources.infoRecapitalizationCostDL;
                            await _dialogCoordinator.ShowMessageAsync (this, "Recapitalization Cost", textToDisplay);
                        }
                    };
                }
                return _showMessageDialogCommandRecapitalizationCost;
            }
        }

        // preview the print
        public ICommand ShowMessageDialogCommandPrintPreview {
            get {
                if (_showMessageDialogCommandPrintPreview == null) {
                    _showMessageDialogCommandPrintPreview = new SimpleCommand {

                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = x => {
                            // The flag is cleared before the preview window is built, so the
                            // preview is not treated as the in-module view while it renders this
                            // view model.
                            IsInModulePreview = false;
                            // The stamp has two lines: "Printed on", a newline, then the local
                            // date formatted as month/day/four-digit year.
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                            // The preview window takes this view model and is shown without
                            // blocking, and a new window is created on each run.
                            printWindowPreview = new PrintDialogLimeProductsPreview(this);
                            printWindowPreview.Show();

                            // Closes the module flyout that holds the print menu once the action
                            // has started.
                            IsOpenFlyoutModule = false;
                        }
                    };
                }
                return _showMessageDialogCommandPrintPreview;
            }
        }

        // print the page
        public ICommand ShowMessageDialogCommandPrint {
            get {
                if (_showMessageDialogCommandPrint == null) {
                    _showMessageDialogCommandPrint = new SimpleCommand {

                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = x => {
                            // The date stamp is refreshed before the print window is built, so the
                            // printout carries the current day.
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                            // The print window gets this view model and two null arguments; no
                            // Show call is made here, so anything visible happens inside its
                            // constructor.
                            printWindow = new PrintDialogLimeProducts(this, null, null);

                            IsOpenFlyoutModule = false;
                        }
                    };
                }
                return _showMessageDialogCommandPrint;
            }
        }
        /// <summary>
        /// Plain auto-property with no change notification; it is assigned just before a print
        /// window is created, so those windows read the fresh value.
        /// </summary>
        public string GetCurrentDate { get; set; }



        #endregion
        // -------------------------------------------------
        // Print Dialog Property Related Methods Section End
        // -------------------------------------------------

        public void ShowHelp()
        {
            // The path to the help page is resolved by PathHelper and handed to Process.Start,
            // which opens it outside the application.
            Process.Start (PathHelper.GetHelpPath ("TestHtmlPage.html"));
            // The module flyout is closed after the help page has been launched.
            IsOpenFlyoutModule = false;
        }

        #region UI Related Methods
        // ------------------------------
        // UI Related Methods Section
        // ------------------------------

        public void SetSiloSystemCostEstimated(object siloSystemName)
        {
            // The argument is cast to string, so a non-string throws InvalidCastException; a null
            // or an unlisted name falls to default and changes nothing.
            switch ((string)siloSystemName)
            {
                case "30 Ton":
                    // The four motor power values are fixed per silo size rather than read from a
                    // table: 30 and 60 ton share 1.5/1/3 with a mixer of 0.5 or 0.75, and 90 and
                    // 120 ton share 3/1.5/1/5.
                    BinActivatorPowerRequirement = 1.5;
                    ScrewFeederPowerRequirement = 1;
                    SlurryMixerPowerRequirement = 0.5;
                    SlurryPumpPowerRequirement = 3;

                    SiloSystemNameEstimated = SiloSystem30TonName;
                    SiloSystemWeightEstimated = SiloSystem30TonWeight;
                    SiloSystemQuantityEstimated = SiloSystem30TonQuantity;
                    SiloSystemFoundationAreaEstimated = SiloSystem30TonFoundationArea;
                    SiloSystemDiameterEstimated = SiloSystem30TonDiameter;
                    SiloSystemConcreteThicknessEstimated = SiloSystem30TonConcreteThickness;
                    SiloSystemConcreteVolumeEstimated = SiloSystem30TonConcreteVolume;

                    // The unit cost depends on the lime option chosen. For example, "60 Ton" with
                    // OptionHydratedLime takes SiloSystem60TonHydratedLimeUnitCost. Any other
                    // option value leaves the previous unit cost in place.
                    switch (LimeOptionsProperty)
                    {
                        case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                            SiloSystemUnitCostEstimated = SiloSystem30TonHydratedLimeUnitCost;
                            break;
                        case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                            SiloSystemUnitCostEstimated = SiloSystem30TonLimeProductsUnitCost;
                            break;
                    }

                    break;

                case "60 Ton":
                    BinActivatorPowerRequirement = 1.5;
                    ScrewFeederPowerRequirement = 1;
                    SlurryMixerPowerRequirement = 0.75;
                    SlurryPumpPowerRequirement = 3;

                    SiloSystemNameEstimated = SiloSystem60TonName;
                    SiloSystemWeightEstimated = SiloSystem60TonWeight;
                    SiloSystemQuantityEstimated = SiloSystem60TonQuantity;
                    SiloSystemFoundationAreaEstimated = SiloSystem60TonFoundationArea;
                    SiloSystemDiameterEstimated = SiloSystem60TonDiameter;
                    SiloSystemConcreteThicknessEstimated = SiloSystem60TonConcreteThickness;
                    SiloSystemConcreteVolumeEstimated = SiloSystem60TonConcreteVolume;

                    switch (LimeOptionsProperty)
                    {
                        case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                            SiloSystemUnitCostEstimated = SiloSystem60TonHydratedLimeUnitCost;
                            break;
                        case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                            SiloSystemUnitCostEstimated = SiloSystem60TonLimeProductsUnitCost;
                            break;
                    }

                    break;

                case "90 Ton":
                    BinActivatorPowerRequirement = 3;
                    ScrewFeederPowerRequirement = 1.5;
                    SlurryMixerPowerRequirement = 1;
                    SlurryPumpPowerRequirement = 5;

                    SiloSystemNameEstimated = SiloSystem90TonName;
                    SiloSystemWeightEstimated = SiloSystem90TonWeight;
                    SiloSystemQuantityEstimated = SiloSystem90TonQuantity;
                    SiloSystemFoundationAreaEstimated = SiloSystem90TonFoundationArea;
                    SiloSystemDiameterEstimated = SiloSystem90TonDiameter;
                    SiloSystemConcreteThicknessEstimated = SiloSystem90TonConcreteThickness;
                    SiloSystemConcreteVolumeEstimated = SiloSystem90TonConcreteVolume;

                    switch (LimeOptionsProperty)
                    {
                        case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                            SiloSystemUnitCostEstimated = SiloSystem90TonHydratedLimeUnitCost;
                            break;
                        case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                            SiloSystemUnitCostEstimated = SiloSystem90TonLimeProductsUnitCost;
                            break;
                    }

                    break;

                case "120 Ton":
                    BinActivatorPowerRequirement = 3;
                    ScrewFeederPowerRequirement = 1.5;
                    SlurryMixerPowerRequirement = 1;
                    SlurryPumpPowerRequirement = 5;

                    SiloSystemNameEstimated = SiloSystem120TonName;
                    SiloSystemWeightEstimated = SiloSystem120TonWeight;
                    SiloSystemQuantityEstimated = SiloSystem120TonQuantity;
                    SiloSystemFoundationAreaEstimated = SiloSystem120TonFoundationArea;
                    SiloSystemDiameterEstimated = SiloSystem120TonDiameter;
                    SiloSystemConcreteThicknessEstimated = SiloSystem120TonConcreteThickness;
                    SiloSystemConcreteVolumeEstimated = SiloSystem120TonConcreteVolume;

                    switch (LimeOptionsProperty)
                    {
                        case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                            SiloSystemUnitCostEstimated = SiloSystem120TonHydratedLimeUnitCost;
                            break;
                        case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                            SiloSystemUnitCostEstimated = SiloSystem120TonLimeProductsUnitCost;
                            break;
                    }
                    
                    break;

                // An unrecognized size name leaves every estimated property as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// Produces the same values as SetSiloSystemCostEstimated, but reads the size name from a
        /// SiloSystem object, so a non-SiloSystem argument throws on the cast and a null throws on
        /// .Name.
        /// </summary>
        public void SetSiloSystemEstimated(object siloSystem)
        {
            // Cases must match SiloSystem names exactly, including the space and capital T, as in
            // "90 Ton".
            switch (((SiloSystem)siloSystem).Name)
            {
                case "30 Ton":
                    // These per-size power values duplicate those in SetSiloSystemCostEstimated;
                    // both tables must be edited together or the two entry points will disagree.
                    BinActivatorPowerRequirement = 1.5;
                    ScrewFeederPowerRequirement = 1;
                    SlurryMixerPowerRequirement = 0.5;
                    SlurryPumpPowerRequirement = 3;

                    SiloSystemNameEstimated = SiloSystem30TonName;
                    SiloSystemWeightEstimated = SiloSystem30TonWeight;
                    SiloSystemQuantityEstimated = SiloSystem30TonQuantity;
                    SiloSystemFoundationAreaEstimated = SiloSystem30TonFoundationArea;
                    SiloSystemDiameterEstimated = SiloSystem30TonDiameter;
                    SiloSystemConcreteThicknessEstimated = SiloSystem30TonConcreteThickness;
                    SiloSystemConcreteVolumeEstimated = SiloSystem30TonConcreteVolume;

                    // As in the string-based setter, only the two known lime options choose a unit
                    // cost; any other value keeps the previous one.
                    switch (LimeOptionsProperty)
                    {
                        case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                            SiloSystemUnitCostEstimated = SiloSystem30TonHydratedLimeUnitCost;
                            break;
                        case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                            SiloSystemUnitCostEstimated = SiloSystem30TonLimeProductsUnitCost;
                            break;
                    }

                    break;

                case "60 Ton":
                    BinActivatorPowerRequirement = 1.5;
                    ScrewFeederPowerRequirement = 1;
                    SlurryMixerPowerRequirement = 0.75;
                    SlurryPumpPowerRequirement = 3;

                    SiloSystemNameEstimated = SiloSystem60TonName;
                    SiloSystemWeightEstimated = SiloSystem60TonWeight;
                    SiloSystemQuantityEstimated = SiloSystem60TonQuantity;
                    SiloSystemFoundationAreaEstimated = SiloSystem60TonFoundationArea;
                    SiloSystemDiameterEstimated = SiloSystem60TonDiameter;
                    SiloSystemConcreteThicknessEstimated = SiloSystem60TonConcreteThickness;
                    SiloSystemConcreteVolumeEstimated = SiloSystem60TonConcreteVolume;

                    switch (LimeOptionsProperty)
                    {
                        case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                            SiloSystemUnitCostEstimated = SiloSystem60TonHydratedLimeUnitCost;
                            break;
                        case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                            SiloSystemUnitCostEstimated = SiloSystem60TonLimeProductsUnitCost;
                            break;
                    }

                    break;

                case "90 Ton":
                    BinActivatorPowerRequirement = 3;
                    ScrewFeederPowerRequirement = 1.5;
                    SlurryMixerPowerRequirement = 1;
                    SlurryPumpPowerRequirement = 5;

                    SiloSystemNameEstimated = SiloSystem90TonName;
                    SiloSystemWeightEstimated = SiloSystem90TonWeight;
                    SiloSystemQuantityEstimated = SiloSystem90TonQuantity;
                    SiloSystemFoundationAreaEstimated = SiloSystem90TonFoundationArea;
                    SiloSystemDiameterEstimated = SiloSystem90TonDiameter;
                    SiloSystemConcreteThicknessEstimated = SiloSystem90TonConcreteThickness;
                    SiloSystemConcreteVolumeEstimated = SiloSystem90TonConcreteVolume;

                    switch (LimeOptionsProperty)
                    {
                        case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                            SiloSystemUnitCostEstimated = SiloSystem90TonHydratedLimeUnitCost;
                            break;
                        case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                            SiloSystemUnitCostEstimated = SiloSystem90TonLimeProductsUnitCost;
                            break;
                    }

                    break;

                case "120 Ton":
                    BinActivatorPowerRequirement = 3;
                    ScrewFeederPowerRequirement = 1.5;
                    SlurryMixerPowerRequirement = 1;
                    SlurryPumpPowerRequirement = 5;

                    SiloSystemNameEstimated = SiloSystem120TonName;
                    SiloSystemWeightEstimated = SiloSystem120TonWeight;
                    SiloSystemQuantityEstimated = SiloSystem120TonQuantity;
                    SiloSystemFoundationAreaEstimated = SiloSystem120TonFoundationArea;
                    SiloSystemDiameterEstimated = SiloSystem120TonDiameter;
                    SiloSystemConcreteThicknessEstimated = SiloSystem120TonConcreteThickness;
                    SiloSystemConcreteVolumeEstimated = SiloSystem120TonConcreteVolume;

                    switch (LimeOptionsProperty)
                    {
                        case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                            SiloSystemUnitCostEstimated = SiloSystem120TonHydratedLimeUnitCost;
                            break;
                        case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                            SiloSystemUnitCostEstimated = SiloSystem120TonLimeProductsUnitCost;
                            break;
                    }

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Copies one of three load-bearing presets into the active FoundationSiteSoilLoadBearing
        /// properties, based on the soil name of the selected FoundationSiteSoil.
        /// </summary>
        public void SetFoundationSiteSoil(object foundationSiteSoil)
        {
            switch (((FoundationSiteSoil)foundationSiteSoil).Name)
            {
                // The soil grades map to presets as follows: Poor goes to 1500, Average to 3000
                // and Excellent to 4500. Each case copies the preset's name, quantity, multiplier
                // and rating.
                case "Poor":
                    FoundationSiteSoilLoadBearingName = FoundationSiteSoilLoadBearing1500Name;
                    FoundationSiteSoilLoadBearingQuantity = FoundationSiteSoilLoadBearing1500Quantity;
                    FoundationSiteSoilLoadBearingMultiplier = FoundationSiteSoilLoadBearing1500Multiplier;
                    FoundationSiteSoilLoadBearingRating = FoundationSiteSoilLoadBearing1500Rating;
                    break;

                case "Average":
                    FoundationSiteSoilLoadBearingName = FoundationSiteSoilLoadBearing3000Name;
                    FoundationSiteSoilLoadBearingQuantity = FoundationSiteSoilLoadBearing3000Quantity;
                    FoundationSiteSoilLoadBearingMultiplier = FoundationSiteSoilLoadBearing3000Multiplier;
                    FoundationSiteSoilLoadBearingRating = FoundationSiteSoilLoadBearing3000Rating;
                    break;

                case "Excellent":
                    FoundationSiteSoilLoadBearingName = FoundationSiteSoilLoadBearing4500Name;
                    FoundationSiteSoilLoadBearingQuantity = FoundationSiteSoilLoadBearing4500Quantity;
                    FoundationSiteSoilLoadBearingMultiplier = FoundationSiteSoilLoadBearing4500Multiplier;
                    FoundationSiteSoilLoadBearingRating = FoundationSiteSoilLoadBearing4500Rating;
                    break;
            }
            // Runs after the switch on every call. It turns the rating into "rating name"; for
            // example, after the Average case the rating becomes the 3000 preset's rating, a
            // space, and the 3000 preset's name. The matched cases reset the rating first, so the
            // name is appended once.
            FoundationSiteSoilLoadBearingRating = FoundationSiteSoilLoadBearingRating + " " + FoundationSiteSoilLoadBearingName.ToString();
        }
        #endregion
        // ------------------------------
        // UI Related Methods Section End
        // ------------------------------

        #region Error State Properties
        // ----------------------------
        // Error State Properties
        // ----------------------------

        public bool IsError {
            // Each error property is raised through ChangeAndNotify, so the bound error indicators
            // update as soon as one of the Show methods below sets them.
            get {
                return _isError;
            }
            set {
                ChangeAndNotify(ref _isError, value);
            }
        }

        /// <summary>
        /// Separates a major error from an ordinary one; ShowMajorError sets it together with
        /// IsError, and ShowError clears it.
        /// </summary>
        public bool IsMajorError {
            get {
                return _isMajorError;
            }
            set {
                ChangeAndNotify(ref _isMajorError, value);
            }
        }

        public string ErrorMessage {
            get {
                return _errorMessage;
            }
            set {
                ChangeAndNotify(ref _errorMessage, value);
            }
        }

        public string ErrorMessageShort {
            get {
                return _errorMessageShort;
            }
            set {
                ChangeAndNotify(ref _errorMessageShort, value);
            }
        }

        #endregion
        // -----------------------------
        // Error State Properties End
        // -----------------------------

        #region Error State Methods
        // ----------------------------
        // Error State Methods
        // ----------------------------

        private void ShowNoError()
        {
            // Resets all four error properties; the flyout is not closed here, so
            // IsOpenFlyoutError keeps its current value.
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Opens the error flyout as an ordinary error. It blanks both messages, so a caller that
        /// wants text shown must set ErrorMessage and ErrorMessageShort after this call, not
        /// before.
        /// </summary>
        private void ShowError()
        {
            IsError = true;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Same as ShowError except that IsMajorError is set, and the messages are blanked in the
        /// same way.
        /// </summary>
        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// As an async void method, it returns to the caller at the first await, and the caller
        /// cannot await it or catch its exceptions. The dialog uses ModuleType as its title and the
        /// given text as its body.
        /// </summary>
        public async void ErrorMessageAsync(String message)
        {
            // The dialog's result is stored but never read, so the user's choice has no effect.
            var controller = await _dialogCoordinator.ShowMessageAsync (this, ModuleType, message);
            return;
        }
        #endregion
        // ------------------------------
        // Error State Methods Section End
        // ------------------------------

        #region Flyout Control Properties
        // -------------------------------------------
        // Flyout Control Properties Section
        // -------------------------------------------

        public bool IsOpenFlyoutError {
            // Bound to the error flyout; ShowError and ShowMajorError open it, and no method here
            // closes it.
            get {
                return _isOpenFlyoutError;
            }
            set {
                ChangeAndNotify(ref _isOpenFlyoutError, value);
            }
        }

        /// <summary>
        /// Bound to the module menu flyout; the print, help, save and open actions set it to false
        /// when they finish.
        /// </summary>
        public bool IsOpenFlyoutModule {
            get {
                return _isOpenFlyoutModule;
            }
            set {
                ChangeAndNotify(ref _isOpenFlyoutModule, value);
            }
        }

        // -------------------------------------------
        // Flyout Control Properties Section End
        // -------------------------------------------
        #endregion

        #region Observer Pattern Related Methods
        // ------------------------------------
        // Observer Pattern Related Methods Section
        // ------------------------------------
        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            // The returned IDisposable is kept so that Unsubscribe can detach from this provider
            // later.
            unsubscriber = provider.Subscribe(this);
        }

        public virtual void Unsubscribe()
        {
            // Requires an earlier Subscribe call; otherwise unsubscriber is null and Dispose
            // throws. A second Subscribe overwrites the stored handle.
            unsubscriber.Dispose();
        }
        #endregion
        // ------------------------------------
        // Observer Pattern Related Methods Section End
        // ------------------------------------
        #region Capital Cost

        /* Note: 
            * The 'RetentionGroupNameXX' properties need to be refreshed in order to reset the associated Dragable/Droppable Group.
            * In other words, you cannot reuse the same group name repeatedly and get the retention group feature to work properly.
            * Using a new and unique 'CurrentGuid' value with each set of the group name seems to work just fine and solve the repeat group issue.
            * The 'CalcPropertiesStringArray' properties are also notified so that the calculated outputs on the 'UI' are updated.
            * Note:
            * These Retention Group Name properties. on first useage are null, but on subsequent sets, they are not.
            * Therefore, they must be set to allow additional items to be added to the group.
            */

        private string _retentionGroupNameDL;
        /// <summary>
        /// The getter rebuilds the name from a fixed prefix and CurrentGuid on every read and
        /// overwrites the backing field. A value passed to the setter therefore lasts only until
        /// the next read; the setter's effect is the change notification.
        /// </summary>
        public string RetentionGroupNameDL {
            get {
                _retentionGroupNameDL = "RetentionDL_" + CurrentGuid;
                return _retentionGroupNameDL;
            }
            set {
                // Besides this property, ChangeAndNotify also notifies the names in
                // CalcPropertiesStringArray, so the calculated outputs refresh when a group is
                // reset.
                ChangeAndNotify(ref _retentionGroupNameDL, value, CalcPropertiesStringArray);
            }
        }

        private string _retentionGroupNameCCDL;
        /// <summary>
        /// Same scheme as RetentionGroupNameDL with its own prefix, so each drag and drop area gets
        /// a distinct group name for the same CurrentGuid.
        /// </summary>
        public string RetentionGroupNameCCDL {
            get {
                _retentionGroupNameCCDL = "RetentionCCDL_" + CurrentGuid;
                return _retentionGroupNameCCDL;
            }
            set {
                ChangeAndNotify(ref _retentionGroupNameCCDL, value, CalcPropertiesStringArray);
            }
        }

        private string _retentionGroupNameSiloDL;
        /// <summary>
        /// Same prefix plus CurrentGuid scheme; a new CurrentGuid yields a new silo group name on
        /// the next read.
        /// </summary>
        public string RetentionGroupNameSiloDL {
            get {
                _retentionGroupNameSiloDL = "RetentionSiloDL_" + CurrentGuid;
                return _retentionGroupNameSiloDL;
            }
            set {
                ChangeAndNotify(ref _retentionGroupNameSiloDL, value, CalcPropertiesStringArray);
            }
        }

        private string _retentionGroupNameVolumeDL;
        /// <summary>
        /// Same scheme, for the volume group.
        /// </summary>
        public string RetentionGroupNameVolumeDL {
            get {
                _retentionGroupNameVolumeDL = "RetentionVolumeDL_" + CurrentGuid;
                return _retentionGroupNameVolumeDL;
            }
            set {
                ChangeAndNotify(ref _retentionGroupNameVolumeDL, value, CalcPropertiesStringArray);
            }
        }

        private string _retentionGroupNameInstallDL;
        /// <summary>
        /// Same scheme, for the install group.
        /// </summary>
        public string RetentionGroupNameInstallDL {
            get {
                _retentionGroupNameInstallDL = "RetentionInstallDL_" + CurrentGuid;
                return _retentionGroupNameInstallDL;
            }
            set {
                ChangeAndNotify(ref _retentionGroupNameInstallDL, value, CalcPropertiesStringArray);
            }
        }

        private string _retentionGroupNameChemicalDL;
        /// <summary>
        /// Same scheme, for the chemical group.
        /// </summary>
        public string RetentionGroupNameChemicalDL {
            get {
                _retentionGroupNameChemicalDL = "RetentionChemicalDL_" + CurrentGuid;
                return _retentionGroupNameChemicalDL;
            }
            set {
                ChangeAndNotify(ref _retentionGroupNameChemicalDL, value, CalcPropertiesStringArray);
            }
        }

        private string _retentionGroupNameOandMDL;
        /// <summary>
        /// Same scheme, for the O and M group.
        /// </summary>
        public string RetentionGroupNameOandMDL {
            get {
                _retentionGroupNameOandMDL = "RetentionOandMDL_" + CurrentGuid;
                return _retentionGroupNameOandMDL;
            }
            set {
                ChangeAndNotify(ref _retentionGroupNameOandMDL, value, CalcPropertiesStringArray);
            }
        }

        private string _retentionGroupNameElectricDL;
        /// <summary>
        /// Same scheme, for the electric group; like the others, the getter ignores any value set
        /// earlier.
        /// </summary>
        public string RetentionGroupNameElectricDL {
            get {
                _retentionGroupNameElectricDL = "RetentionElectricDL_" + CurrentGuid;
                return _retentionGroupNameElectricDL;
            }
            set {
                ChangeAndNotify(ref _retentionGroupNameElectricDL, value, CalcPropertiesStringArray);
            }
        }
        #endregion

        #region Observer Pattern Methods and Properties
        // Observer Pattern Methods and Properties
        public void OnNext(SharedData data)
        {
            // Keeps at most one SharedData per ModuleId: a newer report from a known module
            // replaces its entry in place, and a report from a new module is appended.
            if (SharedDataCollection.Count != 0)
            {
                int i = 0;
                foreach (SharedData sharedData in SharedDataCollection)
                {

                    // The counter i tracks the index of the current item, so the matching entry
                    // can be replaced in place through the indexer.
                    if (sharedData.ModuleId == data.ModuleId)
                    {
                        // Returning right after the write means the enumeration never continues
                        // over the changed collection. It also means a replaced entry skips the
                        // UpdateRecapitalizationValues call below; only an append reaches it.
                        SharedDataCollection[i] = data;
                        return;
                    }
                    i++;
                }
            }

            // Reached when the collection is empty or no entry has this ModuleId.
            SharedDataCollection.Add(data);

            UpdateRecapitalizationValues();

        }

        public void OnError(Exception error)
        {
            // Provider errors are only written to the console; no error state or flyout is set.
            Console.Write("OnError()!");
        }

        public void OnCompleted()
        {
            // Completion is only written to the console; the subscription handle is left in place.
            Console.Write("OnCompleted()");
        }

        void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or replace on SharedDataCollection leads to the same recalculation
            // entry point as OnNext.
            UpdateRecapitalizationValues();
        }

        public void UpdateRecapitalizationValues()
        {
            foreach (SharedData sharedData in SharedDataCollection.ToList())
            {
            }
        }
        public void SyncWithMainUi()
        {
            // Random.Next(1000) gives a value from 0 to 999. Assigning it to Dummy sends change
            // notifications for CalcPropertiesStringArray, which makes the view re-read the
            // calculated outputs.
            Dummy = random.Next(1000);
            UpdateRecapitalizationValues();
        }

        private double _dummy;
        /// <summary>
        /// Holds no model data; its setter exists to raise notifications for the calculated
        /// properties, as SyncWithMainUi uses it.
        /// </summary>
        public double Dummy {
            get {
                return _dummy;
            }
            set {
                ChangeAndNotify(ref _dummy, value, CalcPropertiesStringArray);
            }
        }

        #endregion
        // Observer Pattern Methods and Properties END

        #region Delete Command

        public ICommand DeleteCommand { get; }

        #endregion

        /// <summary>
        /// Removes the given row from RecapMaterials. A null or non-RecapMaterial argument is
        /// handled by the checks and the cast below.
        /// </summary>
        public void SelecteditemMethod(object parameter)
        {
            if (parameter != null)
            {
                // A WPF grid's blank new-row entry is the NewItemPlaceholder object, whose text is
                // "{NewItemPlaceholder}". It is skipped so the cast below only sees real rows.
                if (parameter.ToString() != "{NewItemPlaceholder}")
                {
                    // Any other argument type throws InvalidCastException here; removing a row
                    // that is not in the collection leaves it unchanged.
                    var categoryItem = (RecapMaterial)parameter;
                    RecapMaterials.Remove(categoryItem);

                }
            }
        }
        private RecapMaterial _SelectedItems;

        public RecapMaterial SelectedItems {
            get { return _SelectedItems; }
            // Unlike the ChangeAndNotify properties, this setter raises PropertyChanged on every
            // assignment, even when the value is the same.
            set
            {
                _SelectedItems = value;
                OnPropertyChanged("SelectedItems");
            }
        }


        #region Save/Open file command methods and properties 
        public void SaveCurrentFile()
        {
            // Reflection reads every public property of the runtime type, including commands and
            // computed values. Getters with side effects run here: the command getters create
            // their commands, and the retention group getters rebuild their names.
            List<Item> properties = new List<Item>();
            foreach (var p in this.GetType().GetProperties())
                properties.Add(new Item(p.Name, p.GetValue(this)));

            SaveFileDialog dlg = new SaveFileDialog();
            // The filter limits the dialog to the .LimeProductsModule extension, which is the same
            // one OpenCurrentFile accepts.
            dlg.Filter = "AMD Treat Lime Products Module file (*.LimeProductsModule)|*.LimeProductsModule";
            // ModuleType is offered as the suggested file name.
            dlg.FileName = ModuleType;

            // ShowDialog returns a nullable bool, so the comparison with true treats both cancel
            // and null as "do not save".
            if (dlg.ShowDialog() == true)
            {
                XDocument xmlDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
                // The file has one root "module" element holding two children. The first is
                // "items", with one name/value pair per property; a null value becomes an empty
                // value element. The second is "RecapMaterials", with one element per row whose
                // fields are stored as attributes.
                xmlDoc.Add(new XElement("module",
                    new XElement("items", from item in properties
                        select new XElement("item",
                        new XElement("name", item.Name),
                        new XElement("value", item.Value))),
                    new XElement("RecapMaterials",
                    from x in RecapMaterials
                    select
                    new XElement("RecapMaterial",
                    new XAttribute("Name", x.Name == null ? "" : x.Name),
                    new XAttribute("NameFixed", x.NameFixed == null ? "" : x.NameFixed),
                    new XAttribute("YearInstalled", x.YearInstalled),
                    new XAttribute("PercentReplacement", x.PercentReplacement),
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

                // Writes to the chosen path and replaces any existing file there.
                xmlDoc.Save(dlg.FileName);
            }
            // The module flyout is closed whether the file was saved or the dialog was cancelled.
            IsOpenFlyoutModule = false;
        }

        public void AddModuleElement(XDocument xmlDoc)
        {
            // Passes this view model and its current RecapMaterials to the shared
            // AddModuleElementWithRecap helper, which adds the module's data to the document the
            // caller supplies.
            AddModuleElementWithRecap(xmlDoc, this, RecapMaterials);
        }


        /// <summary>
        /// True only while OpenCurrentFile runs, so code reacting to property changes can tell a
        /// file load from user edits.
        /// </summary>
        public bool InOpenFileMode { get; set; }
        public void OpenCurrentFile()
        {
            // The flag is set before the dialog opens and cleared at the end of the method,
            // whether or not a file was chosen.
            InOpenFileMode = true;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "AMD Treat Lime Products Module file (*.LimeProductsModule)|*.LimeProductsModule";
            if (dlg.ShowDialog() == true)
            {
                string filename = dlg.FileName;

                // XDocument.Load throws on a missing file or malformed XML, and this method does
                // not catch it. In that case InOpenFileMode stays true, because the reset at the
                // end is never reached.
                XDocument d = XDocument.Load(filename);

                // A fresh collection replaces the old one, and its change handler is attached
                // before loading. Each row added from the file then raises CollectionChanged
                // through RecapMaterialsItemCollectionChanged.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                // The helper reads the document with ShortName, assigns the stored values back to
                // this view model, and fills the new RecapMaterials collection.
                OpenXmlAndAssignXDocumentValues(ShortName, d, RecapMaterials);

            }
            // These recalculations run even when the dialog was cancelled. First the default costs
            // are refreshed, then the material totals, and last CalcRecapitalizationCostTotal
            // takes its value from CalcRecapMaterialsTotalCost.
            UpdateRecapMaterialCostDefault();

            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            // Cleared only after the totals are recomputed, so the recalculations above still run
            // with InOpenFileMode set.
            InOpenFileMode = false;
        }

        #endregion Save/Open file command methods and properties END
    }
}
