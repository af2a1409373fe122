/*
 * Backs a mass balance calculator for two discharges. Each discharge has a flow rate and
 * concentrations of iron, aluminium, manganese and acidity, and each Calc property works out a
 * combined concentration or a per-day or per-year load from those inputs. It does this through
 * MassBalanceCalculations on every read, rather than from a stored field. Input setters pass
 * CalcPropertiesStringArray, the property names filtered by "Calc", to ChangeAndNotify, so the
 * constructor fills that array before it loads any data. Saving writes every public property into
 * an XML file of name/value items, and opening hands a chosen file to OpenXmlAndAssignValues. The
 * other commands show an about box and print windows bound to this same instance.
 */
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Properties;
using AMDTreat.Utilities;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Xml.Linq;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Change notification comes from PropertyChangedBase through ChangeAndNotify, which each
    /// setter below calls with its backing field and the new value.
    /// </summary>
    public class MassBalanceCalculatorViewModel : PropertyChangedBase
    {
        private string _ModuleType;
        /// <summary>
        /// The setter passes no list of property names, unlike the discharge inputs. The
        /// constructor sets it to an empty string.
        /// </summary>
        public string ModuleType
        {
            get { return _ModuleType; }
            set
            {
                ChangeAndNotify(ref _ModuleType, value);
            }
        }
        /// <summary>
        /// These are plain auto-properties with no notification. CreatePrintVM copies them into the
        /// print view model, and the print windows get this instance as their DataContext. Because
        /// they are public, SaveCurrentFile also writes them out.
        /// </summary>
        public string CompanyName { get; set; }
        public string ProjectName { get; set; }
        public string SiteName { get; set; }
        /// <summary>
        /// Both print commands overwrite this with "Printed on", a line break, and the current date
        /// in month/day/year form. The "/" in the format string becomes the current culture's date
        /// separator.
        /// </summary>
        public string GetCurrentDate { get; set; }
        private bool _isOpenProjectInfo;
        /// <summary>
        /// CreatePrintVM sets this to false, and so does the constructor after the defaults are
        /// loaded.
        /// </summary>
        public bool IsOpenProjectInfo
        {
            get { return _isOpenProjectInfo; }
            set { ChangeAndNotify(ref _isOpenProjectInfo, value); }

        }

        private bool _isOpenFlyoutModule;
        /// <summary>
        /// SaveCurrentFile and OpenCurrentFile set this to false whether or not the user confirmed
        /// the file dialog.
        /// </summary>
        public bool IsOpenFlyoutModule
        {
            get { return _isOpenFlyoutModule; }
            set { ChangeAndNotify(ref _isOpenFlyoutModule, value); }

        }

        /// <summary>
        /// Filled once in the constructor from Helpers.GetNamesOfClassProperties(this). The private
        /// setter stops code outside the class from replacing it.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }
        /// <summary>
        /// This is null until the constructor assigns it. Any input setter that runs before then
        /// passes null to ChangeAndNotify instead of the Calc names.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }

        /* Property Definition */
        private double _discharge1flowRate;
        /// <summary>
        /// This is an input. The combined flow, every discharge 1 load, and every combined value
        /// read it, so it is the widest-reaching setter in the class.
        /// </summary>
        public double Discharge1FlowRate
        {
            get { return _discharge1flowRate; }
            set
            {
                ChangeAndNotify(ref _discharge1flowRate, value, CalcPropertiesStringArray);
            }
        }
        private double _discharge2flowRate;
        public double Discharge2FlowRate
        {
            get { return _discharge2flowRate; }
            set
            {
                ChangeAndNotify(ref _discharge2flowRate, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedflowRate;
        /// <summary>
        /// The getter always recomputes from the two flow rates and never reads
        /// _calcCombinedflowRate. A value assigned through the setter, including one restored from
        /// a file, is stored but is not what later reads return.
        /// </summary>
        public double CalcCombinedFlowRate
        {
            get { return MassBalanceCalculations.CalcCombinedFlowRate(Discharge1FlowRate, Discharge2FlowRate); }
            set
            {
                ChangeAndNotify(ref _calcCombinedflowRate, value, CalcPropertiesStringArray);
            }
        }
        private double _discharge1IronConcentrationMGL;
        /// <summary>
        /// This is an input concentration. Like every input below, its setter hands the Calc names
        /// to ChangeAndNotify alongside the new value.
        /// </summary>
        public double Discharge1IronConcentrationMGL
        {
            get { return _discharge1IronConcentrationMGL; }
            set
            {
                ChangeAndNotify(ref _discharge1IronConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _discharge2IronConcentrationMGL;
        public double Discharge2IronConcentrationMGL
        {
            get { return _discharge2IronConcentrationMGL; }
            set
            {
                ChangeAndNotify(ref _discharge2IronConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge1IronConcentrationLBSPerDay;
        /// <summary>
        /// The load is worked out fresh from discharge 1's flow and iron concentration each time it
        /// is read. As with every Calc property, the setter writes a field that the getter ignores.
        /// </summary>
        public double CalcDischarge1IronConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(Discharge1FlowRate, Discharge1IronConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge1IronConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge2IronConcentrationLBSPerDay;
        /// <summary>
        /// The same per-day load as above, built from discharge 2's flow and iron concentration.
        /// </summary>
        public double CalcDischarge2IronConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(Discharge2FlowRate, Discharge2IronConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge2IronConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedIronConcentrationMGL;
        /// <summary>
        /// This is the flow-weighted mix of both discharges. Besides the four inputs it takes
        /// CalcCombinedFlowRate, whose getter recomputes the combined flow on this read.
        /// </summary>
        public double CalcCombinedIronConcentrationMGL
        {
            get { return MassBalanceCalculations.CalcCombinedMassConcentrationInMGL(Discharge1FlowRate, Discharge1IronConcentrationMGL, Discharge2FlowRate, Discharge2IronConcentrationMGL, CalcCombinedFlowRate); }
            set
            {
                ChangeAndNotify(ref _calcCombinedIronConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedIronConcentrationLBSPerDay;
        /// <summary>
        /// This chains two computed getters. One read calls CalcCombinedFlowRate directly and again
        /// inside CalcCombinedIronConcentrationMGL, so MassBalanceCalculations is called four
        /// times: combined flow twice, combined concentration once, and the per-day load once.
        /// </summary>
        public double CalcCombinedIronConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(CalcCombinedFlowRate, CalcCombinedIronConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcCombinedIronConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge1IronConcentrationLBSPerYear;
        /// <summary>
        /// It takes the same inputs as the per-day load for discharge 1 and calls the per-year
        /// function instead.
        /// </summary>
        public double CalcDischarge1IronConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(Discharge1FlowRate, Discharge1IronConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge1IronConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge2IronConcentrationLBSPerYear;
        /// <summary>
        /// This is the per-year load for discharge 2 and mirrors
        /// CalcDischarge2IronConcentrationLBSPerDay.
        /// </summary>
        public double CalcDischarge2IronConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(Discharge2FlowRate, Discharge2IronConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge2IronConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedIronConcentrationLBSPerYear;
        /// <summary>
        /// Like the combined per-day value, it evaluates the combined flow and combined
        /// concentration getters on every read.
        /// </summary>
        public double CalcCombinedIronConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(CalcCombinedFlowRate, CalcCombinedIronConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcCombinedIronConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }

        private double _discharge1AluminiumConcentrationMGL;
        /// <summary>
        /// The aluminium group repeats the iron group's nine properties with aluminium inputs: two
        /// inputs, one combined concentration, three per-day loads and three per-year loads.
        /// Keeping the four constituent groups alike means editing each one.
        /// </summary>
        public double Discharge1AluminiumConcentrationMGL
        {
            get { return _discharge1AluminiumConcentrationMGL; }
            set
            {
                ChangeAndNotify(ref _discharge1AluminiumConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _discharge2AluminiumConcentrationMGL;
        public double Discharge2AluminiumConcentrationMGL
        {
            get { return _discharge2AluminiumConcentrationMGL; }
            set
            {
                ChangeAndNotify(ref _discharge2AluminiumConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedAluminiumConcentrationMGL;
        /// <summary>
        /// This takes the same arguments as the iron version, with aluminium concentrations swapped
        /// in, and it also depends on CalcCombinedFlowRate.
        /// </summary>
        public double CalcCombinedAluminiumConcentrationMGL
        {
            get { return MassBalanceCalculations.CalcCombinedMassConcentrationInMGL(Discharge1FlowRate, Discharge1AluminiumConcentrationMGL, Discharge2FlowRate, Discharge2AluminiumConcentrationMGL, CalcCombinedFlowRate); }
            set
            {
                ChangeAndNotify(ref _calcCombinedAluminiumConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge1AluminiumConcentrationLBSPerDay;
        public double CalcDischarge1AluminiumConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(Discharge1FlowRate, Discharge1AluminiumConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge1AluminiumConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge2AluminiumConcentrationLBSPerDay;
        public double CalcDischarge2AluminiumConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(Discharge2FlowRate, Discharge2AluminiumConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge2AluminiumConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedAluminiumConcentrationLBSPerDay;
        /// <summary>
        /// The combined aluminium load per day chains the computed combined flow and the computed
        /// combined aluminium concentration.
        /// </summary>
        public double CalcCombinedAluminiumConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(CalcCombinedFlowRate, CalcCombinedAluminiumConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcCombinedAluminiumConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge1AluminiumConcentrationLBSPerYear;
        public double CalcDischarge1AluminiumConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(Discharge1FlowRate, Discharge1AluminiumConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge1AluminiumConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge2AluminiumConcentrationLBSPerYear;
        public double CalcDischarge2AluminiumConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(Discharge2FlowRate, Discharge2AluminiumConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge2AluminiumConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedAluminiumConcentrationLBSPerYear;
        /// <summary>
        /// The combined aluminium load per year is built the same way as the per-day value, using
        /// the yearly function.
        /// </summary>
        public double CalcCombinedAluminiumConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(CalcCombinedFlowRate, CalcCombinedAluminiumConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcCombinedAluminiumConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }

        private double _discharge1ManganeseConcentrationMGL;
        /// <summary>
        /// The manganese group follows the same nine-property pattern, driven by these two inputs
        /// and both flow rates.
        /// </summary>
        public double Discharge1ManganeseConcentrationMGL
        {
            get { return _discharge1ManganeseConcentrationMGL; }
            set
            {
                ChangeAndNotify(ref _discharge1ManganeseConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _discharge2ManganeseConcentrationMGL;
        public double Discharge2ManganeseConcentrationMGL
        {
            get { return _discharge2ManganeseConcentrationMGL; }
            set
            {
                ChangeAndNotify(ref _discharge2ManganeseConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedManganeseConcentrationMGL;
        public double CalcCombinedManganeseConcentrationMGL
        {
            // The combined manganese concentration reads both discharges' flows and concentrations
            // plus the recomputed combined flow.
            get { return MassBalanceCalculations.CalcCombinedMassConcentrationInMGL(Discharge1FlowRate, Discharge1ManganeseConcentrationMGL, Discharge2FlowRate, Discharge2ManganeseConcentrationMGL, CalcCombinedFlowRate); }
            set
            {
                ChangeAndNotify(ref _calcCombinedManganeseConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge1ManganeseConcentrationLBSPerDay;
        public double CalcDischarge1ManganeseConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(Discharge1FlowRate, Discharge1ManganeseConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge1ManganeseConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge2ManganeseConcentrationLBSPerDay;
        public double CalcDischarge2ManganeseConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(Discharge2FlowRate, Discharge2ManganeseConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge2ManganeseConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedManganeseConcentrationLBSPerDay;
        public double CalcCombinedManganeseConcentrationLBSPerDay
        {
            // The combined manganese load per day depends on two computed getters, so changing
            // either flow or either manganese input changes it.
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(CalcCombinedFlowRate, CalcCombinedManganeseConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcCombinedManganeseConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge1ManganeseConcentrationLBSPerYear;
        public double CalcDischarge1ManganeseConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(Discharge1FlowRate, Discharge1ManganeseConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge1ManganeseConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge2ManganeseConcentrationLBSPerYear;
        public double CalcDischarge2ManganeseConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(Discharge2FlowRate, Discharge2ManganeseConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge2ManganeseConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedManganeseConcentrationLBSPerYear;
        public double CalcCombinedManganeseConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(CalcCombinedFlowRate, CalcCombinedManganeseConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcCombinedManganeseConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }

        private double _discharge1AcidityConcentrationMGL;
        /// <summary>
        /// The acidity group is the last of the four constituent groups, with the same structure as
        /// the iron group.
        /// </summary>
        public double Discharge1AcidityConcentrationMGL
        {
            get { return _discharge1AcidityConcentrationMGL; }
            set
            {
                ChangeAndNotify(ref _discharge1AcidityConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _discharge2AcidityConcentrationMGL;
        public double Discharge2AcidityConcentrationMGL
        {
            get { return _discharge2AcidityConcentrationMGL; }
            set
            {
                ChangeAndNotify(ref _discharge2AcidityConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedAcidityConcentrationMGL;
        public double CalcCombinedAcidityConcentrationMGL
        {
            // Acidity is combined the same way as the metals: weighted by each discharge's flow
            // and set against the combined flow.
            get { return MassBalanceCalculations.CalcCombinedMassConcentrationInMGL(Discharge1FlowRate, Discharge1AcidityConcentrationMGL, Discharge2FlowRate, Discharge2AcidityConcentrationMGL, CalcCombinedFlowRate); }
            set
            {
                ChangeAndNotify(ref _calcCombinedAcidityConcentrationMGL, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge1AcidityConcentrationLBSPerDay;
        public double CalcDischarge1AcidityConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(Discharge1FlowRate, Discharge1AcidityConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge1AcidityConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge2AcidityConcentrationLBSPerDay;
        public double CalcDischarge2AcidityConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(Discharge2FlowRate, Discharge2AcidityConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge2AcidityConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedAcidityConcentrationLBSPerDay;
        public double CalcCombinedAcidityConcentrationLBSPerDay
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperday(CalcCombinedFlowRate, CalcCombinedAcidityConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcCombinedAcidityConcentrationLBSPerDay, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge1AcidityConcentrationLBSPerYear;
        public double CalcDischarge1AcidityConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(Discharge1FlowRate, Discharge1AcidityConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge1AcidityConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }
        private double _calcDischarge2AcidityConcentrationLBSPerYear;
        public double CalcDischarge2AcidityConcentrationLBSPerYear
        {
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(Discharge2FlowRate, Discharge2AcidityConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcDischarge2AcidityConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }
        private double _calcCombinedAcidityConcentrationLBSPerYear;
        public double CalcCombinedAcidityConcentrationLBSPerYear
        {
            // The combined acidity load per year recomputes the combined flow and combined acidity
            // on every read.
            get { return MassBalanceCalculations.CalcMassConcentration_lbsperyear(CalcCombinedFlowRate, CalcCombinedAcidityConcentrationMGL); }
            set
            {
                ChangeAndNotify(ref _calcCombinedAcidityConcentrationLBSPerYear, value, CalcPropertiesStringArray);
            }
        }

        /* Dialog Management */
        private IDialogCoordinator _dialogCoordinator;
        /// <summary>
        /// This is the cache behind ShowMessageDialogCommandMass. It stays null until the property
        /// is first read.
        /// </summary>
        private ICommand _showMessageDialogCommandMass;
        public ICommand SetVNotchWeirConstantsCommand { get; }
        /// <summary>
        /// The constructor assigns this as a RelayCommand wrapping OpenCurrentFile.
        /// </summary>
        public ICommand OpenCommand { get; }
        /// <summary>
        /// The constructor assigns this as a RelayCommand wrapping SaveCurrentFile.
        /// </summary>
        public ICommand SaveCommand { get; }

        /// <summary>
        /// The command is built on first read and reused after that. It can always execute, and it
        /// awaits a MahApps message box that uses this view model as the dialog context and shows
        /// the infoMassBalanceCalculator resource text.
        /// </summary>
        public ICommand ShowMessageDialogCommandMass
        {
            get
            {
                return _showMessageDialogCommandMass ?? (_showMessageDialogCommandMass = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {

                        string content = Resources.infoMassBalanceCalculator;
                        await _dialogCoordinator.ShowMessageAsync(this, "About MassBalance Calculator", content);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandMass2;
        /// <summary>
        /// This is a separately cached command with the same title, text and behaviour as
        /// ShowMessageDialogCommandMass. Each has its own backing field, so the two are distinct
        /// instances.
        /// </summary>
        public ICommand ShowMessageDialogCommandMass2
        {
            get
            {
                return _showMessageDialogCommandMass2 ?? (_showMessageDialogCommandMass2 = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {

                        string content = Resources.infoMassBalanceCalculator;
                        await _dialogCoordinator.ShowMessageAsync(this, "About MassBalance Calculator", content);
                    }
                });
            }
        }

        /// <summary>
        /// Builds a MahApps CustomDialog that shows a CustomDialogInfo control bound to a
        /// CustomDialogViewModel holding the message. Because the method is async void, a caller
        /// cannot await it or catch an exception it raises.
        /// </summary>
        private async void RunCustomDialog(string text, string content)
        {
            CustomDialog customDialog = new CustomDialog
            {
                Title = text
            };

            // The callback captures customDialog, so when the view model invokes it, it hides this
            // same dialog instance. The hide call is not awaited.
            var customDialogViewModel = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                Message = content
            };

            var customControl = new CustomDialogInfo
            {
                DataContext = customDialogViewModel
            };

            // The content is attached before the show call, so the dialog appears with the message
            // already bound.
            customDialog.Content = customControl;

            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        /* Save and Open Project */
        #region Save and Open Project
        private string _saveFileName;
        /// <summary>
        /// The constructor sets this to "MassBalanceCalculator". Save and open use their own file
        /// dialogs and do not read it.
        /// </summary>
        public string SaveFileName
        {
            get { return _saveFileName; }
            set { ChangeAndNotify(ref _saveFileName, value); }
        }
        /// <summary>
        /// As a side effect it closes the project info flyout. It uses the
        /// DialogCoordinator.Instance singleton rather than the coordinator injected into this view
        /// model, and it copies the project fields and a fresh print date into the new view model.
        /// </summary>
        private PrintDialogWeirViewModel CreatePrintVM()
        {
            IsOpenProjectInfo = false;

            return new PrintDialogWeirViewModel(DialogCoordinator.Instance)
            {
                CompanyName = CompanyName,
                ProjectName = ProjectName,
                SiteName = SiteName,
                GetCurrentDate = "Printed on \n" + (DateTime.Now.ToString("MM/dd/yyyy"))
            };
        }

        /// <summary>
        /// Because this is a public field rather than a property, GetProperties in SaveCurrentFile
        /// skips it, so it is never saved.
        /// </summary>
        public PrintDialogMassBalance printWindow;
        private ICommand _showMessageDialogCommandPrintPreview;
        /// <summary>
        /// Each execution makes a new preview window and overwrites printWindow. A window opened
        /// earlier is not closed by this command.
        /// </summary>
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        // The date is set before Show so the newly bound window reads the current
                        // print date. Show returns at once rather than waiting for the window to
                        // close.
                        printWindow = new PrintDialogMassBalance();
                        GetCurrentDate = "Printed on \n" + (DateTime.Now.ToString("MM/dd/yyyy"));
                        printWindow.DataContext = this;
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
                        // The date is assigned before the PrintDialogMassBalance constructor
                        // receives this instance, so anything that constructor reads sees the
                        // current date. This command never calls Show.
                        GetCurrentDate = "Printed on \n" + (DateTime.Now.ToString("MM/dd/yyyy"));
                        printWindow = new PrintDialogMassBalance(this);
                    }
                });
            }
        }

        /// <summary>
        /// Reads every public property through reflection, including commands, the name lists and
        /// each computed Calc value, before the dialog opens. The snapshot therefore reflects the
        /// state at the moment the command ran.
        /// </summary>
        public void SaveCurrentFile()
        {
            List<Item> list = new List<Item>();
            foreach (PropertyInfo fInfo in this.GetType().GetProperties())
            {
                // GetValue runs each Calc getter, so the saved figures are freshly computed
                // results rather than the unused backing fields.
                list.Add(new Item(fInfo.Name, fInfo.GetValue(this)));
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Mass Balance Tool file (*.MassBalanceTool)|*.MassBalanceTool",
                FileName = "MassBalanceTool"
            };
            // ShowDialog returns a nullable bool, so comparing with true treats both false and
            // null as a cancel, and in that case no file is written.
            if (saveFileDialog.ShowDialog() == true)
            {
                XDocument document = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
                // Each property becomes one item element. For example, Discharge1FlowRate at 12.5
                // gives an item whose name is Discharge1FlowRate and whose value text is 12.5. A
                // null value, such as an unset CompanyName, gives an empty value element.
                document.Add(
                    new XElement("tool",
                    new XElement("items",
                    from item in list
                    select new XElement("item",
                    new XElement("name", item.Name),
                    new XElement("value", item.Value)
                    )))); //End members xml creation

                document.Save(saveFileDialog.FileName);

            }
            // The flyout closes after a save or a cancel alike.
            IsOpenFlyoutModule = false;
        }
        /// <summary>
        /// This is true only while OpenCurrentFile runs. It is set before the dialog opens and
        /// cleared after the load returns.
        /// </summary>
        public bool InOpenFileMode { get; set; }
        public void OpenCurrentFile()
        {
            InOpenFileMode = true;
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "Mass Balance Tool file (*.MassBalanceTool)|*.MassBalanceTool"
            };
            if (openFileDialog.ShowDialog() == true)
            {
                // XDocument.Load throws on a file that is not well-formed XML. The exception
                // leaves the method before InOpenFileMode and IsOpenFlyoutModule are reset. The
                // loaded document itself is not passed on; OpenXmlAndAssignValues gets the path.
                XDocument document = XDocument.Load(openFileDialog.FileName);
                OpenXmlAndAssignValues(openFileDialog.FileName);
            }
            InOpenFileMode = false;
            IsOpenFlyoutModule = false;
        }
        #endregion

        /* Constructor */
        public MassBalanceCalculatorViewModel(IDialogCoordinator dialogCoordinator)
        {
            // The coordinator is stored first because the dialog commands use it when they
            // execute.
            _dialogCoordinator = dialogCoordinator;
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            // The name list must exist before the Calc filter on the next line runs, and that
            // filter must run before any data is loaded. Otherwise the input setters called during
            // the load would pass a null array.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            ModuleType = "";
            ModuleName = "Mass Balance Calculator";
            ModuleTreatmentType = "Tools";
            // ModuleId is drawn from random.Next(1000), so separately created instances can end up
            // with different ids.
            ModuleId = random.Next(1000);

            // The defaults file is loaded through the same routine as a user-opened file, after
            // CalcPropertiesStringArray is ready. Any value the load gives IsOpenProjectInfo or
            // SaveFileName is then replaced by the two assignments that follow.
            OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-weirs.xml"));
            IsOpenProjectInfo = false;
            SaveFileName = "MassBalanceCalculator";

        }
    }
}
