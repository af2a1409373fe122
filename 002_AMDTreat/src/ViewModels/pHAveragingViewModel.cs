/*
 * Backs the pH averaging tool screen: thirty bindable pH readings, an average derived from them,
 * error and flyout flags, and commands for help, reset, print and file save/open. Each pH setter
 * first copies its value into the phList dictionary under its own property name, then raises
 * change notification with CalcPropertiesStringArray attached, and CalcAveragePh reads phList on
 * every get. The constructor must create phList and fill the property name lists before
 * InitializeDefaults runs, because the defaults go through those same setters. Saving writes every
 * public property to a small XML file found by reflection. Opening loads a chosen file and passes
 * its path to OpenXmlAndAssignValues while InOpenFileMode is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Properties;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;

namespace AMDTreat.ViewModels
{
    public class pHAveragingViewModel : PropertyChangedBase
    {

        #region viewProps

        private string _ModuleType;

        public string ModuleType
        {
            get => _ModuleType;
            set => ChangeAndNotify(ref _ModuleType, value);
        }

        /// <summary>
        /// Plain auto-properties with no change notification, so a bound view only sees what they
        /// hold when it reads them. SaveCurrentFile's reflection still writes them out.
        /// </summary>
        public string CompanyName { get; set; }

        public string ProjectName { get; set; }

        public string SiteName { get; set; }

        private double _pipeDiameter;

        public double PipeDiameter
        {
            get => _pipeDiameter;
            // Passes CalcPropertiesStringArray like the pH setters, so a diameter change leads
            // into the same dependent notification path as a reading change.
            set => ChangeAndNotify(ref _pipeDiameter, value, nameof(PipeDiameter), CalcPropertiesStringArray);

        }

        private double _pH1;

        /// <summary>
        /// All thirty readings follow one pattern: the setter keeps phList in step under the key
        /// equal to the property name, so a renamed property or a mistyped key would leave the
        /// average out of step with the field.
        /// </summary>
        public double pH1
        {
            get => _pH1;
            set
            {
                // A missing key yields 0 in t, so a zero is never added as a new entry. For
                // example, setting pH1 to 0 on a fresh instance adds nothing, while setting it to
                // 7 adds "pH1" = 7, and resetting it afterwards keeps the key with value 0.
                phList.TryGetValue("pH1", out var t);
                if (t != value) phList["pH1"] = value;
                // The dictionary is updated before notifying, so anything that reads CalcAveragePh
                // in response to this notification already sees the new value.
                ChangeAndNotify(ref _pH1, value, nameof(pH1), CalcPropertiesStringArray);
            }

        }

        private double _pH2;

        public double pH2
        {
            get => _pH2;
            set
            {
                phList.TryGetValue("pH2", out var t);
                if (t != value) phList["pH2"] = value;
                ChangeAndNotify(ref _pH2, value, nameof(pH2), CalcPropertiesStringArray);
            }

        }

        private double _pH3;

        public double pH3
        {
            get => _pH3;
            set
            {
                phList.TryGetValue("pH3", out var t);
                if (t != value) phList["pH3"] = value;
                ChangeAndNotify(ref _pH3, value, nameof(pH3), CalcPropertiesStringArray);
            }

        }

        private double _pH4;

        public double pH4
        {
            get => _pH4;
            set
            {
                phList.TryGetValue("pH4", out var t);
                if (t != value) phList["pH4"] = value;
                ChangeAndNotify(ref _pH4, value, nameof(pH4), CalcPropertiesStringArray);
            }

        }

        private double _pH5;

        public double pH5
        {
            get => _pH5;
            set
            {
                phList.TryGetValue("pH5", out var t);
                if (t != value) phList["pH5"] = value;
                ChangeAndNotify(ref _pH5, value, nameof(pH5), CalcPropertiesStringArray);
            }

        }

        private double _pH6;

        public double pH6
        {
            get => _pH6;
            set
            {
                phList.TryGetValue("pH6", out var t);
                if (t != value) phList["pH6"] = value;
                ChangeAndNotify(ref _pH6, value, nameof(pH6), CalcPropertiesStringArray);
            }

        }

        private double _pH7;

        public double pH7
        {
            get
            {
                return _pH7;
            }
            set
            {
                phList.TryGetValue("pH7", out var t);
                if (t != value) phList["pH7"] = value;
                ChangeAndNotify(ref _pH7, value, nameof(pH7), CalcPropertiesStringArray);
            }

        }

        private double _pH8;

        public double pH8
        {
            get => _pH8;
            set
            {
                phList.TryGetValue("pH8", out var t);
                if (t != value) phList["pH8"] = value;
                ChangeAndNotify(ref _pH8, value, nameof(pH8), CalcPropertiesStringArray);
            }
        }

        private double _pH9;

        public double pH9
        {
            get => _pH9;
            set
            {
                phList.TryGetValue("pH9", out var t);
                if (t != value) phList["pH9"] = value;
                ChangeAndNotify(ref _pH9, value, nameof(pH9), CalcPropertiesStringArray);
            }
        }

        private double _pH10;

        public double pH10
        {
            get => _pH10;
            set
            {
                phList.TryGetValue("pH10", out var t);
                if (t != value) phList["pH10"] = value;
                ChangeAndNotify(ref _pH10, value, nameof(pH10), CalcPropertiesStringArray);
            }
        }

        private double _pH11;

        public double pH11
        {
            get
            {
                return _pH11;
            }
            set
            {
                phList.TryGetValue("pH11", out var t);
                if (t != value) phList["pH11"] = value;
                ChangeAndNotify(ref _pH11, value, nameof(pH11), CalcPropertiesStringArray);
            }

        }

        private double _pH12;

        public double pH12
        {
            get => _pH12;
            set
            {
                phList.TryGetValue("pH12", out var t);
                if (t != value) phList["pH12"] = value;
                ChangeAndNotify(ref _pH12, value, nameof(pH12), CalcPropertiesStringArray);
            }
        }

        private double _pH13;

        public double pH13
        {
            get => _pH13;
            set
            {
                phList.TryGetValue("pH13", out var t);
                if (t != value) phList["pH13"] = value;
                ChangeAndNotify(ref _pH13, value, nameof(pH13), CalcPropertiesStringArray);
            }
        }

        private double _pH14;

        public double pH14
        {
            get => _pH14;
            set
            {
                phList.TryGetValue("pH14", out var t);
                if (t != value) phList["pH14"] = value;
                ChangeAndNotify(ref _pH14, value, nameof(pH14), CalcPropertiesStringArray);
            }
        }

        private double _pH15;

        public double pH15
        {
            get => _pH15;
            set
            {
                phList.TryGetValue("pH15", out var t);
                if (t != value) phList["pH15"] = value;
                ChangeAndNotify(ref _pH15, value, nameof(pH15), CalcPropertiesStringArray);
            }
        }

        private double _pH16;

        public double pH16
        {
            get => _pH16;
            set
            {
                phList.TryGetValue("pH16", out var t);
                if (t != value) phList["pH16"] = value;
                ChangeAndNotify(ref _pH16, value, nameof(pH16), CalcPropertiesStringArray);
            }
        }

        private double _pH17;

        public double pH17
        {
            get => _pH17;
            set
            {
                phList.TryGetValue("pH17", out var t);
                if (t != value) phList["pH17"] = value;
                ChangeAndNotify(ref _pH17, value, nameof(pH17), CalcPropertiesStringArray);
            }
        }

        private double _pH18;

        public double pH18
        {
            get => _pH18;
            set
            {
                phList.TryGetValue("pH18", out var t);
                if (t != value) phList["pH18"] = value;
                ChangeAndNotify(ref _pH18, value, nameof(pH18), CalcPropertiesStringArray);
            }
        }

        private double _pH19;

        public double pH19
        {
            get => _pH19;
            set
            {
                phList.TryGetValue("pH19", out var t);
                if (t != value) phList["pH19"] = value;
                ChangeAndNotify(ref _pH19, value, nameof(pH19), CalcPropertiesStringArray);
            }
        }

        private double _pH20;

        public double pH20
        {
            get => _pH20;
            set
            {
                phList.TryGetValue("pH20", out var t);
                if (t != value) phList["pH20"] = value;
                ChangeAndNotify(ref _pH20, value, nameof(pH20), CalcPropertiesStringArray);
            }
        }

        private double _pH21;

        public double pH21
        {
            get => _pH21;
            set
            {
                phList.TryGetValue("pH21", out var t);
                if (t != value) phList["pH21"] = value;
                ChangeAndNotify(ref _pH21, value, nameof(pH21), CalcPropertiesStringArray);
            }
        }

        private double _pH22;

        public double pH22
        {
            get => _pH22;
            set
            {
                phList.TryGetValue("pH22", out var t);
                if (t != value) phList["pH22"] = value;
                ChangeAndNotify(ref _pH22, value, nameof(pH22), CalcPropertiesStringArray);
            }
        }

        private double _pH23;

        public double pH23
        {
            get => _pH23;
            set
            {
                phList.TryGetValue("pH23", out var t);
                if (t != value) phList["pH23"] = value;
                ChangeAndNotify(ref _pH23, value, nameof(pH23), CalcPropertiesStringArray);
            }
        }

        private double _pH24;

        public double pH24
        {
            get => _pH24;
            set
            {
                phList.TryGetValue("pH24", out var t);
                if (t != value) phList["pH24"] = value;
                ChangeAndNotify(ref _pH24, value, nameof(pH24), CalcPropertiesStringArray);
            }
        }

        private double _pH25;

        public double pH25
        {
            get => _pH25;
            set
            {
                phList.TryGetValue("pH25", out var t);
                if (t != value) phList["pH25"] = value;
                ChangeAndNotify(ref _pH25, value, nameof(pH25), CalcPropertiesStringArray);
            }
        }

        private double _pH26;

        public double pH26
        {
            get => _pH26;
            set
            {
                phList.TryGetValue("pH26", out var t);
                if (t != value) phList["pH26"] = value;
                ChangeAndNotify(ref _pH26, value, nameof(pH26), CalcPropertiesStringArray);
            }
        }

        private double _pH27;

        public double pH27
        {
            get => _pH27;
            set
            {
                phList.TryGetValue("pH27", out var t);
                if (t != value) phList["pH27"] = value;
                ChangeAndNotify(ref _pH27, value, nameof(pH27), CalcPropertiesStringArray);
            }
        }

        private double _pH28;

        public double pH28
        {
            get => _pH28;
            set
            {
                phList.TryGetValue("pH28", out var t);
                if (t != value) phList["pH28"] = value;
                ChangeAndNotify(ref _pH28, value, nameof(pH28), CalcPropertiesStringArray);
            }
        }

        private double _pH29;

        public double pH29
        {
            get => _pH29;
            set
            {
                phList.TryGetValue("pH29", out var t);
                if (t != value) phList["pH29"] = value;
                ChangeAndNotify(ref _pH29, value, nameof(pH29), CalcPropertiesStringArray);
            }
        }

        private double _pH30;

        /// <summary>
        /// Last of the readings. Adding another reading means a new field, a setter with a matching
        /// key, and an entry in InitializeDefaults' chained assignment.
        /// </summary>
        public double pH30
        {
            get => _pH30;
            set
            {
                phList.TryGetValue("pH30", out var t);
                if (t != value) phList["pH30"] = value;
                ChangeAndNotify(ref _pH30, value, nameof(pH30), CalcPropertiesStringArray);
            }
        }

        #endregion viewProps

       
        /// <summary>
        /// Sets the error flags together and opens the error flyout. The full ErrorMessage is left
        /// empty while the short message carries the text shown to the user.
        /// </summary>
        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "ERROR - This value cannot be Equal to or Larger than the Pipe Diameter. The value you just entered will be replaced with Pipe Diameter minus 0.01. ";
        }




        /// <summary>
        /// Clears everything ShowMajorError sets and closes the flyout, returning the error state
        /// to its starting values.
        /// </summary>
        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
            IsOpenFlyoutError = false;
        }

        private bool _isError;

        public bool IsError
        {
            get => _isError;
            // Unlike IsMajorError, this setter also passes CalcPropertiesStringArray, so toggling
            // the error state goes through the same dependent notification path as the inputs.
            set => ChangeAndNotify(ref _isError, value, nameof(IsError), CalcPropertiesStringArray);

        }


        private bool _isMajorError;

        public bool IsMajorError
        {
            get => _isMajorError;
            set => ChangeAndNotify(ref _isMajorError, value);
        }


        private string _errorMessage;

        public string ErrorMessage
        {
            get => _errorMessage;
            set => ChangeAndNotify(ref _errorMessage, value);
        }

        private string _errorMessageShort;

        public string ErrorMessageShort
        {
            get => _errorMessageShort;
            set => ChangeAndNotify(ref _errorMessageShort, value);
        }



        private bool _isOpenFlyoutError;

        public bool IsOpenFlyoutError
        {
            get => _isOpenFlyoutError;
            set => ChangeAndNotify(ref _isOpenFlyoutError, value);
        }


        private bool _isOpenProjectInfo;

        public bool IsOpenProjectInfo
        {
            get => _isOpenProjectInfo;
            set => ChangeAndNotify(ref _isOpenProjectInfo, value);
        }


        private bool _isOpenFlyoutModule;

        public bool IsOpenFlyoutModule
        {
            get => _isOpenFlyoutModule;
            set => ChangeAndNotify(ref _isOpenFlyoutModule, value);
        }


        #region DynamicValues

        /// <summary>
        /// Filled once in the constructor from this instance's property names. The private setter
        /// keeps it from being replaced from outside.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }

        /// <summary>
        /// Derived in the constructor from PropertiesStringList filtered with "Calc", and handed to
        /// ChangeAndNotify by the pH, PipeDiameter and IsError setters. It is assigned before
        /// InitializeDefaults, so the first setter calls already receive it.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }


        /// <summary>
        /// Keys are "pH1" through "pH30". An entry exists only once its reading has held a nonzero
        /// value, and after that it stays even if the reading returns to 0.
        /// </summary>
        public Dictionary<string, double> phList { get; set; }


        private double _calAveragePh;

        public double CalcAveragePh
        {
            // Recomputed on every read from all values currently in phList. Readings never set to
            // nonzero are absent, but ones reset to 0 take part as zeros. Example: set pH1 = 7 and
            // pH2 = 5, then reset, and the list passed in is [0, 0].
            get => pHAveragingCalculations.CalcAveragePh(phList.Values.ToList());
            // The setter stores into _calAveragePh and notifies, but the getter never reads that
            // field, so what bindings see is always the fresh calculation.
            set => ChangeAndNotify(ref _calAveragePh, value);
        }

        #endregion dynamic values


        #region Commands

        /// <summary>
        /// Supplied through the constructor and used only to show the about dialog.
        /// </summary>
        readonly IDialogCoordinator _dialogCoordinator;

        private ICommand _showMessageDialogCommandpHAveraging;

        public ICommand ShowMessageDialogCommandpHAveraging
        {
            get
            {

                // Created on first access and cached in the field, so every binding shares one
                // command instance. CanExecute always returns true.
                return _showMessageDialogCommandpHAveraging ?? (_showMessageDialogCommandpHAveraging = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infopHAveraging;

                        // The coordinator uses this view model as the dialog context to find the
                        // window it belongs to. The text comes from the infopHAveraging resource.
                        await _dialogCoordinator.ShowMessageAsync(this, "About pH Averaging Tool", message);

                    }


                });


            }

        }
        private ICommand _resetPhValues;

        public ICommand ResetPhValues
        {
            get
            {
                return _resetPhValues ?? (_resetPhValues = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        // Resetting goes through InitializeDefaults and therefore through every
                        // setter, so phList entries and notifications are updated along with the
                        // fields.
                        InitializeDefaults();
                    }
                });
            }
        }


        /// <summary>
        /// Replaced with a new window on each preview or print, so it only refers to the most
        /// recent one.
        /// </summary>
        public PrintDialogpHAveraging printWindow;
        private ICommand _showMessageDialogCommandPrintPreview;

        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {

                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        printWindow = new PrintDialogpHAveraging();
                        // The date string is set before the window gets this view model as its
                        // DataContext, so it is in place when the window first reads it. The
                        // format gives "Printed on", a line break, then month/day/year.
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        printWindow.DataContext = this;
                        // Show is non-modal, so the user can keep editing while the preview is
                        // open, and the preview binds to this same instance.
                        printWindow.Show();
                    }


                });


            }

        }


        private ICommand _showMessageDialogCommandPrint;

        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {

                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {

                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        // Hands this view model to the dialog's constructor instead of setting
                        // DataContext and calling Show as the preview does. The date is set first,
                        // as in the preview.
                        printWindow = new PrintDialogpHAveraging(this);

                    }


                });


            }

        }

        /// <summary>
        /// No change notification, so it must be set before any view binds to it, as both print
        /// commands do.
        /// </summary>
        public string GetCurrentDate { get; set; }

        private string _saveFileName;
        public string SaveFileName
        {
            get => _saveFileName;
            set => ChangeAndNotify(ref _saveFileName, value);
        }

        #endregion 

        /// <summary>
        /// The chained assignment runs right to left: pH30 is assigned first and pH1 last, and each
        /// setter receives 0. This keeps phList and notifications consistent, unlike writing the
        /// backing fields directly.
        /// </summary>
        private void InitializeDefaults()
        {
            pH1 = pH2 = pH3 = pH4 = pH5 = pH6 = pH7 = pH8 = pH9 = pH10 = pH11 = pH12 = pH13 = pH14 = pH15 = pH16 = pH17 = pH18 = pH19 = pH20 = pH21 = pH22 = pH23 = pH24 = pH25 = pH26 = pH27 = pH28 = pH29 = pH30 = 0;

        }

        /// <summary>
        /// Get-only, assigned once in the constructor with RelayCommand wrappers around
        /// OpenCurrentFile and SaveCurrentFile.
        /// </summary>
        public System.Windows.Input.ICommand OpenCommand { get; }
        public System.Windows.Input.ICommand SaveCommand { get; }

        public void SaveCurrentFile()
        {

            List<Item> theItems = new List<Item>();

            // Reads every public property of the runtime type, including commands, lists, phList
            // and the module values. Reading CalcAveragePh here runs the average calculation at
            // save time.
            foreach (var property in GetType().GetProperties())
            {
                theItems.Add(new Item(property.Name, property.GetValue(this)));
            }

            //Open the SaveDialog
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The filter limits the dialog to *.pHTool files, and the default name "pHTool" gets
            // that extension.
            saveFileDialog.Filter = "pH Averaging Tool file (*.pHTool)|*.pHTool";
            saveFileDialog.FileName = "pHTool";
            // ShowDialog returns a nullable bool. Only an explicit true writes the file, so a
            // cancelled dialog writes nothing.
            if (saveFileDialog.ShowDialog() == true)
            {

                XDocument xDocument = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes")
                );

                // Produces a tool root with one items element, holding one item per property: for
                // example an item with name pH1 and value 7, in the order reflection returned the
                // properties.
                xDocument.Add(
                    new XElement("tool",
                        new XElement("items", from item in theItems
                                              select new XElement("item",
                                                  new XElement("name", item.Name),
                                                  new XElement("value", item.Value)))));

                // Writes to the path chosen in the dialog, replacing any existing file there.
                xDocument.Save(saveFileDialog.FileName);

            }

            // Runs whether the user saved or cancelled, so the module flyout always closes after a
            // save attempt.
            IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// True only while OpenCurrentFile is running, so other code can tell values being set from
        /// a file apart from user edits.
        /// </summary>
        public bool InOpenFileMode { get; set; }
        public void OpenCurrentFile()
        {
            // Set before the dialog opens and cleared at the end. Nothing here resets it if
            // loading throws, so an exception from a malformed file leaves it true and the flyout
            // open.
            InOpenFileMode = true;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "pH Averaging Tool file (*.pHTool)|*.pHTool";

            if (openFileDialog.ShowDialog() == true)
            {
                // Loads and parses the file. A file that is not well-formed XML throws here,
                // before any values are assigned.
                XDocument xDocument = XDocument.Load(openFileDialog.FileName);

                //Open XML and Assign values
                OpenXmlAndAssignValues(openFileDialog.FileName);

            }

            InOpenFileMode = false;
            IsOpenFlyoutModule = false;

        }

        /// <summary>
        /// Order matters here: phList and the property name lists must exist before
        /// InitializeDefaults runs, because its setters read and write them.
        /// </summary>
        public pHAveragingViewModel(IDialogCoordinator dialogCoordinator)
        {
            _dialogCoordinator = dialogCoordinator;

            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);

            // Must be created before any pH setter runs, because each setter calls TryGetValue and
            // writes into it.
            phList = new Dictionary<string, double>();


            // The name list is taken from this instance and then filtered with "Calc" to build the
            // array the notifying setters pass on.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");
                

            ModuleType = "";
            ModuleName = "pH Averaging";
            ModuleTreatmentType = "Tools";
            ModuleId = random.Next(1000);
            SaveFileName = "pHAveraging";

            // Runs last, once the dictionary, name lists and module values are in place, so every
            // reading starts at 0 through its setter.
            InitializeDefaults();


        
        }

    }
}
