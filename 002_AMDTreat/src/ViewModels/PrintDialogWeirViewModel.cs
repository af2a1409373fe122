/*
 * Holds the values a weir print dialog displays: header text, an image, two hide flags that choose
 * between the V-notch and rectangular-notch sections, the notch dimensions, the head, per-unit
 * constants and flow rates. As in the flume dialog model, every value is stored as preformatted
 * text and nothing is calculated here. Notifying properties call the inherited ChangeAndNotify
 * helper, while the header auto-properties do not. One constructor wires the close command, and
 * the other only keeps a dialog coordinator.
 */
using AMDTreat.Commands;
using AMDTreat.Models;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Windows.Documents;
using System.Windows.Input;

namespace AMDTreat.ViewModels
{
    public class PrintDialogWeirViewModel : PropertyChangedBase
    {
        private Uri _image;
        private bool _hideVNotch;
        private string _saveFileName;
        private bool _hideRectangularNotch;
        private string _notchName;
        private string _crestLengthOrAngleOfNotch;
        private string _angleOfNotchOrCrestLength;
        private string _angleOfNotchOrCrestLengthUnit;
        private string _headOnTheWeir;
        private string _constantAngleCFS;
        private string _constantAngleMGD;
        private string _constantAngleGPM;
        private string _flowRateForCFS;
        private string _flowRateForMGD;
        private string _flowRateForGPM;
        private string _header;
        /// <summary>
        /// Assigned only by the coordinator constructor; it stays null when the close-handler
        /// constructor is used.
        /// </summary>
        IDialogCoordinator _dialogCoordinator;

        /// <summary>
        /// Being readonly, this is set only in a constructor, and only the close-handler
        /// constructor assigns it.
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
                ChangeAndNotify(ref _image, value);
            }
        }

        /// <summary>
        /// These auto-properties do not call ChangeAndNotify, unlike Header and the other
        /// properties below.
        /// </summary>
        public string CompanyName { get; set; }

        public string ProjectName { get; set; }

        public string SiteName { get; set; }

        /// <summary>
        /// This is a plain string that holds whatever text the caller assigns; it computes no date.
        /// </summary>
        public string GetCurrentDate { get; set; }

        public string ConstantVNotchAngleName { get; set; }

        /// <summary>
        /// HideVNotch and HideRectangularNotch are independent flags. Nothing here stops both from
        /// being true or both false, so the caller must set them as a pair.
        /// </summary>
        public bool HideVNotch
        {
            get
            {
                return _hideVNotch;
            }
            set
            {
                ChangeAndNotify(ref _hideVNotch, value);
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
                ChangeAndNotify(ref _saveFileName, value);
            }
        }

        public bool HideRectangularNotch
        {
            get
            {
                return _hideRectangularNotch;
            }
            set
            {
                ChangeAndNotify(ref _hideRectangularNotch, value);
            }
        }

        public string NotchName
        {
            get
            {
                return _notchName;
            }
            set
            {
                ChangeAndNotify(ref _notchName, value);
            }
        }

        /// <summary>
        /// This and AngleOfNotchOrCrestLength are two separate strings, and nothing in the class
        /// links either one to the Hide flags. The caller must fill both to match the notch being
        /// shown.
        /// </summary>
        public string CrestLengthOrAngleOfNotch
        {
            get
            {
                return _crestLengthOrAngleOfNotch;
            }
            set
            {
                ChangeAndNotify(ref _crestLengthOrAngleOfNotch, value);
            }
        }

        public string AngleOfNotchOrCrestLength
        {
            get
            {
                return _angleOfNotchOrCrestLength;
            }
            set
            {
                ChangeAndNotify(ref _angleOfNotchOrCrestLength, value);
            }
        }

        /// <summary>
        /// The unit is kept apart from its value, so a caller that changes one must update the
        /// other itself.
        /// </summary>
        public string AngleOfNotchOrCrestLengthUnit
        {
            get
            {
                return _angleOfNotchOrCrestLengthUnit;
            }
            set
            {
                ChangeAndNotify(ref _angleOfNotchOrCrestLengthUnit, value);
            }
        }

        public string HeadOnTheWeir
        {
            get
            {
                return _headOnTheWeir;
            }
            set
            {
                ChangeAndNotify(ref _headOnTheWeir, value);
            }
        }

        /// <summary>
        /// The three per-unit constants are stored only as text; none of them is used here to
        /// produce the flow rates.
        /// </summary>
        public string ConstantAngleCFS
        {
            get
            {
                return _constantAngleCFS;
            }
            set
            {
                ChangeAndNotify(ref _constantAngleCFS, value);
            }
        }

        public string ConstantAngleMGD
        {
            get
            {
                return _constantAngleMGD;
            }
            set
            {
                ChangeAndNotify(ref _constantAngleMGD, value);
            }
        }

        public string ConstantAngleGPM
        {
            get
            {
                return _constantAngleGPM;
            }
            set
            {
                ChangeAndNotify(ref _constantAngleGPM, value);
            }
        }

        /// <summary>
        /// The three flow rates are independent strings, and setting one does not derive or update
        /// the others.
        /// </summary>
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

        /// <summary>
        /// Unlike CompanyName and the other header auto-properties, Header goes through
        /// ChangeAndNotify.
        /// </summary>
        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                ChangeAndNotify(ref _header, value);
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return _closeCommand;
            }
        }

        /// <summary>
        /// Only this class can assign Document; outside code can only read it.
        /// </summary>
        public FixedDocumentSequence Document { get; private set; }

        /// <summary>
        /// The lambda captures this instance and discards the command parameter, so CloseCommand
        /// always passes this view model to closeHandler. A null handler fails only when the
        /// command runs. _dialogCoordinator stays null.
        /// </summary>
        public PrintDialogWeirViewModel(Action<PrintDialogWeirViewModel> closeHandler)
        {
            _closeCommand = new SimpleCommand
            {
                ExecuteDelegate = o => closeHandler(this)
            };
        }

        /// <summary>
        /// Stores only the coordinator, so CloseCommand returns null on instances built this way.
        /// </summary>
        public PrintDialogWeirViewModel(IDialogCoordinator dialogCoordinator)
        {
            _dialogCoordinator = dialogCoordinator;

        }
    }
}
