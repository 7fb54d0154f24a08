/*
 * Edits one excitation/emission wavelength pair in two numeric editors, each accepted from 200 to
 * 900, with emission also allowed to be 0 when WavelengthMode is 1 and ZeroEmissionEnabled is set.
 * Each editor's ValueChanged handler checks its own value and passes the result to SetError, which
 * keeps OK enabled only while neither editor has error text. OK first runs DoSetParamHandle, if
 * one is attached, and raises Close only when it returns true; Cancel raises Close at once.
 * IsValueValid applies the same range rules again on demand, without looking at the error icons.
 */
using System;
using System.Windows.Forms;

using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.FLD.Resources;
using Calvetix.BELRARO.CBM20A.FLD.Properties;

namespace Calvetix.BELRARO.CBM20A.FLD.ParamUI
{
	/// <summary>
	/// 励起波長・蛍光波長設定コントロール
	/// </summary>
    public partial class WavelengthSettingControl : UserControl, IUCGenericItemObjectClosedEvent,
        ITilePanelActionBase
	{
        /// <summary>
        /// Inclusive excitation range, passed to the editor's range check in both
        /// ValidateWavelength and numericEx_ValueChanged.
        /// </summary>
        private const int MIN_EXCITATION = 200;
        private const int MAX_EXCITATION = 900;

        /// <summary>
        /// Inclusive emission range; in the zero-allowed case numericEm_ValueChanged compares
        /// against these bounds itself, so 150 and 950 are rejected while 0 passes.
        /// </summary>
        private const int MIN_EMISSION = 200;
        private const int MAX_EMISSION = 900;

        /// <summary>
        /// Used only as the third format argument of the zero-inclusive range error text.
        /// </summary>
        private const int STEP_EMISSION = 1;

        /// <summary>
        /// Starts at 1, but the label is rewritten only when Channel is assigned, so until then the
        /// label keeps its designer text.
        /// </summary>
        private int _channel = 1;

        private bool _zeroEmissionEnabled = false;

        /// <summary>
        /// Only the value 1 turns on the zero-emission rule; any other value applies the plain
        /// 200–900 emission check.
        /// </summary>
        private int _wavelengthMode = 1;

        #region IUCGenericItemObjectClosedEvent

        /// <summary>
        /// Backing delegate for Close; the explicit add/remove accessors forward to it so the
        /// button handlers can test it for null and invoke it.
        /// </summary>
        private event CloseEventHandler _closed = null;

        /// <summary>
		/// 閉じるイベント
		/// </summary>
        public event CloseEventHandler Close
        {
            add { _closed += value; }
            remove { _closed -= value; }
        }

        #endregion

        #region ITilePanelActionBase members

        /// <summary>
        ///	パラメータ設定デリゲート
        /// </summary>
        public DoSetParamDelegate DoSetParamHandle { get; set; }
        #endregion

        public WavelengthSettingControl()
		{
			InitializeComponent();
		}

        public int Channel
        {
            get { return _channel; }
            set
            {
                _channel = value;

                // Channels 1 to 4 pick the matching label text; any other value is still stored
                // but leaves the label unchanged.
                switch (_channel)
                {
                    case 1:
                        ultraLabelParamName.Text = Properties.Resources.MeasurementWavelengths1;
                        break;
                    case 2:
                        ultraLabelParamName.Text = Properties.Resources.MeasurementWavelengths2;
                        break;
                    case 3:
                        ultraLabelParamName.Text = Properties.Resources.MeasurementWavelengths3;
                        break;
                    case 4:
                        ultraLabelParamName.Text = Properties.Resources.MeasurementWavelengths4;
                        break;
                    default:
                        break;
                }
            }
        }

        public bool ZeroEmissionEnabled
        {
            get
            {
                return _zeroEmissionEnabled;
            }

            set
            {
                _zeroEmissionEnabled = value;
            }
        }

        public int WavelengthMode
        {
            get
            {
                return _wavelengthMode;
            }

            set
            {
                _wavelengthMode = value;
            }
        }

        /// <summary>
        /// Recomputes validity from the current editor values instead of reading the error icons,
        /// so it also covers values set through Excitation or Emission.
        /// </summary>
        public bool IsValueValid
        {
            get
            {
                if (!ValidateWavelength())
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 励起波長を取得または設定します。
        /// </summary>
        public int Excitation
        {
            get
            {
                // If the editor holds no value, unboxing the null throws NullReferenceException to
                // the caller of this getter.
                return (int)ultraNumericEx.Value;
            }

            set
            {
                ultraNumericEx.Value = value;
            }
        }

        /// <summary>
        /// 発光波長を取得または設定します。
        /// </summary>
		public int Emission
		{
            get { return (int)ultraNumericEm.Value; }
			set { ultraNumericEm.Value = value; }
		}

        #region Method
        /// <summary>
        /// Validate Wavelength
        /// </summary>
        /// <returns>bool</returns>
        private bool ValidateWavelength()
        {
            // excitation
            if (!ultraNumericEx.ValidateValue(MIN_EXCITATION, MAX_EXCITATION))
            {
                return false;
            }
            
            // Zero-emission rule: 0 is accepted as is, and any other value must pass the editor's
            // 200–900 check; for example 0 and 450 pass, 100 fails.
            if (this.WavelengthMode == 1 && this.ZeroEmissionEnabled)
            {
                int iValue = 0;
                try
                {
                    // An empty emission editor makes this unboxing throw, which counts as invalid
                    // rather than as 0.
                    iValue = (int)ultraNumericEm.Value;
                }
                catch (NullReferenceException)
                {
                    return false;
                }
               
                if (iValue != 0 && !ultraNumericEm.ValidateValue(MIN_EMISSION, MAX_EMISSION))
                {
                    return false;
                }
            }
            else if (!ultraNumericEm.ValidateValue(MIN_EMISSION, MAX_EMISSION))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the ValueChanged event of the numericEx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e"><see cref="EventArgs"/> instance containing the event data.</param>
        private void numericEx_ValueChanged(object sender, EventArgs e)
        {
            // Excitation has no special values: whatever the editor's own check rejects gets the
            // editor's ErrorText, and anything else clears the error.
            if (!ultraNumericEx.ValidateValue(MIN_EXCITATION, MAX_EXCITATION))
            {
                SetError(ultraNumericEx, ultraNumericEx.ErrorText);
                return;
            }

            SetError(ultraNumericEx, string.Empty);
        }

        /// <summary>
        /// Handles the ValueChanged event of the numericEm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e"><see cref="EventArgs"/> instance containing the event data.</param>
        private void numericEm_ValueChanged(object sender, EventArgs e)
        {
            // Same mode test as ValidateWavelength, so the error icon and IsValueValid follow one
            // emission rule.
            if (this.WavelengthMode == 1 && this.ZeroEmissionEnabled)
            {
                int iValue = 0;
                try
                {
                    iValue = (int)ultraNumericEm.Value;
                }
                catch (NullReferenceException)
                {
                    // An empty editor gets the zero-inclusive range message, formatted with 200,
                    // 900 and 1.
                    string  errorStr = string.Format(Properties.Resources.ErrorMessage_InvalidRange_IncludeZero, MIN_EMISSION, MAX_EMISSION, STEP_EMISSION);
                    SetError(ultraNumericEm, errorStr);
                    return;
                }
        
                // 0 clears the error without a range check; the three-digit mask still lets values
                // from 901 to 999 be typed, and those fall to the next branch.
                if (0 == iValue)
                {
                    SetError(ultraNumericEm, string.Empty);
                    return;
                }
                else if (iValue < MIN_EMISSION || iValue > MAX_EMISSION)
                {
                    string  errorStr = string.Format(Properties.Resources.ErrorMessage_InvalidRange_IncludeZero, MIN_EMISSION, MAX_EMISSION, STEP_EMISSION);
                    SetError(ultraNumericEm, errorStr);
                    return;
                }
                else
                {
                    SetError(ultraNumericEm, string.Empty);
                    return;
                }
            }
            else
            {
                // Without the zero rule the editor's own check decides, and its ErrorText is
                // shown.
                if (!ultraNumericEm.ValidateValue(MIN_EMISSION, MAX_EMISSION))
                {
                    SetError(ultraNumericEm, ultraNumericEm.ErrorText);
                    return;
                }

                SetError(ultraNumericEm, string.Empty);
            }
            
        }

        /// <summary>
        /// Sets the error and updates the OK button.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="error">The error.</param>
        private void SetError(Control control, string error)
        {
            // The error for one editor is stored first, then both editors' errors are read back,
            // so a valid excitation does not re-enable OK while emission still shows an error.
            errorProvider.SetError(control, error);

            if (string.IsNullOrEmpty(errorProvider.GetError(this.ultraNumericEm))
                && string.IsNullOrEmpty(errorProvider.GetError(this.ultraNumericEx)))
            {
                this.ultraButtonOK.Enabled = true;
            }
            else
            {
                this.ultraButtonOK.Enabled = false;
            }
        }
        #endregion

        #region Ok Button Evnets
        /// <summary>
        /// Handles the Click event of the ultraButtonOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e"><see cref="EventArgs"/> instance containing the event data.</param>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            if (DoSetParamHandle != null)
            {
                // A false result from the parameter delegate keeps the control open without
                // raising Close, so the input can be corrected.
                if (!DoSetParamHandle()) return;
            }

            // Close is raised only after the delegate succeeded or when no delegate is attached.
            if (_closed != null)
            {
                //閉じるイベント発生
                _closed();
            }
        }

        /// <summary>
        /// Handles the Click event of the ultraButtonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e"><see cref="EventArgs"/> instance containing the event data.</param>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel never calls DoSetParamHandle, so nothing is written back before closing.
            if (_closed != null)
            {
                //閉じるイベント発生
                _closed();
            }
        }
        #endregion

    }
}
