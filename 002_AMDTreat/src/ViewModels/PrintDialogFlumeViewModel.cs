/*
 * Holds the values a flume print dialog displays: report header text, an image, four hide flags
 * that decide which flume section is suppressed, and the sizes, constants and flow rates for each
 * flume type. Every measurement and result is kept as a string, so the class does no arithmetic,
 * parsing or unit conversion; callers supply text that is already formatted. Most setters go
 * through the inherited ChangeAndNotify helper, but the header auto-properties do not. The two
 * constructors set up separate state: one wires the close command, and the other only stores a
 * dialog coordinator.
 */
using AMDTreat.Commands;
using AMDTreat.Models;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace AMDTreat.ViewModels
{
    public class PrintDialogFlumeViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Backing fields for the properties below. Each one is read and written only through its
        /// own property's getter and its ChangeAndNotify setter.
        /// </summary>
        private Uri _image;
        private string _selectedHFlumeTooltip;
        private bool _hideHFlume;
        private bool _hideCutthroatFlume;
        private bool _hideParshallFlumeInch;
        private bool _hideParshallFlumeFeet;
        private string _flumeName;
        private string _hflumeName;
        private string _cutThroatFlumeName;
        private ImageSource _hflumeImageName;
        private string _saveFileName;
        /// <summary>
        /// Assigned only by the constructor that takes a coordinator. It stays null when an
        /// instance is built with the close-handler constructor.
        /// </summary>
        IDialogCoordinator _dialogCoordinator;

        /// <summary>
        /// Being readonly, this can only be assigned in a constructor, and only the close-handler
        /// constructor does so.
        /// </summary>
        private readonly ICommand _closeCommand;

        public Uri Image
        {
            get
            {
                return _image;
            }
            set
            {
                // The field is passed by ref, so the base helper writes the backing store itself
                // instead of the setter assigning it directly.
                ChangeAndNotify(ref _image, value);
            }
        }

        /// <summary>
        /// These header auto-properties do not call ChangeAndNotify, so assigning them after
        /// construction skips the base-class helper that the surrounding properties use.
        /// </summary>
        public string CompanyName { get; set; }

        public string ProjectName { get; set; }

        public string SiteName { get; set; }

        /// <summary>
        /// Despite its name, this is a plain string property: it holds whatever text the caller
        /// assigns and computes no date.
        /// </summary>
        public string GetCurrentDate { get; set; }

        public string ConstantVNotchAngleName { get; set; }

        public string SelectedHFlumeTooltip
        {
            get
            {
                return _selectedHFlumeTooltip;
            }
            set
            {
                ChangeAndNotify(ref _selectedHFlumeTooltip, value);
            }
        }

        /// <summary>
        /// The four Hide flags are independent, and nothing here keeps them consistent. A caller
        /// that shows one flume type must set the other three itself.
        /// </summary>
        public bool HideHFlume
        {
            get
            {
                return _hideHFlume;
            }
            set
            {
                ChangeAndNotify(ref _hideHFlume, value);
            }
        }

        public bool HideCutthroatFlume
        {
            get
            {
                return _hideCutthroatFlume;
            }
            set
            {
                ChangeAndNotify(ref _hideCutthroatFlume, value);
            }
        }

        public bool HideParshallFlumeInch
        {
            get
            {
                return _hideParshallFlumeInch;
            }
            set
            {
                ChangeAndNotify(ref _hideParshallFlumeInch, value);
            }
        }
        public bool HideParshallFlumeFeet
        {
            get
            {
                return _hideParshallFlumeFeet;
            }
            set
            {
                ChangeAndNotify(ref _hideParshallFlumeFeet, value);
            }
        }

        public string FlumeName
        {
            get
            {
                return _flumeName;
            }
            set
            {
                ChangeAndNotify(ref _flumeName, value);
            }
        }

        public string HFlumeName
        {
            get
            {
                return _hflumeName;
            }
            set
            {
                ChangeAndNotify(ref _hflumeName, value);
            }
        }

        public string CutThroatFlumeName
        {
            get
            {
                return _cutThroatFlumeName;
            }
            set
            {
                ChangeAndNotify(ref _cutThroatFlumeName, value);
            }
        }

        /// <summary>
        /// Despite the name, this holds an ImageSource object rather than a name string, unlike the
        /// Uri-typed Image property above.
        /// </summary>
        public ImageSource HFlumeImageName
        {
            get
            {
                return _hflumeImageName;
            }
            set
            {
                ChangeAndNotify(ref _hflumeImageName, value);
            }
        }

        /// <summary>
        /// This only stores the text; nothing in this class opens or writes a file.
        /// </summary>
        public string SaveFileName
        {
            get
            {
                return _saveFileName;
            }
            set
            {
                ChangeAndNotify(ref _saveFileName, value);
            }
        }

        /// <summary>
        /// Getter only. It returns whatever the constructor stored, which is null for instances
        /// built with the dialog-coordinator constructor.
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                return _closeCommand;
            }
        }


        /// <summary>
        /// Only this class can assign Document; callers can read it but cannot replace it.
        /// </summary>
        public FixedDocumentSequence Document { get; private set; }

        /// <summary>
        /// The lambda captures this instance and ignores the command parameter o, so executing
        /// CloseCommand always calls closeHandler with this view model. A null closeHandler is
        /// accepted here and throws NullReferenceException only when the command executes. This
        /// constructor leaves _dialogCoordinator null.
        /// </summary>
        public PrintDialogFlumeViewModel(Action<PrintDialogFlumeViewModel> closeHandler)
        {
            _closeCommand = new SimpleCommand
            {
                ExecuteDelegate = o => closeHandler(this)
            };
        }

        /// <summary>
        /// Stores only the coordinator, so _closeCommand stays null and CloseCommand returns null
        /// on instances made this way.
        /// </summary>
        public PrintDialogFlumeViewModel(IDialogCoordinator dialogCoordinator)
        {
            _dialogCoordinator = dialogCoordinator;

        }

        /// <summary>
        /// From here on, each field is declared next to its property, but the pattern matches the
        /// block above: string storage with a ChangeAndNotify setter.
        /// </summary>
        private string _throatWidthLabel;
        public string ThroatWidthLabel
        {
            get
            {
                return _throatWidthLabel;
            }
            set
            {
                ChangeAndNotify(ref _throatWidthLabel, value);
            }
        }

        /// <summary>
        /// The width and its unit are separate strings, so a value such as "3" and its unit text
        /// are joined only by whatever displays them.
        /// </summary>
        private string _throatWidth;
        public string ThroatWidth
        {
            get
            {
                return _throatWidth;
            }
            set
            {
                ChangeAndNotify(ref _throatWidth, value);
            }
        }

        private string _throatWidthUnit;
        public string ThroatWidthUnit
        {
            get
            {
                return _throatWidthUnit;
            }
            set
            {
                ChangeAndNotify(ref _throatWidthUnit, value);
            }
        }

        private string _headMeasurement;
        public string HeadMeasurement
        {
            get
            {
                return _headMeasurement;
            }
            set
            {
                ChangeAndNotify(ref _headMeasurement, value);
            }
        }

        /// <summary>
        /// The three flow rates are independent strings. Setting one neither derives nor updates
        /// the other two, so the caller must keep them consistent.
        /// </summary>
        private string _flowRateForCFS;
        public string FlowRateForCFS
        {
            get
            {
                return _flowRateForCFS;
            }
            set
            {
                ChangeAndNotify(ref _flowRateForCFS, value);
            }
        }

        private string _flowRateForMGD;
        public string FlowRateForMGD
        {
            get
            {
                return _flowRateForMGD;
            }
            set
            {
                ChangeAndNotify(ref _flowRateForMGD, value);
            }
        }

        private string _flowRateForGPM;
        public string FlowRateForGPM
        {
            get
            {
                return _flowRateForGPM;
            }
            set
            {
                ChangeAndNotify(ref _flowRateForGPM, value);
            }
        }

        private string _selectedCutThroatLenghtName;
        public string SelectedCutThroatLenghtName
        {
            get
            {
                return _selectedCutThroatLenghtName;
            }
            set
            {
                ChangeAndNotify(ref _selectedCutThroatLenghtName, value);
            }
        }

        private string _selectedCutThroatWidthName;
        public string SelectedCutThroatWidthName
        {
            get
            {
                return _selectedCutThroatWidthName;
            }
            set
            {
                ChangeAndNotify(ref _selectedCutThroatWidthName, value);
            }
        }

        /// <summary>
        /// The cutthroat constants K and n are stored only as text; no flow is computed from them
        /// in this class.
        /// </summary>
        private string _FlowRateForCutthroatConstant_K;
        public string FlowRateForCutthroatConstant_K
        {
            get
            {
                return _FlowRateForCutthroatConstant_K;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForCutthroatConstant_K, value);
            }
        }

        private string _FlowRateForCutthroatConstant_n;
        public string FlowRateForCutthroatConstant_n
        {
            get
            {
                return _FlowRateForCutthroatConstant_n;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForCutthroatConstant_n, value);
            }
        }

        private string _selectedParshallFlumeInchName;
        public string SelectedParshallFlumeInchName
        {
            get
            {
                return _selectedParshallFlumeInchName;
            }
            set
            {
                ChangeAndNotify(ref _selectedParshallFlumeInchName, value);
            }
        }

        /// <summary>
        /// The inch Parshall group has one K per flow unit plus a single n, whereas the feet group
        /// below has only K values and no n property.
        /// </summary>
        private string _FlowRateForParshallInchConstant_K_CFS;
        public string FlowRateForParshallInchConstant_K_CFS
        {
            get
            {
                return _FlowRateForParshallInchConstant_K_CFS;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForParshallInchConstant_K_CFS, value);
            }
        }

        private string _FlowRateForParshallInchConstant_n;
        public string FlowRateForParshallInchConstant_n
        {
            get
            {
                return _FlowRateForParshallInchConstant_n;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForParshallInchConstant_n, value);
            }
        }

        private string _FlowRateForParshallInchConstant_K_MGD;
        public string FlowRateForParshallInchConstant_K_MGD
        {
            get
            {
                return _FlowRateForParshallInchConstant_K_MGD;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForParshallInchConstant_K_MGD, value);
            }
        }

        private string _FlowRateForParshallInchConstant_K_GPM;
        public string FlowRateForParshallInchConstant_K_GPM
        {
            get
            {
                return _FlowRateForParshallInchConstant_K_GPM;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForParshallInchConstant_K_GPM, value);
            }
        }

        /// <summary>
        /// The width is a string and is shown exactly as given; no conversion to or from the inch
        /// sizes happens here.
        /// </summary>
        private string _parshallFlumeWidthInFeet;
        public string ParshallFlumeWidthInFeet
        {
            get
            {
                return _parshallFlumeWidthInFeet;
            }
            set
            {
                ChangeAndNotify(ref _parshallFlumeWidthInFeet, value);
            }
        }

        private string _FlowRateForParshallFeetConstant_K_CFS;
        public string FlowRateForParshallFeetConstant_K_CFS
        {
            get
            {
                return _FlowRateForParshallFeetConstant_K_CFS;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForParshallFeetConstant_K_CFS, value);
            }
        }

        private string _FlowRateForParshallFeetConstant_K_MGD;
        public string FlowRateForParshallFeetConstant_K_MGD
        {
            get
            {
                return _FlowRateForParshallFeetConstant_K_MGD;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForParshallFeetConstant_K_MGD, value);
            }
        }

        /// <summary>
        /// The last of the three per-unit feet constants. Like the others, its setter only stores
        /// the text through ChangeAndNotify.
        /// </summary>
        private string _FlowRateForParshallFeetConstant_K_GPM;
        public string FlowRateForParshallFeetConstant_K_GPM
        {
            get
            {
                return _FlowRateForParshallFeetConstant_K_GPM;
            }
            set
            {
                ChangeAndNotify(ref _FlowRateForParshallFeetConstant_K_GPM, value);
            }
        }
    }
}
