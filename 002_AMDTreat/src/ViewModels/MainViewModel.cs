using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// The main window's view model: the project's names, one window per module or tool (created
    /// on first use and shown again later, since module windows only hide on close), the shared
    /// data sent to the modules that observe it, print-all and the default-values editor.
    /// </summary>
    public class MainViewModel : PropertyChangedBase, IObservable<SharedData>
    {
        private readonly List<IObserver<SharedData>> _observers = new List<IObserver<SharedData>>();
        private readonly Dictionary<string, Window> _windows = new Dictionary<string, Window>();

        public MainViewModel()
        {
            OpenModuleCommand = new RelayCommandWithParameter(OpenModule);
            PrintAllCommand = new RelayCommand(PrintAll);
            EditDefaultValuesCommand = new RelayCommand(EditDefaultValues);
            ModuleId = random.Next(1000);
        }

        public ICommand OpenModuleCommand { get; }
        public ICommand PrintAllCommand { get; }
        public ICommand EditDefaultValuesCommand { get; }

        private string _companyName;
        public string CompanyName
        {
            get => _companyName;
            set { if (ChangeAndNotify(ref _companyName, value)) Publish(); }
        }

        private string _projectName;
        public string ProjectName
        {
            get => _projectName;
            set { if (ChangeAndNotify(ref _projectName, value)) Publish(); }
        }

        private string _siteName;
        public string SiteName
        {
            get => _siteName;
            set { if (ChangeAndNotify(ref _siteName, value)) Publish(); }
        }

        /// <summary>
        /// The opened modules and tools, in the order opened: the one column print-all reads.
        /// </summary>
        public ObservableCollection<ModuleItem> Modules { get; } = new ObservableCollection<ModuleItem>();

        /// <summary>
        /// The modules opened from here whose default-data file ModuleXmlMapper names, for the
        /// editor's choice; PABondTrustFund and PATrustFund share PABondViewModel's file.
        /// </summary>
        public List<string> DefaultValuesModuleNames { get; } = new List<string>
        {
            nameof(SodaAshViewModel), nameof(HydrogenPeroxideViewModel), nameof(PotassiumPermanganateViewModel),
            nameof(PolymerViewModel), nameof(LimeProductsViewModel), nameof(DecarbonationViewModel),
            nameof(LaborViewModel), nameof(PABondViewModel)
        };

        public string SelectedDefaultValuesModuleName { get; set; } = nameof(SodaAshViewModel);

        public IDisposable Subscribe(IObserver<SharedData> observer)
        {
            _observers.Add(observer);
            return new Unsubscriber(_observers, observer);
        }

        /// <summary>
        /// Shows the window of the module named by its view model's class name, creating the view
        /// model and window the first time.
        /// </summary>
        private void OpenModule(object viewModelName)
        {
            string name = (string)viewModelName;
            if (!_windows.TryGetValue(name, out Window window))
            {
                window = CreateWindow(name);
                _windows[name] = window;
                Modules.Add(new ModuleItem { ModuleType = window.DataContext.GetType(), ViewModel = window.DataContext });
                // A module's Open replaces its recap collection: the new one is handed on again.
                ((PropertyChangedBase)window.DataContext).PropertyChanged += (sender, e) => { if (e.PropertyName == "RecapMaterials") Publish(); };
                Publish();
            }

            window.Show();
            window.Activate();
        }

        /// <summary>
        /// A new view model and its window. The view models that observe the shared data subscribe
        /// themselves to this one.
        /// </summary>
        private Window CreateWindow(string viewModelName)
        {
            IDialogCoordinator dialogCoordinator = DialogCoordinator.Instance;
            switch (viewModelName)
            {
                case nameof(SodaAshViewModel):
                    var sodaAsh = new SodaAshViewModel(dialogCoordinator);
                    sodaAsh.Subscribe(this);
                    return new SodaAshWindow { DataContext = sodaAsh };
                case nameof(HydrogenPeroxideViewModel):
                    var hydrogenPeroxide = new HydrogenPeroxideViewModel(dialogCoordinator);
                    hydrogenPeroxide.Subscribe(this);
                    return new HydrogenPeroxideWindow { DataContext = hydrogenPeroxide };
                case nameof(PotassiumPermanganateViewModel):
                    var permanganate = new PotassiumPermanganateViewModel(dialogCoordinator);
                    permanganate.Subscribe(this);
                    return new PotassiumPermanganateWindow { DataContext = permanganate };
                case nameof(PolymerViewModel):
                    var polymer = new PolymerViewModel(dialogCoordinator);
                    polymer.Subscribe(this);
                    return new PolymerWindow { DataContext = polymer };
                case nameof(LimeProductsViewModel):
                    var limeProducts = new LimeProductsViewModel(dialogCoordinator);
                    limeProducts.Subscribe(this);
                    return new LimeProductsWindow { DataContext = limeProducts };
                case nameof(DecarbonationViewModel):
                    var decarbonation = new DecarbonationViewModel(dialogCoordinator);
                    decarbonation.Subscribe(this);
                    return new DecarbonationWindow { DataContext = decarbonation };
                case nameof(LaborViewModel):
                    var labor = new LaborViewModel(dialogCoordinator);
                    labor.Subscribe(this);
                    return new LaborWindow { DataContext = labor };
                case nameof(PABondViewModel):
                    var bond = new PABondViewModel(dialogCoordinator);
                    bond.Subscribe(this);
                    return new PABondWindow { DataContext = bond };
                case nameof(PABondTrustFundViewModel):
                    var bondTrustFund = new PABondTrustFundViewModel(dialogCoordinator);
                    bondTrustFund.Subscribe(this);
                    return new PABondTrustFundWindow { DataContext = bondTrustFund };
                case nameof(PATrustViewModel):
                    var trust = new PATrustViewModel(dialogCoordinator);
                    trust.Subscribe(this);
                    return new PATrustWindow { DataContext = trust };
                case nameof(PATrustFundViewModel):
                    var trustFund = new PATrustFundViewModel(dialogCoordinator);
                    trustFund.Subscribe(this);
                    return new PATrustFundWindow { DataContext = trustFund };
                case nameof(TreatmentMixTrainViewModel):
                    return new TreatmentMixTrainWindow { DataContext = new TreatmentMixTrainViewModel(dialogCoordinator) };
                case nameof(pHAveragingViewModel):
                    return new pHAveragingWindow { DataContext = new pHAveragingViewModel(dialogCoordinator) };
                case nameof(MassBalanceCalculatorViewModel):
                    return new MassBalanceCalculatorWindow { DataContext = new MassBalanceCalculatorViewModel(dialogCoordinator) };
                case nameof(WeirsViewModel):
                    return new WeirsWindow { DataContext = new WeirsViewModel(dialogCoordinator) };
                case nameof(FlumesViewModel):
                    return new FlumesWindow { DataContext = new FlumesViewModel(dialogCoordinator) };
                case nameof(CAPipeMethodViewModel):
                    return new CAPipeMethodWindow { DataContext = new CAPipeMethodViewModel(dialogCoordinator) };
                case nameof(IronOxidationViewModel):
                    return new IronOxidationWindow { DataContext = new IronOxidationViewModel(dialogCoordinator) };
                case nameof(PondsViewModel):
                    return new PondsWindow { DataContext = new PondsViewModel { ShortName = "Ponds" } };
                case nameof(BioReactorViewModel):
                    return new BioReactorWindow { DataContext = new BioReactorViewModel { ShortName = "BioReactor" } };
                case nameof(AnoxicLimestoneDrainViewModel):
                    return new AnoxicLimestoneDrainWindow { DataContext = new AnoxicLimestoneDrainViewModel { ShortName = "AnoxicLimestoneDrain" } };
                case nameof(ConveyanceDitchViewModel):
                    return new ConveyanceDitchWindow { DataContext = new ConveyanceDitchViewModel { ShortName = "ConveyanceDitch" } };
                case nameof(ReactionTankViewModel):
                    return new ReactionTankWindow { DataContext = new ReactionTankViewModel { ShortName = "ReactionTank" } };
                case nameof(SiteDevelopmentViewModel):
                    return new SiteDevelopmentWindow { DataContext = new SiteDevelopmentViewModel { ShortName = "SiteDevelopment" } };
                default:
                    throw new ArgumentException("No window for " + viewModelName, nameof(viewModelName));
            }
        }

        /// <summary>
        /// Sends every observer the project's names and the recap rows of the opened treatment
        /// and labor modules. The financial-assurance tools read those rows and send none of their
        /// own, and group them by the ShortName each row is given here from its module; a row
        /// added later sends again. The one ModuleId makes each send replace the last in the
        /// observers' collections.
        /// </summary>
        private void Publish()
        {
            var data = new SharedData
            {
                ModuleId = ModuleId,
                Data =
                {
                    ["CompanyName_SharedData"] = CompanyName,
                    ["ProjectName_SharedData"] = ProjectName,
                    ["SiteName_SharedData"] = SiteName,
                    ["RecapMaterials_SharedData"] = Modules.Select(m => m.ViewModel)
                        .Where(vm => !(vm is PABondViewModel || vm is PABondTrustFundViewModel || vm is PATrustViewModel || vm is PATrustFundViewModel))
                        .Select(vm => RecapRows((PropertyChangedBase)vm))
                        .Where(rows => rows != null)
                        .ToList()
                }
            };

            foreach (var observer in _observers.ToList())
            {
                observer.OnNext(data);
            }
        }

        private ObservableCollection<RecapMaterial> RecapRows(PropertyChangedBase viewModel)
        {
            if (!(PropertyValue(viewModel, "RecapMaterials") is ObservableCollection<RecapMaterial> rows)) return null;
            foreach (var row in rows) row.ShortName = viewModel.ShortName;
            rows.CollectionChanged -= RecapRowsChanged;
            rows.CollectionChanged += RecapRowsChanged;
            return rows;
        }

        private void RecapRowsChanged(object sender, NotifyCollectionChangedEventArgs e) => Publish();

        /// <summary>
        /// Opens print-all with the project summary: the names and the sums of the opened modules'
        /// cost data; the clear-and-grub area is summed over the passive modules.
        /// </summary>
        private void PrintAll()
        {
            var viewModels = Modules.Select(m => m.ViewModel).ToList();
            var summary = new MainUIPrintViewModel(DialogCoordinator.Instance)
            {
                CompanyName = CompanyName,
                ProjectName = ProjectName,
                SiteName = SiteName,
                GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy"),
                // Lime Products and Polymer keep their capital total under another name.
                CapitalCostDataAll = viewModels.Select(vm => PropertyValue(vm, "CapitalCostData") ?? PropertyValue(vm, "CalcCapitalCostTotal")).OfType<decimal>().Sum(),
                AnnualCostDataAll = viewModels.Select(vm => PropertyValue(vm, "AnnualCostData")).OfType<decimal>().Sum(),
                RecapCostDataAll = viewModels.Select(vm => PropertyValue(vm, "RecapCostData")).OfType<decimal>().Sum(),
                ClearAndGrubAreaDataTotalPassive = viewModels.Where(vm => ((PropertyChangedBase)vm).ModuleTreatmentType == "Passive")
                    .Select(vm => PropertyValue(vm, "ClearAndGrubAreaData")).OfType<double>().Sum()
            };

            new PrintAllWindow(new List<ObservableCollection<ModuleItem>> { Modules }, summary).Show();
        }

        /// <summary>
        /// Opens the editor on the chosen module's default-data file.
        /// </summary>
        private void EditDefaultValues()
        {
            string path = ModuleXmlMapper.GetCurrentDataXmlPath(SelectedDefaultValuesModuleName);
            new DefaultValuesEditorWindow
            {
                DataContext = new DefaultValuesEditorViewModel(DialogCoordinator.Instance, SelectedDefaultValuesModuleName, path)
            }.Show();
        }

        /// <summary>
        /// The value of the view model's public property of that name; null where it has none.
        /// </summary>
        private static object PropertyValue(object viewModel, string propertyName)
        {
            return viewModel.GetType().GetProperty(propertyName)?.GetValue(viewModel);
        }
    }
}
