using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// The main window's view model: the project's names, one window per module or tool (created
    /// on first use and shown again later, since module windows only hide on close), the shared
    /// data sent to the modules that observe it, the project file, print-all and the
    /// default-values editor.
    /// </summary>
    public class MainViewModel : PropertyChangedBase, IObservable<SharedData>
    {
        private readonly List<IObserver<SharedData>> _observers = new List<IObserver<SharedData>>();
        private readonly Dictionary<string, Window> _windows = new Dictionary<string, Window>();

        public MainViewModel()
        {
            OpenModuleCommand = new RelayCommandWithParameter(OpenModule);
            SaveProjectCommand = new RelayCommand(SaveProject);
            OpenProjectCommand = new RelayCommand(OpenProject);
            PrintAllCommand = new RelayCommand(PrintAll);
            EditDefaultValuesCommand = new RelayCommand(EditDefaultValues);
            ModuleId = random.Next(1000);
        }

        public ICommand OpenModuleCommand { get; }
        public ICommand SaveProjectCommand { get; }
        public ICommand OpenProjectCommand { get; }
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
        /// The view model of each module that a project file holds, by its ModuleType item. The
        /// main window names Bond/Trust Fund, which names itself no module type.
        /// </summary>
        private static readonly Dictionary<string, string> ProjectModules = new Dictionary<string, string>
        {
            ["Soda Ash"] = nameof(SodaAshViewModel), ["Hydrogen Peroxide"] = nameof(HydrogenPeroxideViewModel),
            ["Permanganate"] = nameof(PotassiumPermanganateViewModel), ["Polymer"] = nameof(PolymerViewModel),
            ["Lime Products"] = nameof(LimeProductsViewModel), ["Decarbonation"] = nameof(DecarbonationViewModel),
            ["Labor"] = nameof(LaborViewModel), ["Bond Calculator"] = nameof(PABondViewModel),
            ["Bond/Trust Fund"] = nameof(PABondTrustFundViewModel), ["PA Trust Calculator"] = nameof(PATrustViewModel),
            ["Payout Schedule Tool"] = nameof(PATrustFundViewModel)
        };

        /// <summary>
        /// Shows the window of the module named by its view model's class name, opening the module
        /// the first time.
        /// </summary>
        private void OpenModule(object viewModelName)
        {
            string name = (string)viewModelName;
            ShowWindow(name, (Modules.FirstOrDefault(m => m.ModuleType.Name == name) ?? LoadModule(name)).ViewModel);
        }

        /// <summary>
        /// Opens the module named by its view model's class name: a new view model, on its default
        /// data or on a project file's module element, joins the opened modules and the shared
        /// data. An opened module of that name gives way to it.
        /// </summary>
        public ModuleItem LoadModule(string viewModelName, XDocument document = null)
        {
            Modules.Remove(Modules.FirstOrDefault(m => m.ModuleType.Name == viewModelName));
            PropertyChangedBase viewModel = CreateViewModel(viewModelName, document);
            var module = new ModuleItem { ModuleType = viewModel.GetType(), ViewModel = viewModel };
            Modules.Add(module);
            // A module's Open replaces its recap collection: the new one is handed on again.
            viewModel.PropertyChanged += (sender, e) => { if (e.PropertyName == "RecapMaterials") Publish(); };
            Publish();
            return module;
        }

        /// <summary>
        /// Shows the module's window, a new one the first time and after a project has replaced
        /// the view model (the old window then hides). A window is its view model's name with
        /// Window for ViewModel.
        /// </summary>
        private void ShowWindow(string viewModelName, object viewModel)
        {
            if (!_windows.TryGetValue(viewModelName, out Window window) || window.DataContext != viewModel)
            {
                window?.Hide();
                window = (Window)Activator.CreateInstance(typeof(MainWindow).Assembly.GetType("AMDTreat.Views." + viewModelName.Replace("ViewModel", "Window")));
                window.DataContext = viewModel;
                _windows[viewModelName] = window;
            }

            window.Show();
            window.Activate();
        }

        /// <summary>
        /// A new view model, on the document's values where one is given. The view models that
        /// observe the shared data subscribe themselves to this one.
        /// </summary>
        private PropertyChangedBase CreateViewModel(string viewModelName, XDocument document)
        {
            IDialogCoordinator dialogCoordinator = DialogCoordinator.Instance;
            switch (viewModelName)
            {
                case nameof(SodaAshViewModel):
                    var sodaAsh = new SodaAshViewModel(dialogCoordinator, document);
                    sodaAsh.Subscribe(this);
                    return sodaAsh;
                case nameof(HydrogenPeroxideViewModel):
                    var hydrogenPeroxide = new HydrogenPeroxideViewModel(dialogCoordinator, document);
                    hydrogenPeroxide.Subscribe(this);
                    return hydrogenPeroxide;
                case nameof(PotassiumPermanganateViewModel):
                    var permanganate = new PotassiumPermanganateViewModel(dialogCoordinator, document);
                    permanganate.Subscribe(this);
                    return permanganate;
                case nameof(PolymerViewModel):
                    var polymer = new PolymerViewModel(dialogCoordinator, document);
                    polymer.Subscribe(this);
                    return polymer;
                case nameof(LimeProductsViewModel):
                    var limeProducts = new LimeProductsViewModel(dialogCoordinator, document);
                    limeProducts.Subscribe(this);
                    return limeProducts;
                case nameof(DecarbonationViewModel):
                    var decarbonation = new DecarbonationViewModel(dialogCoordinator, document);
                    decarbonation.Subscribe(this);
                    return decarbonation;
                case nameof(LaborViewModel):
                    var labor = new LaborViewModel(dialogCoordinator, document);
                    labor.Subscribe(this);
                    return labor;
                case nameof(PABondViewModel):
                    var bond = new PABondViewModel(dialogCoordinator, document);
                    bond.Subscribe(this);
                    return bond;
                case nameof(PABondTrustFundViewModel):
                    var bondTrustFund = new PABondTrustFundViewModel(dialogCoordinator, document) { ModuleType = "Bond/Trust Fund" };
                    bondTrustFund.Subscribe(this);
                    return bondTrustFund;
                case nameof(PATrustViewModel):
                    var trust = new PATrustViewModel(dialogCoordinator, document);
                    trust.Subscribe(this);
                    return trust;
                case nameof(PATrustFundViewModel):
                    var trustFund = new PATrustFundViewModel(dialogCoordinator, document);
                    trustFund.Subscribe(this);
                    return trustFund;
                case nameof(TreatmentMixTrainViewModel):
                    return new TreatmentMixTrainViewModel(dialogCoordinator);
                case nameof(pHAveragingViewModel):
                    return new pHAveragingViewModel(dialogCoordinator);
                case nameof(MassBalanceCalculatorViewModel):
                    return new MassBalanceCalculatorViewModel(dialogCoordinator);
                case nameof(WeirsViewModel):
                    return new WeirsViewModel(dialogCoordinator);
                case nameof(FlumesViewModel):
                    return new FlumesViewModel(dialogCoordinator);
                case nameof(CAPipeMethodViewModel):
                    return new CAPipeMethodViewModel(dialogCoordinator);
                case nameof(IronOxidationViewModel):
                    return new IronOxidationViewModel(dialogCoordinator);
                case nameof(PondsViewModel):
                    return new PondsViewModel { ShortName = "Ponds" };
                case nameof(BioReactorViewModel):
                    return new BioReactorViewModel { ShortName = "BioReactor" };
                case nameof(AnoxicLimestoneDrainViewModel):
                    return new AnoxicLimestoneDrainViewModel { ShortName = "AnoxicLimestoneDrain" };
                case nameof(ConveyanceDitchViewModel):
                    return new ConveyanceDitchViewModel { ShortName = "ConveyanceDitch" };
                case nameof(ReactionTankViewModel):
                    return new ReactionTankViewModel { ShortName = "ReactionTank" };
                case nameof(SiteDevelopmentViewModel):
                    return new SiteDevelopmentViewModel { ShortName = "SiteDevelopment" };
                default:
                    throw new ArgumentException("No module for " + viewModelName, nameof(viewModelName));
            }
        }

        private const string ProjectFileFilter = "AMD Treat project file (*.AMDTreatProject)|*.AMDTreatProject";

        /// <summary>
        /// Saves the project: the names, then each opened module that writes itself into a project
        /// document (the modules with an AddModuleElement).
        /// </summary>
        private void SaveProject()
        {
            var saveFileDialog = new SaveFileDialog { Filter = ProjectFileFilter };
            if (saveFileDialog.ShowDialog() == true)
            {
                ProjectDocument().Save(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// The project document: the names as items, and the modules under /module/items/modules.
        /// </summary>
        public XDocument ProjectDocument()
        {
            var document = new XDocument(new XElement("module", new XElement("items",
                new[] { nameof(CompanyName), nameof(ProjectName), nameof(SiteName) }
                    .Select(name => new XElement("item", new XElement("name", name), new XElement("value", PropertyValue(this, name)))),
                new XElement("modules"))));
            foreach (object viewModel in Modules.Select(m => m.ViewModel))
            {
                viewModel.GetType().GetMethod("AddModuleElement")?.Invoke(viewModel, new object[] { document });
            }

            return document;
        }

        /// <summary>
        /// Opens a project file and shows the window of each module it holds.
        /// </summary>
        private void OpenProject()
        {
            var openFileDialog = new OpenFileDialog { Filter = ProjectFileFilter };
            if (openFileDialog.ShowDialog() == true)
            {
                foreach (ModuleItem module in LoadProject(XDocument.Load(openFileDialog.FileName)))
                {
                    ShowWindow(module.ModuleType.Name, module.ViewModel);
                }
            }
        }

        /// <summary>
        /// Restores the names and opens each module of a project document through its view
        /// model's constructor, with a document of its element.
        /// </summary>
        public List<ModuleItem> LoadProject(XDocument document)
        {
            AssignPropertyValues(GetType().GetProperties(), XmlHelper.GetElementNames(document, "items"), document, "items");
            return document.Root.Element("items").Element("modules").Elements("module")
                .Select(module => LoadModule(ProjectModules[(string)module.Element("items").Elements("item")
                    .First(item => (string)item.Element("name") == "ModuleType").Element("value")], new XDocument(module)))
                .ToList();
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
            // The calculation period and rates are those of the first opened module that has them.
            double FirstValue(string propertyName) => viewModels.Select(vm => PropertyValue(vm, propertyName)).OfType<double>().FirstOrDefault();
            var summary = new MainUIPrintViewModel(DialogCoordinator.Instance)
            {
                CompanyName = CompanyName,
                ProjectName = ProjectName,
                SiteName = SiteName,
                GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy"),
                RecapitalizationCostCalculationPeriod = FirstValue("RecapitalizationCostCalculationPeriod"),
                RecapitalizationCostInflationRate = FirstValue("RecapitalizationCostInflationRate"),
                RecapitalizationCostNetRateOfReturn = FirstValue("RecapitalizationCostNetRateOfReturn"),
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
