/*
 * Supplies the polymer view model's cost figures, dialog and print commands, error and flyout
 * flags, and observer hookup. The Calc getters recompute on every read, from input properties and
 * the SharedCalculations and PolymerCalculations helpers, and most ignore the field their setter
 * writes. CalcAnnualCost sums the component costs and copies the total into AnnualCostData.
 * CalcRecapitalizationCostAnnual reads that total again. Setting any of the three recapitalization
 * inputs stores the new value first and then runs UpdateAll. Commands are built lazily on first
 * read and show MahApps dialogs through _dialogCoordinator, with this view model as the dialog
 * context.
 */
using System;
using System.Windows.Input;
using AMDTreat.Models;
using AMDTreat.Properties;
using AMDTreat.Utilities;
using AMDTreat.Commands;
using System.Windows.Controls;
using MahApps.Metro.Controls.Dialogs;
using AMDTreat.Views;
using System.Windows;

namespace AMDTreat.ViewModels
{
    public partial class PolymerViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        # region CALCULATIONS

        /// <summary>
        /// Picks the electric cost source from the radio button option. If
        /// AnnualCostElectricOptionsProperty matches neither case, the switch assigns nothing, and
        /// the getter returns whatever _calcAnnualCostElectric last held, including a value written
        /// through the setter.
        /// </summary>
        public decimal CalcAnnualCostElectric
        {
            get
            {
                switch (AnnualCostElectricOptionsProperty)
                {
                    case RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate:
                        _calcAnnualCostElectric = CalcAnnualCostElectricEstimated;
                        break;
                    case RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricUserSpecified:
                        _calcAnnualCostElectric = AnnualCostElectricUserSpecified;
                        break;
                }

                return _calcAnnualCostElectric;
            }
            set => ChangeAndNotify(ref _calcAnnualCostElectric, value);
        }

        /// <summary>
        /// Totals the five item costs below, each recomputed on this read. The setter writes
        /// _calcOtherAnnualItemsCost, which this getter never reads back.
        /// </summary>
        public decimal CalcOtherAnnualItemsCost
        {
            get { return SharedCalculations.CalcOtherItemsCost(CalcOtherAnnualItem1Cost, CalcOtherAnnualItem2Cost, CalcOtherAnnualItem3Cost, CalcOtherAnnualItem4Cost, CalcOtherAnnualItem5Cost); }
            set => ChangeAndNotify(ref _calcOtherAnnualItemsCost, value);
        }

        /// <summary>
        /// Each item's cost comes from SharedCalculations.CalculateItemCost on that slot's quantity
        /// and unit cost, so the five slots are independent and differ only by their numbered
        /// inputs.
        /// </summary>
        public decimal CalcOtherAnnualItem1Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity1, OtherAnnualItemUnitCost1); }
            set => ChangeAndNotify(ref _calcOtherAnnualItem1Cost, value);
        }

        public decimal CalcOtherAnnualItem2Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity2, OtherAnnualItemUnitCost2); }
            set => ChangeAndNotify(ref _calcOtherAnnualItem2Cost, value);
        }

        public decimal CalcOtherAnnualItem3Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity3, OtherAnnualItemUnitCost3); }
            set => ChangeAndNotify(ref _calcOtherAnnualItem3Cost, value);
        }

        public decimal CalcOtherAnnualItem4Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity4, OtherAnnualItemUnitCost4); }
            set => ChangeAndNotify(ref _calcOtherAnnualItem4Cost, value);
        }

        public decimal CalcOtherAnnualItem5Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity5, OtherAnnualItemUnitCost5); }
            set => ChangeAndNotify(ref _calcOtherAnnualItem5Cost, value);
        }

        /// <summary>
        /// Every read re-sums chemical, operation and maintenance, electric, water and other-item
        /// costs. It also writes the result into AnnualCostData, so a consumer of AnnualCostData
        /// only sees a new total after something reads this property. For example, costs of 1000,
        /// 200, 300, 50 and 0 give 1550, which is stored in both places.
        /// </summary>
        public decimal CalcAnnualCost
        {
            get
            {
                _calcAnnualCost =
                    CalcAnnualCostChemical +
                    CalcAnnualCostOperationAndMaintanence +
                    CalcAnnualCostElectric +
                    CalcAnnualCostWater + CalcOtherAnnualItemsCost;

                AnnualCostData = _calcAnnualCost;
                return _calcAnnualCost;
            }
            set => ChangeAndNotify(ref _calcAnnualCost, value);
        }
        /// <summary>
        /// A plain stored copy of the last total computed by CalcAnnualCost; it has no logic of its
        /// own.
        /// </summary>
        public decimal AnnualCostData
        {
            get { return _annualCostData; }
            set => ChangeAndNotify(ref _annualCostData, value);
        }

        /// <summary>
        /// Adds one year's annual cost to the PolymerCalculations.CalcRecapitalizationCost result,
        /// which is computed from the period, net rate of return, inflation rate and the same
        /// annual cost. For example, a helper result of 5000 with an annual cost of 1200 yields
        /// 6200. Because CalcAnnualCost is read twice, AnnualCostData is also rewritten twice per
        /// read.
        /// </summary>
        public decimal CalcRecapitalizationCostAnnual
        {
            get
            {
                return PolymerCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, 1, CalcAnnualCost, 100) + CalcAnnualCost;
            }
            set => ChangeAndNotify(ref _calcRecapitalizationCostAnnual, value);
        }

        /// <summary>
        /// Counts the dosing skid only when its checkbox flag is on. With DosingSkidUnitCost at
        /// 8000, the result is 8000 when IsDosingSkidUnitCost is true and 0 when it is false; the
        /// stored unit cost is kept either way.
        /// </summary>
        public decimal CalcDosingSkid
        {
            get
            {
                if (IsDosingSkidUnitCost)
                {
                    return DosingSkidUnitCost;
                }
                else
                {
                    return 0.0M;
                }
            }
            set => ChangeAndNotify(ref _calcDosingSkid, value);
        }

        public bool IsDosingSkidUnitCost
        {
            get { return _isDosingSkidUnitCost; }
         
            // Unlike the plain calculated setters, this passes its own name and
            // CalcPropertiesStringArray to ChangeAndNotify.
            set => ChangeAndNotify(ref _isDosingSkidUnitCost, value, nameof(IsDosingSkidUnitCost), CalcPropertiesStringArray);
        }

        public decimal DosingSkidUnitCost
        {
            get { return _dosingSkidUnitCost; }
          
            set => ChangeAndNotify(ref _dosingSkidUnitCost, value, nameof(DosingSkidUnitCost), CalcPropertiesStringArray);
        }
        /// <summary>
        /// The period in which recapitalization is evaluated; CalcRecapitalizationCostAnnual passes
        /// it to the helper as a double.
        /// </summary>
        public double RecapitalizationCostCalculationPeriod 
        {
            get
            {
                return _recapitalizationCostCalculationPeriod;
            }
            set
            {
                // ChangeAndNotify must run before UpdateAll so the refresh sees the new period,
                // not the old one.
                ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, nameof(RecapitalizationCostCalculationPeriod), CalcPropertiesStringArray);
                UpdateAll();
            }
        }

        /// <summary>
        /// Mirrors RecapitalizationCostCalculationPeriod on every read. Its setter writes a
        /// separate field that the getter ignores, so it cannot change the period.
        /// </summary>
        public double CalcRecapitalizationCostCalculationPeriod
        {
            get
            {
                return RecapitalizationCostCalculationPeriod;
            }
            set => ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value);
        }

        public double RecapitalizationCostInflationRate
        {
            get { return _recapitalizationCostInflationRate; }
            set
            {
                // Same order as the period setter: store and notify first, then recompute the
                // dependent recapitalization values.
                ChangeAndNotify(ref _recapitalizationCostInflationRate, value, nameof(RecapitalizationCostInflationRate), CalcPropertiesStringArray);
                UpdateAll();
            }
        }

        /// <summary>
        /// Read-only in effect: the getter returns the input rate, and the setter's field is never
        /// read here.
        /// </summary>
        public double CalcRecapitalizationCostInflationRate
        {
            get { return RecapitalizationCostInflationRate; }
            set => ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value);
        }

        public double RecapitalizationCostNetRateOfReturn
        {
            get { return _recapitalizationCostNetRateOfReturn; }
            set
            {
                // Same store-then-UpdateAll order as the other two recapitalization inputs.
                ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, nameof(RecapitalizationCostNetRateOfReturn), CalcPropertiesStringArray);
                UpdateAll();
            }
        }
        /// <summary>
        /// Shared refresh for all three recapitalization inputs. The material default is updated
        /// before the material total. The total cost is assigned last, from
        /// CalcRecapMaterialsTotalCost, so it is computed after both updates.
        /// </summary>
        private void UpdateAll()
        {
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }
        /// <summary>
        /// Returns the input rate directly; the setter's separate field is unused by this getter.
        /// </summary>
        public double CalcRecapitalizationCostNetRateOfReturn
        {
            get { return RecapitalizationCostNetRateOfReturn; }
            set => ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value);
        }

        #endregion
        #region COMMANDS

        /// <summary>
        /// These get-only auto properties can only be assigned in a constructor or initializer, so
        /// they stay null unless the class sets them there.
        /// </summary>
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }
        public ICommand SyncCommand { get; }
        public ICommand SetConcentrationOfHPCommand { get; }
        /// <summary>
        /// Created on first read through the ?? assignment, so every later read returns the same
        /// SimpleCommand; it can always execute.
        /// </summary>
        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                return _showMessageDialogCommandAbout ?? (_showMessageDialogCommandAbout = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => RunCustomDialog()
                });
            }
        }
        /// <summary>
        /// async void, so callers cannot await the dialog or catch its exceptions. The close
        /// callback captures customDialog, so the dialog closes the same instance this method
        /// shows.
        /// </summary>
        private async void RunCustomDialog()
        {
            // The title is fixed text; the message reuses the anionic polymer flocculant resource,
            // the same one the flocculant information command shows.
            var customDialog = new CustomDialog() { Title = "About Polymer" };

            var customDialogViewModel = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            { Message = Resources.infoAnionicPolymerFlocculant };

            // A relative Uri, resolved against the application's resources, not the file system.
            customDialogViewModel.Image = new Uri(@"/Images/vertical-flow-pond.png", UriKind.Relative);
            customDialog.Content = new CustomDialogInfo() { DataContext = customDialogViewModel };

            // Shows the custom dialog with this view model as its context. It stays open until the
            // CustomDialogViewModel callback hides it.
            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }
        /// <summary>
        /// The only message command titled with ModuleType rather than fixed text; its body is a
        /// fixed placeholder.
        /// </summary>
        public ICommand ShowMessageDialogCommandTbd
        {
            get
            {
                return _showMessageDialogCommandTbd ?? (_showMessageDialogCommandTbd = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, ModuleType, "To Be Determined")
                });
            }
        }
        /// <summary>
        /// Like the message commands below, this is lazily cached, always executable, and awaits
        /// ShowMessageAsync with a fixed title and a resource string.
        /// </summary>
        public ICommand ShowMessageDialogCommandWaterQuality
        {
            get
            {
                return _showMessageDialogCommandWaterQuality ?? (_showMessageDialogCommandWaterQuality = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Water Quality & Flow Input", Resources.infoWaterQualityPolymer)
                });
            }
        }

        public ICommand ShowMessageDialogCommandPolymerFlocculantInformation
        {
            get
            {
                return _showMessageDialogCommandPolymerFlocculantInformation ?? (_showMessageDialogCommandPolymerFlocculantInformation = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Anionic Polymer Flocculant Information", Resources.infoAnionicPolymerFlocculant)
                });
            }
        }
        public ICommand ShowMessageDialogCommandChemicalConsumption
        {
            get
            {
                return _showMessageDialogCommandChemicalConsumption ?? (_showMessageDialogCommandChemicalConsumption = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Chemical Consumption", Resources.infoChemicalConsumptionLS)
                });
            }
        }
        public ICommand ShowMessageDialogCommandEquipment
        {
            get
            {
                return _showMessageDialogCommandEquipment ?? (_showMessageDialogCommandEquipment = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Equipment & System Installation", Resources.infoEquipmentPolymer)
                });
            }
        }
        public ICommand ShowMessageDialogCommandAnnualCostInput
        {
            get
            {
                return _showMessageDialogCommandAnnualCostInput ?? (_showMessageDialogCommandAnnualCostInput = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost Input", Resources.infoAnnualInputPolymer)
                });
            }
        }
        /// <summary>
        /// Titled and described as a hydrogen peroxide dosing system, although it lives in the
        /// polymer view model.
        /// </summary>
        public ICommand ShowMessageDialogHPDosingSystem
        {
            get
            {
                return _showMessageDialogHPDosingSystem ?? (_showMessageDialogHPDosingSystem = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Hydrogen Peroxide Dosing System", Resources.infoHydrogenPeroxideDosingSystem)
                });
            }
        }
        public ICommand ShowMessageDialogHPTankStorage
        {
            get
            {
                return _showMessageDialogHPTankStorage ?? (_showMessageDialogHPTankStorage = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Hydrogen Peroxide Tank Storage Building, Concrete Pad & Safety Items", Resources.infoHPTankStorageBuilding)
                });
            }
        }
        public ICommand ShowMessageDialogCommandOtherCapitalItems
        {
            get
            {
                return _showMessageDialogCommandOtherCapitalItems ??
                    (_showMessageDialogCommandOtherCapitalItems = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Other Capital Cost Items", Resources.infoOtherCapitalPolymer)
                    });
            }
        }
        public ICommand ShowMessageDialogCommandOtherAnnualItems
        {
            get
            {
                return _showMessageDialogCommandOtherAnnualItems ??
                    (_showMessageDialogCommandOtherAnnualItems = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Other Annual Cost Items", Resources.infoOtherAnnualPolymer)
                    });
            }
        }
        public ICommand ShowMessageDialogCommandSizingSummary
        {
            get
            {
                return _showMessageDialogCommandSizingSummary ?? (_showMessageDialogCommandSizingSummary = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Sizing Summary", Resources.infoSizingSummaryPolymer)
                });
            }
        }
        public ICommand ShowMessageDialogCommandCapitalCost
        {
            get
            {
                return _showMessageDialogCommandCapitalCost ?? (_showMessageDialogCommandCapitalCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Capital Cost", Resources.infoCapitalCostPolymer)
                });
            }
        }
        public ICommand ShowMessageDialogCommandAnnualCost
        {
            get
            {
                return _showMessageDialogCommandAnnualCost ?? (_showMessageDialogCommandAnnualCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost", Resources.infoAnnualCostPolymer)
                });
            }
        }
        /// <summary>
        /// Uses the infoRecapitalizationCostHP resource, not a polymer-named one.
        /// </summary>
        public ICommand ShowMessageDialogCommandRecapitalizationCost
        {
            get
            {
                return _showMessageDialogCommandRecapitalizationCost ?? (_showMessageDialogCommandRecapitalizationCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x => await _dialogCoordinator.ShowMessageAsync(this, "Recapitalization Cost", Resources.infoRecapitalizationCostHP)
                });
            }
        }
        /// <summary>
        /// Each run builds a new preview window from this view model and shows it.
        /// IsInModulePreview and GetCurrentDate are set first so the new window reads current
        /// values. The "/" in the format is replaced by the current culture's date separator, so 5
        /// March 2024 prints as 03/05/2024 under en-US.
        /// </summary>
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
                            IsInModulePreview = false;
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                            printWindowPreview = new PrintDialogPolymerPreview(this);
                            printWindowPreview.Show();

                            // The module flyout is closed only after the window is shown.
                            IsOpenFlyoutModule = false;
                        }
                    });
            }
        }
        /// <summary>
        /// Like the preview, this refreshes GetCurrentDate before building the window. The window
        /// is built from this view model and stored in printWindow; unlike the preview command,
        /// nothing here calls Show on it.
        /// </summary>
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
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                            printWindow = new PrintDialogPolymer(this);

                            IsOpenFlyoutModule = false;
                        }
                    });
            }
        }
        # endregion

        /// <summary>
        /// A plain auto property with no change notification, so views pick up a new value only
        /// when they read it after it changes, as windows built after the print commands do.
        /// </summary>
        public string GetCurrentDate { get; set; }

        /// <summary>
        /// Opens the help page through the operating system. The flyout is closed after
        /// Process.Start, so if that call throws the flyout stays open.
        /// </summary>
        public void ShowHelp()
        {
            System.Diagnostics.Process.Start(PathHelper.GetHelpPath("TestHtmlPage.html"));
            IsOpenFlyoutModule = false;
        }
        public bool IsError
        {
            get => _isError;
            set => ChangeAndNotify(ref _isError, value);
        }

        public bool IsMajorError
        {
            get => _isMajorError;
            set => ChangeAndNotify(ref _isMajorError, value);
        }
        public string ErrorMessage
        {
            get => _errorMessage;
            set => ChangeAndNotify(ref _errorMessage, value);
        }
        public string ErrorMessageShort
        {
            get => _errorMessageShort;
            set => ChangeAndNotify(ref _errorMessageShort, value);
        }

        /// <summary>
        /// Resets both error flags and both messages but leaves IsOpenFlyoutError as it is, so an
        /// open error flyout is not closed here.
        /// </summary>
        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Opens the error flyout as a minor error and clears both messages, so only the flags
        /// signal the error.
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
        /// Puts the message in ErrorMessageShort only; ErrorMessage is always cleared. Passing
        /// isError false opens the flyout with IsError off, for a notice that is not an error.
        /// </summary>
        private void ShowError(string message, bool isError = true)
        {
            IsError = isError;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = message;
        }
        /// <summary>
        /// The only path that sets IsMajorError true; it also sets IsError and opens the flyout,
        /// with both messages cleared.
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
        /// async void, so the caller continues at once and exceptions from the dialog do not reach
        /// it. The dialog title is ModuleType.
        /// </summary>
        public async void ErrorMessageAsync(string message)
        {
            await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
        }
       
        public bool IsOpenFlyoutError
        {
            get => _isOpenFlyoutError;
            set => ChangeAndNotify(ref _isOpenFlyoutError, value);
        }

        public bool IsOpenFlyoutModule
        {
            get => _isOpenFlyoutModule;
            set => ChangeAndNotify(ref _isOpenFlyoutModule, value);
        }
        /// <summary>
        /// Keeps the IDisposable returned by the provider. Unsubscribe depends on it, so it must be
        /// called after Subscribe.
        /// </summary>
        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            unsubscriber = provider.Subscribe(this);
        }

        /// <summary>
        /// Disposing the stored subscription ends updates from the provider. Called before any
        /// Subscribe, unsubscriber is still null and this throws.
        /// </summary>
        public virtual void Unsubscribe()
        {
            unsubscriber.Dispose();
        }
        /// <summary>
        /// Each getter rebuilds its name from a fixed prefix plus CurrentGuid on every read, so a
        /// value assigned through the setter is replaced on the next read. Names differ between
        /// instances whose CurrentGuid values differ.
        /// </summary>
        public string RetentionGroupNamePO
        {
            get
            {
                _retentionGroupNamePO = "RetentionPO_" + CurrentGuid.ToString();
                return _retentionGroupNamePO;
            }
            set => ChangeAndNotify(ref _retentionGroupNamePO, value, nameof(RetentionGroupNamePO), CalcPropertiesStringArray);
        }
        /// <summary>
        /// Same pattern with the RetentionDPPO_ prefix; the distinct prefix keeps this name apart
        /// from the others in the same instance.
        /// </summary>
        public string RetentionGroupNameDPPO
        {
            get
            {

                _retentionGroupNameDPPO = "RetentionDPPO_" + CurrentGuid.ToString();

                return _retentionGroupNameDPPO;
            }
            set => ChangeAndNotify(ref _retentionGroupNameDPPO, value, nameof(RetentionGroupNameDPPO), CalcPropertiesStringArray);
        }
        /// <summary>
        /// Same rebuild-on-read pattern with the RetentionDPEPO_ prefix.
        /// </summary>
        public string RetentionGroupNameDPEPO
        {
            get
            {
                _retentionGroupNameDPEPO = "RetentionDPEPO_" + CurrentGuid.ToString();
                return _retentionGroupNameDPEPO;
            }
            set => ChangeAndNotify(ref _retentionGroupNameDPEPO, value, nameof(RetentionGroupNameDPEPO), CalcPropertiesStringArray);
        }
        /// <summary>
        /// Same rebuild-on-read pattern with the RetentionDayTankPO_ prefix.
        /// </summary>
        public string RetentionGroupNameDayTankPO
        {
            get
            {

                _retentionGroupNameDayTankPO = "RetentionDayTankPO_" + CurrentGuid.ToString();

                return _retentionGroupNameDayTankPO;
            }
            set => ChangeAndNotify(ref _retentionGroupNameDayTankPO, value, nameof(RetentionGroupNameDayTankPO), CalcPropertiesStringArray);
        }
        /// <summary>
        /// Same rebuild-on-read pattern with the RetentionTDPPO_ prefix.
        /// </summary>
        public string RetentionGroupNameTDPPO
        {
            get
            {
                _retentionGroupNameTDPPO = "RetentionTDPPO_" + CurrentGuid.ToString();
                return _retentionGroupNameTDPPO;
            }
            set => ChangeAndNotify(ref _retentionGroupNameTDPPO, value, nameof(RetentionGroupNameTDPPO), CalcPropertiesStringArray);
        }
        /// <summary>
        /// Same rebuild-on-read pattern with the RetentionADPPO_ prefix; its setter also passes
        /// CalcPropertiesStringArray.
        /// </summary>
        public string RetentionGroupNameADPPO
        {
            get
            {
                _retentionGroupNameADPPO = "RetentionADPPO_" + CurrentGuid.ToString();
                return _retentionGroupNameADPPO;
            }
            set => ChangeAndNotify(ref _retentionGroupNameADPPO, value, nameof(RetentionGroupNameADPPO), CalcPropertiesStringArray);
        }
    }
}
