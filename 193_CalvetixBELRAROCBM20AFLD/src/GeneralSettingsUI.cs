/*
 * Manages a settings panel that combines an embedded wavelength settings control with sampling,
 * response, gain, sensitivity and cell temperature editors. UpdateUI pushes a GeneralData into the
 * controls and GetData reads one back; the wavelength part is copied field by field to and from
 * the child control's own data type. The sampling rate can be chosen either in Hz or as a time in
 * milliseconds. Two parallel combos hold the same choices in the same order, so selecting in one
 * selects the matching index in the other. Every user edit raises DirtyEvent and sets IsDirty,
 * which UpdateUI clears after loading. Errors and wavelength mode changes from the child control
 * are relayed to the owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// 一般設定情報の管理UIクラス．
    /// </summary>
    public partial class GeneralSettingsUI : UserControl
    {
        /// <summary>
        /// Sampling periods in milliseconds. The Hz shown for each is 1000 divided by the period,
        /// so 20 ms shows as 50.
        /// </summary>
        private static readonly int SAMPLING_10MSEC = 10;
        private static readonly int SAMPLING_20MSEC = 20;
        private static readonly int SAMPLING_100MSEC = 100;
        private static readonly int SAMPLING_1000MSEC = 1000;

        /// <summary>
        /// Data values stored in the Hz combo items and returned as GeneralData.SamplingRate. They
        /// are indexes, not frequencies.
        /// </summary>
        private static readonly int SAMPLING_RATE_100HZ = 0;
        private static readonly int SAMPLING_RATE_50HZ = 1;
        private static readonly int SAMPLING_RATE_10HZ = 2;
        private static readonly int SAMPLING_RATE_1HZ = 3;

        /// <summary>
        /// Zero-based channel indexes. A wavelength mode value is the channel count, so
        /// single-channel mode equals WAVELENGTH_1CH_INDEX + 1.
        /// </summary>
        private static readonly int WAVELENGTH_1CH_INDEX = 0;
        private static readonly int WAVELENGTH_2CH_INDEX = 1;
        private static readonly int WAVELENGTH_3CH_INDEX = 2;
        private static readonly int WAVELENGTH_4CH_INDEX = 3;

        /// <summary>
        /// CheckedIndex of the option set item whose data value is "Hz". The other item selects by
        /// time.
        /// </summary>
        private static readonly int SAMPLING_SETTING_HZ = 0;

        /// <summary>
        /// Added to a control's TabIndex to form the SenderID of errors raised by SetErrorProvider.
        /// For example, TabIndex 3 gives 13.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 10;

        private static readonly int TOP_GENERIC_PANEL = 157;
        private static readonly int DIFF_VIRTICAL_WAVE_MODE = 48;

        /// <summary>
        /// 一般設定値を表すデータ．
        /// </summary>
        public class GeneralData
        {
            /// <summary>
            /// ランプ選択．
            /// </summary>
            public int Lamp { get; set; }

            /// <summary>波長モード．</summary>
            public int WavelengthMode { get; set; }

            /// <summary>1ch放出波長のゼロ次指定．</summary>
            public bool EmissionWavelength1_ZeroOrder { get; set; }

            /// <summary>1ch励起波長．</summary>
            public double ExcitationWavelength1ch { get; set; }

            /// <summary>1ch放出波長．</summary>
            public double EmissionWavelength1ch { get; set; }

            /// <summary>2ch励起波長．</summary>
            public double ExcitationWavelength2ch { get; set; }

            /// <summary>2ch放出波長．</summary>
            public double EmissionWavelength2ch { get; set; }

            /// <summary>3ch励起波長．</summary>
            public double ExcitationWavelength3ch { get; set; }

            /// <summary>3ch放出波長．</summary>
            public double EmissionWavelength3ch { get; set; }

            /// <summary>4ch励起波長．</summary>
            public double ExcitationWavelength4ch { get; set; }

            /// <summary>4ch放出波長．</summary>
            public double EmissionWavelength4ch { get; set; }

            /// <summary>サンプリング指定方法．</summary>
            public int SamplingRateSelectMode { get; set; }

            /// <summary>サンプリング時間．</summary>
            public int SamplingRate { get; set; }

            /// <summary>レスポンス．</summary>
            public int Response { get; set; }

            /// <summary>ゲイン．</summary>
            public int Gain { get; set; }

            /// <summary>感度．</summary>
            public int Sensitivity { get; set; }
        }

        /// <summary>
        /// Response filter values stored in GeneralData.Response. Response_2_Rate is numbered 10,
        /// last in the enum, although CreateResponseCombo lists it between 1.5 and 3 seconds. The
        /// stored number is therefore the enum value, not the position in the list.
        /// </summary>
        internal enum EnumResponse
        {
            /// <summary>なし．</summary>
            NoFilter = 0,

            /// <summary>0.05秒．</summary>
            Response_0p05_Rate,

            /// <summary>0.1秒．</summary>
            Response_0p1_Rate,

            /// <summary>0.5秒．</summary>
            Response_0p5_Rate,

            /// <summary>1秒．</summary>
            Response_1_Rate,

            /// <summary>1.5秒．</summary>
            Response_1p5_Rate,

            /// <summary>3秒．</summary>
            Response_3_Rate,

            /// <summary>6秒．</summary>
            Response_6_Rate,

            /// <summary>8秒．</summary>
            Response_8_Rate,

            /// <summary>10秒．</summary>
            Response_10_Rate,

            /// <summary>2秒．</summary>
            Response_2_Rate
        }

        /// <summary>
        /// Gain values start at 1, so the stored Gain is 1 to 3 rather than a zero-based index.
        /// </summary>
        internal enum EnumGain
        {
            /// <summary>x1．</summary>
            x1 = 1,
            /// <summary>x4．</summary>
            x4,
            /// <summary>x16．</summary>
            x16
        }

        /// <summary>
        /// Sensitivity values start at 1, so High is stored as 1 and Low as 3.
        /// </summary>
        internal enum EnumSensitivity
        {
            /// <summary>高．</summary>
            High = 1,
            /// <summary>中．</summary>
            Medium,
            /// <summary>低．</summary>
            Low
        }

        /// <summary>
        /// ダーティーイベント．
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// ErrorEvent．
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// ダーティーフラグをプロパティで公開します．
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Starts true, so the temperature controls stay visible until the owner says no unit is
        /// installed. While it is false, SetTemperature does nothing.
        /// </summary>
        private bool _installedTempretureControlUnit = true;
        /// <summary>
        /// Remembered so that OptionSetSampling_ValueChanged and Check_ValidateCheckState can
        /// respect read-only mode after it has been set.
        /// </summary>
        private bool _isReadOnly;
        private bool _rf4chModeSupported = true;

        /// <summary>
        /// セルヒーターの拡張ユニットが取り付けられているかどうか.
        /// </summary>
        public bool InstalledTemperetureControlUnit
        {
            // Shows or hides the temperature label, value box and unit label together with the
            // flag.
            set
            {
                _installedTempretureControlUnit = value;
                this._ultraLabelCellTemperature.Visible = _installedTempretureControlUnit;
                this._ultraNumericCellTemperature.Visible = _installedTempretureControlUnit;
                this._ultraLabelCellTemperatureUnit.Visible = _installedTempretureControlUnit;
            }
            get
            {
                return _installedTempretureControlUnit;
            }
        }

        /// <summary>
        /// RF-4ch波長モードの可否.
        /// </summary>
        public bool Rf4chModeSupported
        {
            set
            {
                // The child control holds this setting, and the getter reads it back from there.
                this._wavelengthSettingsUI.Rf4chModeSupported = value;

                if (_rf4chModeSupported)
                {
                    this._ultraPanelGeneric.Top = TOP_GENERIC_PANEL;
                } else {
                    this._ultraPanelGeneric.Top = TOP_GENERIC_PANEL - DIFF_VIRTICAL_WAVE_MODE;
                }

                // This assignment decides the final position: the generic panel sits directly
                // below the wavelength control, whatever height that control has after the change.
                this._ultraPanelGeneric.Top = this._wavelengthSettingsUI.Top + this._wavelengthSettingsUI.Height;
            }
            get
            {
                return _wavelengthSettingsUI.Rf4chModeSupported;
            }
        }

        /// <summary>
        /// Sampling times currently offered. CreateSamplingCombo refills it, and its order sets
        /// which Hz item and which time item share an index.
        /// </summary>
        private List<int> _possibleSamplingTime = new List<int>(
            new int[] { SAMPLING_10MSEC, SAMPLING_20MSEC, SAMPLING_100MSEC, SAMPLING_1000MSEC });

        /// <summary>
        /// コンストラクタ．
        /// </summary>
        public GeneralSettingsUI()
        {
            // The child wavelength control is created inside InitializeComponent, so the
            // subscription must come after it.
            InitializeComponent();
            // A mode change in the child rebuilds the sampling lists, because the allowed sampling
            // times depend on the channel count.
            _wavelengthSettingsUI.UpdateWavelenthMode += UpdateWavelengthMode;

            CreateResponseCombo();
            CreateGainCombo();
            CreateSensitivityCombo();
        }

        private void CreateResponseCombo()
        {
            // Clearing first means the list does not gain duplicates if this method runs more than
            // once.
            _ultraComboResponse.Items.Clear();
            _ultraComboResponse.Items.Add(EnumResponse.NoFilter,
                                           Properties.Resources.Response_NoFilter);
            _ultraComboResponse.Items.Add(EnumResponse.Response_0p05_Rate,
                                           Properties.Resources.Response_0_05);
            _ultraComboResponse.Items.Add(EnumResponse.Response_0p1_Rate,
                                           Properties.Resources.Response_0_1);
            _ultraComboResponse.Items.Add(EnumResponse.Response_0p5_Rate,
                                           Properties.Resources.Response_0_5);
            _ultraComboResponse.Items.Add(EnumResponse.Response_1_Rate,
                                           Properties.Resources.Response_1_0);
            _ultraComboResponse.Items.Add(EnumResponse.Response_1p5_Rate,
                                           Properties.Resources.Response_1_5);
            _ultraComboResponse.Items.Add(EnumResponse.Response_2_Rate,
                                           Properties.Resources.Response_2_0);
            _ultraComboResponse.Items.Add(EnumResponse.Response_3_Rate,
                                           Properties.Resources.Response_3_0);
            _ultraComboResponse.Items.Add(EnumResponse.Response_6_Rate,
                                           Properties.Resources.Response_6_0);
            _ultraComboResponse.Items.Add(EnumResponse.Response_8_Rate,
                                           Properties.Resources.Response_8_0);
            _ultraComboResponse.Items.Add(EnumResponse.Response_10_Rate,
                                           Properties.Resources.Response_10_0);
            // The combo values are enum members, so GetData unboxes them to int.
            _ultraComboResponse.Value = EnumResponse.NoFilter;
        }

        private void CreateGainCombo()
        {
            // Clearing first lets this method be called again without duplicate entries.
            _ultraComboGain.Items.Clear();
            _ultraComboGain.Items.Add(EnumGain.x1,
                                       Properties.Resources.Gain_x1);
            _ultraComboGain.Items.Add(EnumGain.x4,
                                       Properties.Resources.Gain_x4);
            _ultraComboGain.Items.Add(EnumGain.x16,
                                       Properties.Resources.Gain_x16);
            _ultraComboGain.Value = EnumGain.x1;
        }

        private void CreateSensitivityCombo()
        {
            // Clearing first lets this method be called again without duplicate entries.
            _ultraComboSensitivity.Items.Clear();
            _ultraComboSensitivity.Items.Add(EnumSensitivity.High,
                                             Properties.Resources.Sensitivity_High);
            _ultraComboSensitivity.Items.Add(EnumSensitivity.Medium,
                                             Properties.Resources.Sensitivity_Medium);
            _ultraComboSensitivity.Items.Add(EnumSensitivity.Low,
                                             Properties.Resources.Sensitivity_Low);
            _ultraComboSensitivity.Value = EnumSensitivity.High;
        }
        internal delegate void UpdateWavelengthModeDelegate(int wavelengthMode);
        internal delegate void UpdateWavelengthSettingDelegate(object sender, EventArgs e);

        /// <summary>
        /// Optional hook for the owner, called after the sampling combos have been rebuilt for a
        /// new wavelength mode.
        /// </summary>
        internal UpdateWavelengthModeDelegate UpdateWavelenthMode;
        /// <summary>
        /// Optional hook for the owner, called with the child wavelength control as sender whenever
        /// that control reports a change.
        /// </summary>
        internal UpdateWavelengthSettingDelegate UpdateWavelenthSetting;

        /// <summary>
        /// Rebuilds the sampling lists before notifying the owner, so the owner sees combos that
        /// already match the new mode.
        /// </summary>
        private void UpdateWavelengthMode(int wavelengthMode)
        {
            CreateSamplingCombo(wavelengthMode);
            if (UpdateWavelenthMode != null) UpdateWavelenthMode(wavelengthMode);
        }

        /// <summary>
        /// UIに値を反映する．
        /// </summary>
        /// <param name="data">反映する値.</param>
        public void UpdateUI(GeneralData data)
        {
            // Fills the combos with all four sampling choices first, so the stored Hz index (0 to
            // 3) can be found before the list is narrowed.
            CreateSamplingCombo(WAVELENGTH_1CH_INDEX + 1);

            WavelengthSettingsUI.WavelengthData wavelengthData = new WavelengthSettingsUI.WavelengthData();
            wavelengthData.Lamp = data.Lamp;
            wavelengthData.WavelengthMode = data.WavelengthMode;
            wavelengthData.EmissionWavelength1_ZeroOrder = data.EmissionWavelength1_ZeroOrder;
            wavelengthData.EmissionWavelength1ch = data.EmissionWavelength1ch;
            wavelengthData.EmissionWavelength2ch = data.EmissionWavelength2ch;
            wavelengthData.EmissionWavelength3ch = data.EmissionWavelength3ch;
            wavelengthData.EmissionWavelength4ch = data.EmissionWavelength4ch;
            wavelengthData.ExcitationWavelength1ch = data.ExcitationWavelength1ch;
            wavelengthData.ExcitationWavelength2ch = data.ExcitationWavelength2ch;
            wavelengthData.ExcitationWavelength3ch = data.ExcitationWavelength3ch;
            wavelengthData.ExcitationWavelength4ch = data.ExcitationWavelength4ch;
            _wavelengthSettingsUI.UpdateUI(wavelengthData);

            // Setting the Hz value goes through Combo_ValueChanged, which selects the matching
            // time. The rebuild below keeps that time if the mode still allows it. Example: mode 2
            // with SamplingRate 2 selects 100 ms, and the rebuilt list [100, 1000] keeps it.
            this._ultraOptionSetSampling.CheckedIndex = data.SamplingRateSelectMode;
            this._ultraComboSamplingHz.Value = data.SamplingRate;
            CreateSamplingCombo(data.WavelengthMode);

            // Checked against the item count (11) so that out-of-range stored values fall back to
            // no filter. Gain and Sensitivity below are cast without a check.
            if ((data.Response >=  0) && 
               (data.Response < this._ultraComboResponse.Items.Count))
            {
                this._ultraComboResponse.Value = (EnumResponse)data.Response;
            } else {
                this._ultraComboResponse.Value = EnumResponse.NoFilter;
            }

            this._ultraComboGain.Value = (EnumGain)data.Gain;
            this._ultraComboSensitivity.Value = (EnumSensitivity)data.Sensitivity;
            // Cleared last, because the value assignments above run the change handlers that set
            // the flag.
            this.IsDirty = false;
        }

        /// <summary>
        /// UIから値を取得する．
        /// </summary>
        /// <param name="data">取得する値．</param>
        public void GetData(out GeneralData data)
        {
            // A new object, so the channels that are skipped below stay at 0.
            data = new GeneralData();

            WavelengthSettingsUI.WavelengthData wavelengthData;
            _wavelengthSettingsUI.GetData(out wavelengthData);
            data.Lamp = wavelengthData.Lamp;
            data.WavelengthMode = wavelengthData.WavelengthMode;
            data.EmissionWavelength1_ZeroOrder = wavelengthData.EmissionWavelength1_ZeroOrder;
            data.EmissionWavelength1ch = wavelengthData.EmissionWavelength1ch;
            data.ExcitationWavelength1ch = wavelengthData.ExcitationWavelength1ch;

            // Copies a channel only when the mode covers it. For mode 3, channels 2 and 3 are
            // copied (1 < 3 and 2 < 3) but not channel 4 (3 < 3 is false).
            if (WAVELENGTH_2CH_INDEX < wavelengthData.WavelengthMode)
            {
                data.EmissionWavelength2ch = wavelengthData.EmissionWavelength2ch;
                data.ExcitationWavelength2ch = wavelengthData.ExcitationWavelength2ch;
            }
            if (WAVELENGTH_3CH_INDEX < wavelengthData.WavelengthMode)
            {
                data.EmissionWavelength3ch = wavelengthData.EmissionWavelength3ch;
                data.ExcitationWavelength3ch = wavelengthData.ExcitationWavelength3ch;
            }
            if (WAVELENGTH_4CH_INDEX < wavelengthData.WavelengthMode)
            {
                data.EmissionWavelength4ch = wavelengthData.EmissionWavelength4ch;
                data.ExcitationWavelength4ch = wavelengthData.ExcitationWavelength4ch;
            }
            data.SamplingRateSelectMode = this._ultraOptionSetSampling.CheckedIndex;
            // Stores the Hz item's data value, an index from SAMPLING_RATE_*, not the rate in Hz.
            data.SamplingRate = (int)this._ultraComboSamplingHz.SelectedItem.DataValue;
            data.Response = (int)this._ultraComboResponse.Value;
            data.Gain = (int)this._ultraComboGain.Value;
            data.Sensitivity = (int)this._ultraComboSensitivity.Value;
        }

        /// <summary>
        /// 入力データの妥当性検証.
        /// </summary>
        /// <returns>正しければtrue. 誤っていればfalse</returns>
        public bool ValidateData()
        {
            // Only the wavelength child is checked. The combos offer fixed lists and need no check
            // here.
            bool isValid = true;

            if (!_wavelengthSettingsUI.ValidateData())
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Read-only mode disables the unit selector and locks both sampling combos and the
        /// response, gain and sensitivity combos.
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            this._ultraOptionSetSampling.Enabled = !readOnly;
            // ちらつきと背景の色の違いを修正するために 再設定している
            if (_isReadOnly)
            {
                this._ultraComboSamplingHz.ReadOnly = readOnly;
                this._ultraComboSamplingTime.ReadOnly = readOnly;
            } else {
                // When leaving read-only mode, the per-unit rule is reapplied so that only the
                // combo for the chosen unit becomes editable. This also raises the dirty event.
                OptionSetSampling_ValueChanged(_ultraOptionSetSampling, new EventArgs());
            }

            this._ultraComboResponse.ReadOnly = readOnly;
            this._ultraComboGain.ReadOnly = readOnly;
            this._ultraComboSensitivity.ReadOnly = readOnly;
        }

        /// <summary>
        /// Shows the given text when isCheck is true. Otherwise it shows the resource text for
        /// "off" and hides the unit label.
        /// </summary>
        internal void SetTemperature(bool isCheck, string temperature)
        {
            if (!_installedTempretureControlUnit) return;

            _ultraLabelCellTemperatureUnit.Visible = isCheck;
            if (isCheck)
            {
                _ultraNumericCellTemperature.Text = temperature;
            } else {
                _ultraNumericCellTemperature.Text = Properties.Resources.CellTemperature_Off;
            }
        }

        /// <summary>
        /// Rebuilds both sampling combos for a wavelength mode. Only single-channel mode (1) offers
        /// 10 and 20 ms; other modes offer 100 and 1000 ms.
        /// </summary>
        private void CreateSamplingCombo(int wavelengthMode)
        {
            // 0 is never in the list, so an empty time combo falls back to the first entry.
            int selectedSamplingTime = 0;
            if (this._ultraComboSamplingTime.Value != null)
            {
                selectedSamplingTime = (int)this._ultraComboSamplingTime.Value;
            }

            _possibleSamplingTime.Clear();
            if (wavelengthMode == WAVELENGTH_1CH_INDEX + 1)
            {
                _possibleSamplingTime.Add(SAMPLING_10MSEC);
                _possibleSamplingTime.Add(SAMPLING_20MSEC);
            }
            _possibleSamplingTime.Add(SAMPLING_100MSEC);
            _possibleSamplingTime.Add(SAMPLING_1000MSEC);

            // Both combos are filled in the same loop, so index i means the same sampling choice
            // in each. Combo_ValueChanged depends on this.
            this._ultraComboSamplingHz.Items.Clear();
            this._ultraComboSamplingTime.Items.Clear();
            foreach (int time in _possibleSamplingTime)
            {
                this._ultraComboSamplingTime.Items.Add(time);
                this._ultraComboSamplingHz.Items.Add(GetSamplingRateItem(time));
            }

            // Keeps the previous time when it is still allowed. For example, 20 ms after switching
            // to mode 2 is gone, so index 0 (100 ms) is selected.
            if (_possibleSamplingTime.Contains(selectedSamplingTime))
            {
                this._ultraComboSamplingTime.Value = selectedSamplingTime;
            } else {
                this._ultraComboSamplingTime.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds the Hz combo item for a sampling time: the data value is the SAMPLING_RATE_*
        /// index and the text is the rate. For example, 100 ms gives data value 2 and text "10".
        /// </summary>
        private ValueListItem GetSamplingRateItem(int samplingTime)
        {
            ValueListItem item = null;

            int samplingRate = 1000 / samplingTime;

            if (samplingTime == SAMPLING_10MSEC)
            {
                item = new ValueListItem(SAMPLING_RATE_100HZ, samplingRate.ToString());
            } else if (samplingTime == SAMPLING_20MSEC)
            {
                item = new ValueListItem(SAMPLING_RATE_50HZ, samplingRate.ToString());
            } else if (samplingTime == SAMPLING_100MSEC)
            {
                item = new ValueListItem(SAMPLING_RATE_10HZ, samplingRate.ToString());
            } else if (samplingTime == SAMPLING_1000MSEC)
            {
                item = new ValueListItem(SAMPLING_RATE_1HZ, samplingRate.ToString());
            } else {
                // For a time outside the four known ones, the rate itself becomes the data value,
                // with no separate display text.
                item = new ValueListItem(samplingRate);
            }

            return item;
        }

        /// <summary>
        /// Turns a SAMPLING_RATE_* index into Hz text. For example, index 3 gives 1000 / 1000 =
        /// "1". Unknown indexes give "50".
        /// </summary>
        private String GetSamplingString(int samplingRateIndex)
        {
            int samplingRate = 0;

            if (samplingRateIndex == SAMPLING_RATE_100HZ)
            {
                samplingRate = (1000 / SAMPLING_10MSEC);
            } else if (samplingRateIndex == SAMPLING_RATE_50HZ)
            {
                samplingRate = (1000 / SAMPLING_20MSEC);
            } else if (samplingRateIndex == SAMPLING_RATE_10HZ)
            {
                samplingRate = (1000 / SAMPLING_100MSEC);
            } else if (samplingRateIndex == SAMPLING_RATE_1HZ)
            {
                samplingRate = (1000 / SAMPLING_1000MSEC);
            } else {
                samplingRate = (1000 / SAMPLING_20MSEC);
            }

            return samplingRate.ToString();
        }

        /// <summary>
        /// The flag is set before the event is raised, so handlers already see IsDirty as true.
        /// </summary>
        private void FireDirtyEvent()
        {
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// Shows the message next to the control and, if anyone listens, raises it with a SenderID
        /// offset by FORM_ERROR_BASE_INDEX.
        /// </summary>
        private void SetErrorProvider(Control sender, string message)
        {
            _errorProvider.SetError(sender, message);

            if (AddErrorEvent != null)
            {
                AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
                args.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                args.Message = message;
                this.AddErrorEvent(sender, args);
            }
        }

        /// <summary>
        /// Passes errors from the wavelength child up to this control's listeners, keeping the
        /// original sender and arguments.
        /// </summary>
        private void UserControlUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (AddErrorEvent != null)
            {
                AddErrorEvent(sender, e);
            }
        }
        private void UserControlUI_DirtyEvent()
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// Marks this control dirty, then tells the owner that the wavelength settings changed.
        /// </summary>
        private void WavelengthUI_DirtyEvent()
        {
            UserControlUI_DirtyEvent();
            if (UpdateWavelenthSetting != null)
            {
                UpdateWavelenthSetting(_wavelengthSettingsUI, new EventArgs());
            }
        }

        /// <summary>
        /// Keeps the Hz and time combos on the same index. For example, choosing Hz index 1 ("50")
        /// selects time index 1 (20 ms).
        /// </summary>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
            if (sender.Equals(_ultraComboSamplingHz))
            {
                this._ultraComboSamplingTime.SelectedIndex = this._ultraComboSamplingHz.SelectedIndex;
            }
            else if (sender.Equals(_ultraComboSamplingTime))
            {
                this._ultraComboSamplingHz.SelectedIndex = this._ultraComboSamplingTime.SelectedIndex;
            }
        }

        /// <summary>
        /// Edits to the temperature box count as changes to the settings.
        /// </summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// Index 0 means the rate is chosen in Hz. Only the combo of the chosen unit is editable,
        /// matching the designer default where the time combo starts read-only; in read-only mode
        /// neither is.
        /// </summary>
        private void OptionSetSampling_ValueChanged(object sender, EventArgs e)
        {
            // The dirty event is raised here as well, including when SetReadOnlyMode calls this
            // handler directly.
            FireDirtyEvent();
            if (this._ultraOptionSetSampling.CheckedIndex == SAMPLING_SETTING_HZ)
            {
                this._ultraComboSamplingHz.ReadOnly = _isReadOnly;
                this._ultraComboSamplingTime.ReadOnly = true;
            } else {
                this._ultraComboSamplingHz.ReadOnly = true;
                this._ultraComboSamplingTime.ReadOnly = _isReadOnly;
            }
        }

        /// <summary>
        /// In read-only mode, a check box change is undone by setting the new state back to the
        /// current state. Senders that are not check editors are ignored.
        /// </summary>
        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor checkEditor = sender as UltraCheckEditor;
            if (checkEditor != null)
            {
                if (_isReadOnly)
                {
                    e.NewCheckState = checkEditor.CheckState;
                }
            }
        }
    }
}
