/*
 * Builds a treatment-train view model ready for input. It binds the mineral-picker and step
 * commands to their handlers, records the class's property names and the subset filtered by
 * "Calc", clears the error state and fills the drop-downs. It then creates eleven watched step
 * lists, the master and output lists, and eleven module choice lists. It ends by making sure the
 * default workspace folder exists and only then opening the workspace, so the fallback folder is
 * in place before it can be used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using AMDTreat.Commands;
using AMDTreat.Models;
using MahApps.Metro.Controls.Dialogs;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        #region Constructor
        /// <summary>
        /// The train has no data file of its own: the source waters and the steps are entered in
        /// the window, and only the workspace folder is read from CurrentData/Workspace.xml.
        /// </summary>
        public TreatmentMixTrainViewModel(IDialogCoordinator dialogCoordinator)
        {
            // Kept in the field so later methods can show MahApps dialogs through this
            // coordinator.
            _dialogCoordinator = dialogCoordinator;

            // Each mineral command passes the chosen item to its Set...Types handler; the window's
            // ComboBox_SelectionChanged runs these through the Tag of each list.
            SetCalciteNameCommand = new RelayCommandWithParameter(SetCalciteTypes);
            SetFerricHydroxideNameCommand = new RelayCommandWithParameter(SetFerricHydroxideTypes);
            SetGibbsiteNameCommand = new RelayCommandWithParameter(SetGibbsiteTypes);
            SetBasaluminiteNameCommand = new RelayCommandWithParameter(SetBasaluminiteTypes);
            SetSchwertmanniteNameCommand = new RelayCommandWithParameter(SetSchwertmanniteTypes);
            SetFeCO3MnCO3NameCommand = new RelayCommandWithParameter(SetFeCO3MnCO3Types);
            SetSteadyStatelogpCO2NameCommand = new RelayCommandWithParameter(SetSteadyStatelogpCO2Types);

            // One command per step, eleven in all, matching MaximumSteps = 11 in
            // TreatmentPathologyCharacteristics.
            SetTreatmentModuleStep1Command = new RelayCommandWithParameter(SetTreatmentModuleStep1);
            SetTreatmentModuleStep2Command = new RelayCommandWithParameter(SetTreatmentModuleStep2);
            SetTreatmentModuleStep3Command = new RelayCommandWithParameter(SetTreatmentModuleStep3);
            SetTreatmentModuleStep4Command = new RelayCommandWithParameter(SetTreatmentModuleStep4);
            SetTreatmentModuleStep5Command = new RelayCommandWithParameter(SetTreatmentModuleStep5);
            SetTreatmentModuleStep6Command = new RelayCommandWithParameter(SetTreatmentModuleStep6);
            SetTreatmentModuleStep7Command = new RelayCommandWithParameter(SetTreatmentModuleStep7);
            SetTreatmentModuleStep8Command = new RelayCommandWithParameter(SetTreatmentModuleStep8);
            SetTreatmentModuleStep9Command = new RelayCommandWithParameter(SetTreatmentModuleStep9);
            SetTreatmentModuleStep10Command = new RelayCommandWithParameter(SetTreatmentModuleStep10);
            SetTreatmentModuleStep11Command = new RelayCommandWithParameter(SetTreatmentModuleStep11);

            // Takes no parameter, so the window can recompute the total retention time on demand.
            RefreshRetentionTimeCommand = new RelayCommand(UpdateTotalRetentionTime);

            // Names are read from this instance; the "Calc" subset in the next line is taken from
            // this same list, so the order of these two calls matters.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            // Resets every error flag and message, so the window opens with the error flyout
            // closed.
            ShowNoError();
            InitiatializeDropDowns();

            // Each step list is watched, so adding or removing a step's rows renumbers the steps
            // and rebuilds the master list that RunPhreeq walks.
            TreatmentMixItemList = CreateStepList();
            TreatmentMixItemList2 = CreateStepList();
            TreatmentMixItemList3 = CreateStepList();
            TreatmentMixItemList4 = CreateStepList();
            TreatmentMixItemList5 = CreateStepList();
            TreatmentMixItemList6 = CreateStepList();
            TreatmentMixItemList7 = CreateStepList();
            TreatmentMixItemList8 = CreateStepList();
            TreatmentMixItemList9 = CreateStepList();
            TreatmentMixItemList10 = CreateStepList();
            TreatmentMixItemList11 = CreateStepList();
            // Made with a plain constructor rather than CreateStepList, so changes to the master
            // list do not raise TreatmentMixItemCollectionChanged.
            MasterTreatmentMixItemList = new ObservableCollection<TreatmentMixItem>();
            TreatmentMixItemListOutput = new ObservableCollection<TreatmentMixItemOutput>();

            // Every step offers the chemical modules too, since RunPhreeq and ReadExcelOutput
            // handle them at any step.
            TreatmentModulesStep1 = CreateModuleChoices();
            // Each step gets its own List instance, so changing one step's choices leaves the
            // others alone.
            TreatmentModulesStep2 = CreateModuleChoices();
            TreatmentModulesStep3 = CreateModuleChoices();
            TreatmentModulesStep4 = CreateModuleChoices();
            TreatmentModulesStep5 = CreateModuleChoices();
            TreatmentModulesStep6 = CreateModuleChoices();
            TreatmentModulesStep7 = CreateModuleChoices();
            TreatmentModulesStep8 = CreateModuleChoices();
            TreatmentModulesStep9 = CreateModuleChoices();
            TreatmentModulesStep10 = CreateModuleChoices();
            TreatmentModulesStep11 = CreateModuleChoices();

            // An empty Workspace in Workspace.xml falls back to the folder the titration program
            // keeps its files in, under the user's Documents.
            workspaceDefault = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AMDTreat_geochem_data");
            // CreateDirectory does nothing when the folder already exists, so every construction
            // can call it.
            Directory.CreateDirectory(workspaceDefault);
            // Runs last, after every list and the default folder are set up.
            OpenWorkSpace();
        }

        /// <summary>
        /// Every list it returns shares the one TreatmentMixItemCollectionChanged handler.
        /// </summary>
        private ObservableCollection<TreatmentMixItem> CreateStepList()
        {
            var itemList = new ObservableCollection<TreatmentMixItem>();
            itemList.CollectionChanged += TreatmentMixItemCollectionChanged;
            return itemList;
        }

        private List<GeneralItem> CreateModuleChoices()
        {
            var modules = new List<GeneralItem>();
            // Every step passes the same true flag, so all eleven lists get the same set of
            // modules.
            CreateTreatmentModules(modules, true);
            return modules;
        }
        #endregion
    }
}
