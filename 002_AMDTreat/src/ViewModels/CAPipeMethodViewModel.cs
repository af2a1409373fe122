/*
 * Holds the inputs and results of the California pipe flow tool for a WPF view. A pipe diameter
 * and a distance from the top of the pipe feed CaliforniaPipeCalculations, and the flow rates in
 * CFS, MGD and GPM are recomputed from them on every read. The input setters pass the list of Calc
 * property names along with each change, and the distance setter checks its value against the
 * diameter, which drives the error flags and flyout. Commands show an info dialog, a print preview
 * or a print window bound to this object, and save or open inputs as an XML file of property name
 * and value pairs.
 */
using MahApps.Metro.Controls.Dialogs;
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Utilities;
using AMDTreat.Views;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using System.Reflection;

namespace AMDTreat.ViewModels
{
    public class CAPipeMethodViewModel : PropertyChangedBase
    {


        #region Backing Fields

        private string _ModuleType;

        private double _pipeDiameter;
        private double _distanceFromTopOfPipe;

        private bool _isError, _isMajorError;
        private string _errorMessage, _errorMessageShort;
        private bool _isOpenFlyoutError, _isOpenProjectInfo;
        private bool _isOpenFlyoutModule;

        private double _calcFlowRateInCFS;
        private double _calcFlowRateInMGD;
        private double _calcFlowRateInGPM;

        #endregion

        #region Module properties
        public string ModuleType { get => _ModuleType; set => ChangeAndNotify(ref _ModuleType, value); }

        public string CompanyName { get; set; }
        public string ProjectName { get; set; }
        public string SiteName { get; set; }

        public double PipeDiameter
        {
            get => _pipeDiameter;

            set
            {
                // Passing CalcPropertiesStringArray with the change ties the Calc outputs to this
                // input. The distance is not rechecked here, so the limit only applies to the new
                // diameter on a later set of DistanceFromTopOfPipe.
                ChangeAndNotify(ref _pipeDiameter, value, nameof(PipeDiameter), CalcPropertiesStringArray);
            }
        }

        public double DistanceFromTopOfPipe
        {
            get => _distanceFromTopOfPipe;

            set
            {
                // Zero is let through so that the start-up reset to 0 with a diameter of 0 raises
                // no error. Any other gap at or above a nonzero diameter is clamped, e.g. diameter 12
                // and gap 12 gives 11.99.
                if (value >= PipeDiameter && value != 0 && PipeDiameter != 0)
                {
                    // The check reads the diameter as it stands now, so the diameter has to be set
                    // before the distance for the limit to apply.
                    ShowMajorError();
                    value = PipeDiameter - 0.01;
                }
                else
                {
                    // An accepted value clears error flags left by an earlier rejected entry and
                    // closes the error flyout.
                    ShowNoError();
                }

                ChangeAndNotify(ref _distanceFromTopOfPipe, value, nameof(DistanceFromTopOfPipe), CalcPropertiesStringArray);
            }

        }

        /// <summary>
        /// Only the short message carries text; the long one is emptied.
        /// </summary>
        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "ERROR - This value cannot be Equal to or Larger than the Pipe Diameter. The value you just entered will be replaced with Pipe Diameter minus 0.01. ";
        }
        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
            IsOpenFlyoutError = false;
        }

        #endregion

        #region Calc Properties

        /// <summary>
        /// Like the input setters, IsError passes the Calc property names along with its change.
        /// </summary>
        public bool IsError { get => _isError; set => ChangeAndNotify(ref _isError, value, nameof(IsError), CalcPropertiesStringArray); }
        public bool IsMajorError { get => _isMajorError; set => ChangeAndNotify(ref _isMajorError, value); }

        public string ErrorMessage { get => _errorMessage; set => ChangeAndNotify(ref _errorMessage, value); }
        public string ErrorMessageShort { get => _errorMessageShort; set => ChangeAndNotify(ref _errorMessageShort, value); }

        public bool IsOpenFlyoutError { get => _isOpenFlyoutError; set => ChangeAndNotify(ref _isOpenFlyoutError, value); }

        public bool IsOpenProjectInfo { get => _isOpenProjectInfo; set => ChangeAndNotify(ref _isOpenProjectInfo, value); }

        public bool IsOpenFlyoutModule { get => _isOpenFlyoutModule; set => ChangeAndNotify(ref _isOpenFlyoutModule, value); }

        public List<string> PropertiesStringList { get; private set; }

        /// <summary>
        /// Filled in the constructor by filtering PropertiesStringList with "Calc", before any
        /// input setter runs.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }
        #endregion

        #region Calcs

        public double CalcFlowRateInCFS
        {
            get
            {
                // Recomputed from the current diameter and distance on each read, so the result
                // follows the inputs and not what was last assigned. A NaN result is shown as 0.
                double value = CaliforniaPipeCalculations.CalcFlowRateInCFS(PipeDiameter, DistanceFromTopOfPipe);
                return double.IsNaN(value) ? 0 : value;
            }
            set { ChangeAndNotify(ref _calcFlowRateInCFS, value); }
        }
        public double CalcFlowRateInMGD
        {
            get
            {
                // Same pattern as CFS: recomputed on each read, and NaN is shown as 0.
                double value = CaliforniaPipeCalculations.CalcFlowRateInMGD(PipeDiameter, DistanceFromTopOfPipe);
                return double.IsNaN(value) ? 0 : value;
            }
            set { ChangeAndNotify(ref _calcFlowRateInMGD, value); }
        }
        public double CalcFlowRateInGPM
        {
            get
            {
                // Same pattern as CFS: recomputed on each read, and NaN is shown as 0.
                double value = CaliforniaPipeCalculations.CalcFlowRateInGPM(PipeDiameter, DistanceFromTopOfPipe);
                return double.IsNaN(value) ? 0 : value;
            }
            set { ChangeAndNotify(ref _calcFlowRateInGPM, value); }
        }

        #endregion

        #region Dialogs
        //The popup dialogs
        private IDialogCoordinator _dialogCoordinator;
        private ICommand _showMessageDialogCommandCAPipeMethod;

        public PrintDialogCAPipeMethod printWindow;
        private ICommand _showMessageDialogCommandPrintPreview;
        private ICommand _showMessageDialogCommandPrint;
        public ICommand ShowMessageDialogCommandCAPipeMethod
        {
            get
            {
                // Created on first access and reused after that; the dialog shows the
                // infoCAPipeMethod resource text with this view model as its context.
                return _showMessageDialogCommandCAPipeMethod ??
                       (_showMessageDialogCommandCAPipeMethod = new SimpleCommand { CanExecuteDelegate = x => true, ExecuteDelegate = async x =>
                       {
                           var text = Properties.Resources.infoCAPipeMethod;
                           await _dialogCoordinator.ShowMessageAsync(this, "About Califronia Pipe Method", text);
                       } });
            }
        }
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
                               printWindow = new PrintDialogCAPipeMethod();
                               // The date is set before the window gets this object as
                               // DataContext. The '/' in the format is the current culture's date
                               // separator.
                               GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                               printWindow.DataContext = this;

                               // Show opens the preview without blocking; each run creates a new
                               // window and replaces the printWindow reference.
                               printWindow.Show();
                           }
                       });
            }
        }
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
                               // As with the preview, the date is set first. Here the window takes
                               // this object through its constructor and is not shown by this
                               // command.
                               GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                               printWindow = new PrintDialogCAPipeMethod(this);
                           }
                       });
            }
        }


        /// <summary>
        /// A plain auto property with no change notification, which is why both print commands set
        /// it before the window binds.
        /// </summary>
        public string GetCurrentDate { get; set; }
        #endregion

        #region Save/Open Inputs
        private string _saveFileName;
        #endregion

        public string SaveFileName { get => _saveFileName; set => ChangeAndNotify(ref _saveFileName, value); }

        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }

        public void SaveCurrentFile()
        {
            var items = new List<Item>();

            // Every public property is captured, including outputs, flags, commands and lists, not
            // only the two inputs. Values are read before the dialog opens, so this step runs even
            // when saving is cancelled.
            foreach (var propertyInfo in GetType().GetProperties())
            {
                items.Add(new Item(propertyInfo.Name, propertyInfo.GetValue(this)));
            }

            var fileDialog = new SaveFileDialog
            {
                Filter = "CA Pipe Tool file (*.CAPipeTool)|*.CAPipeTool",
                FileName = "CAPipeTool"
            };

            if (fileDialog.ShowDialog() == true)
            {
                XDocument xdoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
                // The layout is tool, then items, then one item per property with name and value
                // children.
                xdoc.Add(new XElement("tool",
                                        new XElement("items",
                                           from item in items
                                           select new XElement("item",
                                            new XElement("name", item.Name),
                                            new XElement("value", item.Value)))));
                xdoc.Save(fileDialog.FileName);
            }

            // The module flyout closes whether the file was saved or the dialog was cancelled.
            IsOpenFlyoutModule = false;

        }



        public bool InOpenFileMode { get; set; }

        public void OpenCurrentFile()
        {
            // The flag stays true only while the dialog and load run. It is reset afterwards
            // whether or not a file was picked.
            InOpenFileMode = true;

            var fileDialog = new OpenFileDialog
            {
                Filter = "CA Pipe Tool file (*.CAPipeTool)|*.CAPipeTool",
            };

            if (fileDialog.ShowDialog() == true)
            {
                var xdoc = XDocument.Load(fileDialog.FileName);
                // OpenXmlAndAssignValues receives the path, not the XDocument loaded just above.
                OpenXmlAndAssignValues(fileDialog.FileName);
            }

            InOpenFileMode = false;
            IsOpenFlyoutModule = false;
        }



        /// <summary>
        /// Constructor
        /// </summary>

        public CAPipeMethodViewModel(IDialogCoordinator dialogCoordinator)
        {
            // Stored first because the info dialog command uses it to show its message.
            _dialogCoordinator = dialogCoordinator;
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);

            // Names are gathered before any input is assigned, because the PipeDiameter,
            // DistanceFromTopOfPipe and IsError setters pass CalcPropertiesStringArray with each
            // change.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            

            ModuleType = "";

            ModuleName = "California Pipe Method";
            ModuleTreatmentType = "Tools";
            ModuleId = random.Next(1000);

            # region ASSIGN VALUES
            //First check for data file, and load values if data is present
            OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-weirs.xml"));
            //Next set everything to the defaults for the module
            PipeDiameter = 0.0;
            // The defaults file is read first, then diameter and distance are set to 0, so both
            // inputs start at 0 whatever the file holds. The diameter goes first; with both at 0,
            // the distance check takes the zero exemption and clears the error state.
            DistanceFromTopOfPipe = 0.0;

            #endregion

            # region INPUT REPORTING
            SaveFileName = "CaliforniaPipeMethod";

            #endregion




        }




    }
}
