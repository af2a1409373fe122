/*
 * Supplies the treatment mix train screen's dialog and print commands, its bindable item-list
 * properties, and a per-module list of equipment or product options. Each command getter builds a
 * SimpleCommand on first read and caches it in a backing field, so every later binding gets the
 * same object. Info commands show resource text through the MahApps dialog coordinator, using this
 * view-model as the dialog context. The print, workspace and model-run commands hand off to print
 * windows, a folder picker with SaveWorkSpace, and RunPhreeq. List setters route through
 * ChangeAndNotify and also pass CalcPropertiesStringArray, so replacing a list object goes through
 * the same path for every list.
 */
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using AMDTreat.Commands;
using AMDTreat.Models;
using Microsoft.Win32;
using System.IO;
using System.Windows.Shell;
using System.Windows.Forms;
using System.Runtime;
using AMDTreat.Views;
using Point = System.Windows.Point;
using ioPath = System.IO.Path;
using System.Windows.Controls;
using AMDTreat.Properties;
using Orientation = System.Windows.Controls.Orientation;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        public ICommand ShowMessageDialogCommandMineral
        {
            get
            {
                // The null-coalescing assignment builds the command only on the first get and
                // reuses the cached one afterwards. CanExecuteDelegate returns true, so the button
                // is never disabled.
                return _showMessageDialogCommandMineral ?? (_showMessageDialogCommandMineral = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var messageBoxString = Resources.infoMineral;
                        // Passing this as the context means the coordinator must find a view
                        // registered for this view-model as a dialog participant, or MahApps
                        // cannot place the dialog. The title is fixed here and the body comes from
                        // the resource string.
                        await _dialogCoordinator.ShowMessageAsync(this, "About Mineral Saturation Indices", messageBoxString);
                    }
                });
            }
        }
        public ICommand ShowMessageDialogCommandH2O2
        {
            get
            {
                // Same lazy, cached pattern as the mineral command; only the resource text and the
                // title differ.
                return _showMessageDialogCommandH2O2 ?? (_showMessageDialogCommandH2O2 = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var messageBoxString = Resources.infoH2O2;
                        await _dialogCoordinator.ShowMessageAsync(this, "About H₂O₂ Adjustment Rate", messageBoxString);
                    }
                });
            }
        }
        public ICommand ShowMessageDialogCommandChemical
        {
            get
            {
                // Same lazy, cached pattern; the chemical-addition text comes from
                // Resources.infoChemical.
                return _showMessageDialogCommandChemical ?? (_showMessageDialogCommandChemical = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var messageBoxString = Resources.infoChemical;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Chemical Addition Adjustments", messageBoxString);
                    }
                });
            }
        }
        public ICommand ShowMessageDialogCommandPrecipitatedSolids
        {
            get
            {
                // Same lazy, cached pattern; the precipitated-solids text comes from
                // Resources.infoPrecipitatedSolids.
                return _showMessageDialogCommandPrecipitatedSolids ?? (_showMessageDialogCommandPrecipitatedSolids = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var messageBoxString = Resources.infoPrecipitatedSolids;
                        await _dialogCoordinator.ShowMessageAsync(this, "About Total Precipitated Solids", messageBoxString);
                    }
                });
            }
        }
        /// <summary>
        /// Shows a MahApps custom dialog with the given title and message. Because the method is
        /// async void, callers cannot await it. Control returns to them at the first await, once
        /// showing has begun.
        /// </summary>
        private async void RunCustomDialog(string text, string content)
        {
            var customDialog = new CustomDialog
            {
                Title = text
            };

            // The close callback captures this exact customDialog instance, so closing hides the
            // dialog that was opened here and no other.
            var dialogModel = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            });

            dialogModel.Message = content;

            // The CustomDialogInfo view gets the dialog model as its DataContext, so its bindings
            // read Message and invoke the close callback.
            customDialog.Content = new CustomDialogInfo
            {
                DataContext = dialogModel
            };

            // The await is last, so the dialog is fully set up before the coordinator shows it.
            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                           // The flag is cleared before the preview window is built from this
                           // view-model, so the window sees the updated value from its first read.
                           IsInModulePreview = false;
                           // In a custom format, "/" is replaced by the current culture's date
                           // separator. The format gives month, day and four-digit year on the
                           // line after the newline.
                           GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                           // Each run creates a new preview window and stores it in
                           // printWindowPreview, replacing the earlier reference. Show opens it
                           // without blocking this command.
                           printWindowPreview = new PrintDialogTreatmentMixTrainPreview(this);
                           printWindowPreview.Show();
                    }
                });
            }
        }

        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                            // The date text is refreshed on every print, so it reflects when the
                            // print was started, not when the screen was opened.
                            GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                            // Only the window's constructor runs here; this command does not call
                            // Show, so any printing happens inside PrintDialogTreatmentMixTrain.
                            printWindow = new PrintDialogTreatmentMixTrain(this);
                        }
                });
            }
        }

        public ICommand ShowMessageDialogCommandWorkspace
        {
            get
            {
                return _showMessageDialogCommandWorkspace ?? (_showMessageDialogCommandWorkspace = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        // This is the Windows Forms folder picker, which is why the result is
                        // compared against System.Windows.Forms.DialogResult. Anything other than
                        // OK leaves Workspace unchanged and skips the save.
                        FolderBrowserDialog saveBrowserDialog = new FolderBrowserDialog();
                        if (saveBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Workspace is assigned before SaveWorkSpace runs, so the save happens
                            // after the newly chosen folder is set.
                            Workspace = saveBrowserDialog.SelectedPath;
                            SaveWorkSpace();
                        }
                    }
                });
            }
        }

        public ICommand ShowMessageDialogCommandRunPhreeq
        {
            get
            {
                return _showMessageDialogCommandRunPhreeq ?? (_showMessageDialogCommandRunPhreeq = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        // RunPhreeq runs synchronously on the calling thread. ExpandModelOutput is
                        // only set after it returns, so an exception leaves the flag untouched.
                        RunPhreeq();
                        ExpandModelOutput = true;

                    }
                });
            }
        }

        public string SaveFileName
        {
            get
            {
                return _saveFileName;
            }
            set
            {
                // ChangeAndNotify raises the notification under the literal name "SaveFileName",
                // so renaming the property requires updating this string as well.
                ChangeAndNotify(ref _saveFileName, value, "SaveFileName");
            }
        }

        public ObservableCollection<TreatmentMixItem> MasterTreatmentMixItemList
        {
            get
            {
                return _masterTreatmentMixItemList;
            }
            set
            {
                // Only replacing the whole collection passes through this setter and
                // CalcPropertiesStringArray. Adding or removing items inside the
                // ObservableCollection does not call it.
                ChangeAndNotify(ref _masterTreatmentMixItemList, value, "MasterTreatmentMixItemList", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList
        {
            get
            {
                return _treatmentMixItemList;
            }
            set
            {
                // TreatmentMixItemList through TreatmentMixItemList11 all repeat this pattern.
                // Each setter passes its own property name as a literal string, which must match
                // for bindings to refresh.
                ChangeAndNotify(ref _treatmentMixItemList, value, "TreatmentMixItemList", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList2
        {
            get
            {
                return _treatmentMixItemList2;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList2, value, "TreatmentMixItemList2", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList3
        {
            get
            {
                return _treatmentMixItemList3;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList3, value, "TreatmentMixItemList3", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList4
        {
            get
            {
                return _treatmentMixItemList4;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList4, value, "TreatmentMixItemList4", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList5
        {
            get
            {
                return _treatmentMixItemList5;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList5, value, "TreatmentMixItemList5", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList6
        {
            get
            {
                return _treatmentMixItemList6;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList6, value, "TreatmentMixItemList6", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList7
        {
            get
            {
                return _treatmentMixItemList7;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList7, value, "TreatmentMixItemList7", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList8
        {
            get
            {
                return _treatmentMixItemList8;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList8, value, "TreatmentMixItemList8", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList9
        {
            get
            {
                return _treatmentMixItemList9;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList9, value, "TreatmentMixItemList9", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList10
        {
            get
            {
                return _treatmentMixItemList10;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList10, value, "TreatmentMixItemList10", CalcPropertiesStringArray);
            }
        }

        public ObservableCollection<TreatmentMixItem> TreatmentMixItemList11
        {
            get
            {
                return _treatmentMixItemList11;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemList11, value, "TreatmentMixItemList11", CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// The output list holds TreatmentMixItemOutput rather than TreatmentMixItem, but its
        /// setter follows the same notify-and-CalcPropertiesStringArray pattern.
        /// </summary>
        public ObservableCollection<TreatmentMixItemOutput> TreatmentMixItemListOutput
        {
            get
            {
                return _treatmentMixItemListOutput;
            }
            set
            {
                ChangeAndNotify(ref _treatmentMixItemListOutput, value, "TreatmentMixItemListOutput", CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Returns a new list of options for a module name, matched exactly and case-sensitively. A
        /// name that matches no branch, including null, yields an empty list. The checks are
        /// separate ifs, but since the names are distinct at most one branch adds items. Values run
        /// from 1 in display order.
        /// </summary>
        private List<GeneralItem> TreatmentLayerItemsForAll(string TreatmentModule)
        {
            List<GeneralItem> LayerItemsForAll = new List<GeneralItem>();
            if (TreatmentModule == "Lime Products")
            {
                LayerItemsForAll.Add(new GeneralItem { Name = @"Hydrated Lime [Ca(OH)2]", Value = 1 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"Lime Products (CaO)", Value = 2 });
            }
            if (TreatmentModule == "Caustic Soda")
            {
                // The names here are bare numbers stored as text, and Value is their position, not
                // the number. For example, "Caustic Soda" gives 20→1, 25→2 and 50→3.
                LayerItemsForAll.Add(new GeneralItem { Name = @"20", Value = 1 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"25", Value = 2 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"50", Value = 3 });
            }
            if (TreatmentModule == "Hydrogen Peroxide")
            {
                // As with caustic soda, "50" maps to Value 2 here because Value counts position
                // within this module's list.
                LayerItemsForAll.Add(new GeneralItem { Name = @"35", Value = 1 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"50", Value = 2 });
            }
            if (TreatmentModule == "Decarbonation")
            {
                LayerItemsForAll.Add(new GeneralItem { Name = @"Maelstrom", Value = 1 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"Fine Bubble Diffusion", Value = 2 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"Coarse Bubble Diffusion", Value = 3 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"Surface Aerator", Value = 4 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"Mechanical Aerator", Value = 5 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"Aeration Cascade/Level Lip Spreader", Value = 6 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"Conveyance Ditch/Rip-Rap Spillway", Value = 7 });
                LayerItemsForAll.Add(new GeneralItem { Name = @"Outfall Pipe/Water Level Structure Discharge", Value = 8 });
                // Custom is last with Value 9, after the eight named decarbonation methods
                // numbered 1 to 8.
                LayerItemsForAll.Add(new GeneralItem { Name = @"Custom", Value = 9 });
            }
            return LayerItemsForAll;
        }
    }
}
