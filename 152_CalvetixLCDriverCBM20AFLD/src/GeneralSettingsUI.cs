/*
 * Presents and edits general detector settings: it hosts a WavelengthSettingsUI child for the lamp
 * and the per-channel excitation and emission wavelengths, and adds sampling, response, gain,
 * sensitivity and cell-temperature controls in a panel below it. UpdateUI copies a GeneralData
 * object into the controls, and GetData reads them back into a new one; the wavelength fields pass
 * through the child's WavelengthData, and both methods clear IsDirty. Control changes go through
 * FireDirtyEvent, which sets IsDirty and raises DirtyEvent. Errors, dirty notices and
 * wavelength-mode changes from the child are forwarded to the owner. The sampling-frequency and
 * sampling-time combos are rebuilt together for each wavelength mode and kept on the same item
 * index.
 */
using Infragistics.Win;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.FLD.Properties;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// General Settings UIのクラス
    /// </summary>
    public class GeneralSettingsUI : UserControl
    {
        /// <summary> サンプリング指定  = 10ms </summary>
        private static readonly int SAMPLING_10MSEC = 10;
        /// <summary> サンプリング指定  = 20ms </summary>
        private static readonly int SAMPLING_20MSEC = 20;
        /// <summary> サンプリング指定  = 100ms </summary>
        private static readonly int SAMPLING_100MSEC = 100;
        /// <summary> サンプリング指定  = 1000ms </summary>
        private static readonly int SAMPLING_1000MSEC = 1000;
        /// <summary> サンプリング値  = 100Hz </summary>
        private static readonly int SAMPLING_RATE_100HZ = 0;
        /// <summary> サンプリング値 = 50Hz </summary>
        private static readonly int SAMPLING_RATE_50HZ = 1;
        /// <summary> サンプリング値  = 10Hz </summary>
        private static readonly int SAMPLING_RATE_10HZ = 2;
        /// <summary> サンプリング値  = 1.0Hz </summary>
        private static readonly int SAMPLING_RATE_1HZ = 3;
        /// <summary> 1波長モード </summary>
        private static readonly int WAVELENGTH_1CH_INDEX = 0;
        /// <summary> 2波長モード </summary>
        private static readonly int WAVELENGTH_2CH_INDEX = 1;
        /// <summary> 3波長モード </summary>
        private static readonly int WAVELENGTH_3CH_INDEX = 2;
        /// <summary> 4波長モード </summary>
        private static readonly int WAVELENGTH_4CH_INDEX = 3;
        /// <summary> サンプリング設定  = Hz単位タブインデックス </summary>
        private static readonly int SAMPLING_SETTING_HZ = 0;
        /// <summary> エラープロバイダのベース番号。 </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 10;

        /// <summary> 最上部《ジェネリック》パネル </summary>
        private static readonly int TOP_GENERIC_PANEL = 157;

        /// <summary> 垂直波長モードの移動値  = 波長モードと《ジェネリック》パネル上部</summary>
        private static readonly int DIFF_VIRTICAL_WAVE_MODE = 48;

        /// <summary>波長モード変更の通知先</summary>
        internal UpdateWavelengthModeDelegate UpdateWavelenthMode;

        /// <summary>波長設定変更の通知先</summary>
        internal UpdateWavelengthSettingDelegate UpdateWavelenthSetting;

        /// <summary>参照モードフラグ</summary>
        private bool _isReadOnly;

        /// <summary>Responseコンボの表示文字列</summary>
        private static readonly Dictionary<EnumResponse, string> _responseItems = new Dictionary<EnumResponse, string>
        {
            { EnumResponse.NoFilter, Properties.Resources.Response_NoFilter },
            { EnumResponse.Response_0p05_Rate, 0.05m.ToString() },
            { EnumResponse.Response_0p1_Rate, 0.1m.ToString() },
            { EnumResponse.Response_0p5_Rate, 0.5m.ToString() },
            { EnumResponse.Response_1_Rate, 1m.ToString("F1") },
            { EnumResponse.Response_1p5_Rate, 1.5m.ToString("F1") },
            { EnumResponse.Response_2_Rate, 2m.ToString("F1") },
            { EnumResponse.Response_3_Rate, 3m.ToString("F1") },
            { EnumResponse.Response_6_Rate, 6m.ToString("F1") },
            { EnumResponse.Response_8_Rate, 8m.ToString("F1") },
            { EnumResponse.Response_10_Rate, 10m.ToString("F1") }
        };

        /// <summary>温度調整ユニットを実装しているか。</summary>
        bool _installedTempretureControlUnit = true;

        ///<summary>Rf4chModeSupported</summary>
        bool _rf4chModeSupported = true;

        /// <summary>サンプリング時間のリスト</summary>
        private List<int> _possibleSamplingTime = new List<int>
        {
            SAMPLING_10MSEC,
            SAMPLING_20MSEC,
            SAMPLING_100MSEC,
            SAMPLING_1000MSEC
        };

        #region Public Properties

        /// <summary>
        /// IsDirty
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// InstalledTemperetureControlUnit
        /// </summary>
        public bool InstalledTemperetureControlUnit
        {
            // Reads only the cached flag, which SetTemperature also checks before it touches the
            // temperature controls.
            get { return _installedTempretureControlUnit; }
            set
            {
                // The flag is stored before the three controls are shown or hidden together, so a
                // later SetTemperature call on an uninstalled unit returns without making them
                // visible again.
                _installedTempretureControlUnit = value;
                _ultraLabelCellTemperature.Visible = _installedTempretureControlUnit;
                _ultraNumericCellTemperature.Visible = _installedTempretureControlUnit;
                _ultraLabelCellTemperatureUnit.Visible = _installedTempretureControlUnit;
            }
        }


        /// <summary>
        /// The getter returns the child's value rather than the local _rf4chModeSupported field, so
        /// the two can differ.
        /// </summary>
        public bool Rf4chModeSupported
        {
            get { return this._wavelengthSettingsUI.Rf4chModeSupported; }
            set
            {
                // The child is updated first because the panel's final position below depends on
                // the child's current Top and Height.
                this._wavelengthSettingsUI.Rf4chModeSupported = value;

                if (this._rf4chModeSupported)
                {
                    this._ultraPanelGeneric.Top = GeneralSettingsUI.TOP_GENERIC_PANEL;
                }
                else
                {
                    this._ultraPanelGeneric.Top = GeneralSettingsUI.TOP_GENERIC_PANEL - GeneralSettingsUI.DIFF_VIRTICAL_WAVE_MODE;
                }
                // This is the last assignment, so the generic panel ends up directly beneath the
                // wavelength control whatever the earlier branch chose.
                this._ultraPanelGeneric.Top = this._wavelengthSettingsUI.Top + this._wavelengthSettingsUI.Height;
            }
        }
        #endregion

        /// <summary>
        /// パネル状態変更通知イベント。
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// 量限界値外エラー通知イベント。
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GeneralSettingsUI()
        {
            // Must run before the subscription and combo setup below, because they use controls
            // that InitializeComponent creates.
            InitializeComponent();

            // 波長タブのイベントを接続する。
            this._wavelengthSettingsUI.UpdateWavelenthMode += new WavelengthSettingsUI.UpdateWavelengthModeDelegate(UpdateWavelengthMode);

            // コンボのitemを設定する
            CreateResponseCombo();
            // Gain and sensitivity start at x1 and High; the sampling combos are not filled here
            // but by UpdateUI or a wavelength-mode change.
            CreateGainCombo();
            CreateSensitivityCombo();
        }
        #endregion

        #region コンボ作成
        /// <summary>
        /// Response用コンボの作成
        /// </summary>
        private void CreateResponseCombo()
        {
            // Clearing first means a repeated call does not duplicate entries.
            this._ultraComboResponse.Items.Clear();
            // The order of the Add calls sets the display order, so the 2.0 entry shows between
            // 1.5 and 3.0 even though its enum value is 10.
            this._ultraComboResponse.Items.Add(EnumResponse.NoFilter, _responseItems[EnumResponse.NoFilter]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_0p05_Rate, _responseItems[EnumResponse.Response_0p05_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_0p1_Rate, _responseItems[EnumResponse.Response_0p1_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_0p5_Rate, _responseItems[EnumResponse.Response_0p5_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_1_Rate, _responseItems[EnumResponse.Response_1_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_1p5_Rate, _responseItems[EnumResponse.Response_1p5_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_2_Rate, _responseItems[EnumResponse.Response_2_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_3_Rate, _responseItems[EnumResponse.Response_3_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_6_Rate, _responseItems[EnumResponse.Response_6_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_8_Rate, _responseItems[EnumResponse.Response_8_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_10_Rate, _responseItems[EnumResponse.Response_10_Rate]);

            // NoFilter is the default until UpdateUI sets the stored response.
            this._ultraComboResponse.Value = EnumResponse.NoFilter;
        }

        /// <summary>
        /// Gain用コンボの作成
        /// </summary>
        private void CreateGainCombo()
        {
            // Each item's data value is the EnumGain member, so GetData reads back 1, 2 or 3.
            this._ultraComboGain.Items.Clear();
            this._ultraComboGain.Items.Add(EnumGain.x1, Properties.Resources.Gain_x1);
            this._ultraComboGain.Items.Add(EnumGain.x4, Properties.Resources.Gain_x4);
            this._ultraComboGain.Items.Add(EnumGain.x16, Properties.Resources.Gain_x16);

            // x1 is the default until UpdateUI sets the stored gain.
            this._ultraComboGain.Value = EnumGain.x1;
        }

        /// <summary>
        /// Sensitivity用コンボの作成
        /// </summary>
        private void CreateSensitivityCombo()
        {
            // Each item's data value is the EnumSensitivity member, so GetData reads back 1, 2 or
            // 3.
            this._ultraComboSensitivity.Items.Clear();
            this._ultraComboSensitivity.Items.Add(EnumSensitivity.High, Properties.Resources.Sensitivity_High);
            this._ultraComboSensitivity.Items.Add(EnumSensitivity.Medium, Properties.Resources.Sensitivity_Medium);
            this._ultraComboSensitivity.Items.Add(EnumSensitivity.Low, Properties.Resources.Sensitivity_Low);

            // High is the default until UpdateUI sets the stored sensitivity.
            this._ultraComboSensitivity.Value = EnumSensitivity.High;
        }
        #endregion

        /// <summary>
        /// 波長モード変更時にサンプリングコンボを作り直し、変更を通知する。
        /// </summary>
        /// <param name="wavelengthMode">波長モード</param>
        private void UpdateWavelengthMode(int wavelengthMode)
        {
            // The combos are rebuilt before the owner is told, so any listener sees sampling
            // choices that already match the new mode.
            this.CreateSamplingCombo(wavelengthMode);

            if (this.UpdateWavelenthMode != null)
            {
                this.UpdateWavelenthMode(wavelengthMode);
            }
        }

        #region Public Method

        /// <summary>
        /// UIの更新（データ->UI）
        /// </summary>
        /// <param name="data">UIの更新データ。</param>
        public void UpdateUI(GeneralData data)
        {
            // サンプリング時間用のコンボ作成
            this.CreateSamplingCombo(WAVELENGTH_1CH_INDEX + 1);

            // 波長UIの更新
            WavelengthSettingsUI.WavelengthData wavelengthData = new WavelengthSettingsUI.WavelengthData();
            // The wavelength fields are copied one by one into the child's own data type; a field
            // added to GeneralData must be added here and in GetData as well.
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
            this._wavelengthSettingsUI.UpdateUI(wavelengthData);

            // サンプリングパネルUIの更新
            this._ultraOptionSetSampling.CheckedIndex = (int)data.SamplingRateSelectMode;
            // The earlier rebuild with mode 1 fills all four rate items, so any stored rate index
            // 0 to 3 can be selected here. Setting the Hz value raises Combo_ValueChanged, which
            // moves the time combo to the same index.
            this._ultraComboSamplingHz.Value = (int)data.SamplingRate;
            // The combos are then trimmed to the real mode. For example, with a stored 100 Hz (10
            // ms) and mode 2, 10 ms is not among the choices, so the time combo falls back to
            // index 0, which is 100 ms.
            this.CreateSamplingCombo(data.WavelengthMode);

            // 各コンボ更新
            if ((0 <= data.Response) && (data.Response < this._ultraComboResponse.Items.Count))
            {
                // Response enum values run from 0 to 10 without gaps and all 11 are listed, so the
                // item count bounds a valid value. For example, 11 or -1 falls to NoFilter
                // instead.
                this._ultraComboResponse.Value = (EnumResponse)data.Response;
            }
            else
            {
                // An out-of-range stored response is shown as NoFilter; GetData will then write
                // back 0.
                this._ultraComboResponse.Value = EnumResponse.NoFilter;
            }

            // Gain and sensitivity are cast without a range check, unlike Response above.
            this._ultraComboGain.Value = (EnumGain)data.Gain;
            this._ultraComboSensitivity.Value = (EnumSensitivity)data.Sensitivity;

            // dirtyクリア
            this.IsDirty = false;
        }

        /// <summary>
        /// UIからデータの取得（UI->データ）
        /// </summary>
        /// <param name="data">UIのデータ取得先。</param>
        public void GetData(out GeneralData data)
        {
            // A fresh object is filled, so any channel field not copied below keeps its default of
            // 0.0.
            data = new GeneralData();

            // 波長データ取得
            WavelengthSettingsUI.WavelengthData wavelengthData = null;
            // The child builds the wavelength data from its own controls.
            this._wavelengthSettingsUI.GetData(out wavelengthData);

            // ランプタブ
            data.Lamp = wavelengthData.Lamp;

            // 励起波長・蛍光波長タブ
            data.WavelengthMode = wavelengthData.WavelengthMode;
            // WavelengthMode is a channel count from 1 to 4, while the WAVELENGTH_*_INDEX
            // constants are zero-based, so each comparison below means that the mode is at least
            // that channel number.
            data.EmissionWavelength1_ZeroOrder = wavelengthData.EmissionWavelength1_ZeroOrder;
            data.EmissionWavelength1ch = wavelengthData.EmissionWavelength1ch;
            data.ExcitationWavelength1ch = wavelengthData.ExcitationWavelength1ch;
            // For example, with mode 3 the 2ch and 3ch pairs are copied and the 4ch pair stays
            // 0.0.
            if (WAVELENGTH_2CH_INDEX < wavelengthData.WavelengthMode)
            {
                // 波長モードが、2CH波長モードもしくはそれ以上の場合
                data.EmissionWavelength2ch = wavelengthData.EmissionWavelength2ch;
                data.ExcitationWavelength2ch = wavelengthData.ExcitationWavelength2ch;
            }
            if (WAVELENGTH_3CH_INDEX < wavelengthData.WavelengthMode)
            {
                // 波長モードが、3CH波長モードもしくはそれ以上の場合
                data.EmissionWavelength3ch = wavelengthData.EmissionWavelength3ch;
                data.ExcitationWavelength3ch = wavelengthData.ExcitationWavelength3ch;
            }
            if (WAVELENGTH_4CH_INDEX < wavelengthData.WavelengthMode)
            {
                // 波長モードが、4CH波長モードもしくはそれ以上の場合
                data.EmissionWavelength4ch = wavelengthData.EmissionWavelength4ch;
                data.ExcitationWavelength4ch = wavelengthData.ExcitationWavelength4ch;
            }

            // サンプリングパネル
            data.SamplingRateSelectMode = this._ultraOptionSetSampling.CheckedIndex;
            // DataValue is a rate index, not a frequency: 50 Hz is stored as 1 and 1 Hz as 3.
            data.SamplingRate = (int)this._ultraComboSamplingHz.SelectedItem.DataValue;

            // Response
            data.Response = (int)this._ultraComboResponse.Value;

            // Gain
            data.Gain = (int)this._ultraComboGain.Value;

            // Sensitivity
            data.Sensitivity = (int)this._ultraComboSensitivity.Value;

            // dirtyクリア
            this.IsDirty = false;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力結果（true=正常/false=異常あり）。</returns>
        public bool ValidateData()
        {
            // Only the wavelength child is checked; the sampling, response, gain and sensitivity
            // values come from fixed combo lists.
            bool result = true;

            // 励起波長・蛍光波長タブの検査
            if (!this._wavelengthSettingsUI.ValidateData())
            {
                // A failed check is kept in result so that more checks can be added without an
                // early return.
                result = false;
            }

            // True when every check passed.
            return result;
        }
        #endregion

        /// <summary>
        /// 参照モードリスナ
        /// </summary>
        /// <param name="readOnly">参照モード</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // Stored so that OptionSetSampling_ValueChanged and Check_ValidateCheckState can
            // respect read-only mode later.
            this._isReadOnly = readOnly;                                        // 参照モードフラグ設定

            // The option set is disabled rather than made read-only, so the user cannot switch
            // between Hz and time entry.
            this._ultraOptionSetSampling.Enabled = !readOnly;
            if (this._isReadOnly)
            {
                // サンプリングパネル
                this._ultraComboSamplingHz.ReadOnly = readOnly;
                this._ultraComboSamplingTime.ReadOnly = readOnly;
            }
            else
            {
                // Leaving read-only mode does not unlock both sampling combos; it restores the
                // single editable combo chosen by the option set.
                UpdateSamplingCombos();
            }

            // Reponse
            this._ultraComboResponse.ReadOnly = readOnly;

            // Gain
            this._ultraComboGain.ReadOnly = readOnly;

            // Sensitivity
            this._ultraComboSensitivity.ReadOnly = readOnly;
        }

        /// <summary>
        /// 温度調整ユニット情報を設定する。
        /// </summary>
        /// <param name="isCheck">true=温度表示有効/false=温度表示無効。</param>
        /// <param name="temperature">液温温度。</param>
        internal void SetTemperature(bool isCheck, string temperature)
        {
            // Without a temperature control unit the controls stay as the
            // InstalledTemperetureControlUnit setter left them.
            if (!this._installedTempretureControlUnit)
            {
                return;
            }

            // The unit label is shown only with a real temperature, not next to the off text.
            this._ultraLabelCellTemperatureUnit.Visible = isCheck;
            if (isCheck)
            {
                // The text is shown as given; the editor is read-only, so it only displays the
                // value.
                this._ultraNumericCellTemperature.Text = temperature;
            }
            else
            {
                // The off text comes from resources and replaces the numeric value.
                this._ultraNumericCellTemperature.Text = Properties.Resources.CellTemperature_Off;
            }
        }

        #region サンプリングパネル

        /// <summary>
        /// 波長モードに合わせてサンプリングコンボの作成する
        /// </summary>
        /// <param name="wavelengthMode">波長モード</param>
        private void CreateSamplingCombo(int wavelengthMode)
        {
            // A null value, as on the first build, leaves 0, which is never a choice, so index 0
            // is selected below.
            int tempSamplingTime = 0;  // 更新処理中に変更するとリセットされているように見えるので退避する。

            // The value is read before the items are cleared, because clearing loses the current
            // selection.
            if (this._ultraComboSamplingTime.Value != null)
            {
                tempSamplingTime = (int)this._ultraComboSamplingTime.Value;
            }

            // サンプリング時間リストのクリア
            this._possibleSamplingTime.Clear();

            // Mode 1 is the single-channel mode; only it offers the 10 ms and 20 ms times, so
            // other modes start at 100 ms.
            if (wavelengthMode == WAVELENGTH_1CH_INDEX + 1)
            {
                // サンプリング時間の選択肢に10msと20msを追加
                this._possibleSamplingTime.Add(SAMPLING_10MSEC);
                // Times are added from shortest to longest, so index 0 below is always the
                // shortest time allowed for the mode.
                this._possibleSamplingTime.Add(SAMPLING_20MSEC);
            }

            // サンプリング時間の選択肢に100msと1000msを追加
            this._possibleSamplingTime.Add(SAMPLING_100MSEC);
            // These two times are offered in every mode.
            this._possibleSamplingTime.Add(SAMPLING_1000MSEC);

            // サンプリングHzのアイテムをクリアする。
            this._ultraComboSamplingHz.Items.Clear();
            // Both combos are cleared together so they can be refilled in step.
            this._ultraComboSamplingTime.Items.Clear();

            // サンプリングのアイテムを追加する
            foreach (int samplingTime in this._possibleSamplingTime)
            {
                // Adding each time and its frequency in one loop keeps item i of both combos
                // paired; Combo_ValueChanged relies on this when it copies SelectedIndex across.
                this._ultraComboSamplingTime.Items.Add(samplingTime);
                // For example, 20 ms adds the Hz item with text 50 and data value 1.
                this._ultraComboSamplingHz.Items.Add(GetSamplingRateItem(samplingTime));
            }

            // For example, a saved 1000 ms survives a switch from mode 1 to mode 2, but a saved 20
            // ms falls back to index 0, which is 100 ms.
            if (this._possibleSamplingTime.Contains(tempSamplingTime))
            {
                // 退避したサンプリング時間が、サンプリング時間の選択肢に存在する場合
                this._ultraComboSamplingTime.Value = tempSamplingTime;
            }
            else
            {
                // サンプリング時間の選択肢がindex0から最小値
                this._ultraComboSamplingTime.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 引数で指定されたサンプリング時間からサンプリング周波数のアイテムを返す
        /// </summary>
        /// <param name="samplingTime">サンプリング時間</param>
        /// <returns>サンプリング周波数の文字列</returns>
        private ValueListItem GetSamplingRateItem(int samplingTime)
        {
            // The item's data value is the rate index that GetData stores, and its display text is
            // the frequency.
            ValueListItem ret = null;
            // Integer division gives 100, 50, 10 and 1 for the four supported times.
            int tempInt = 1000 / samplingTime;
            if (samplingTime == SAMPLING_10MSEC)
            {
                // For example, 10 ms gives 1000 / 10 = 100, so the item has data value 0 and text
                // 100.
                ret = new ValueListItem(SAMPLING_RATE_100HZ, tempInt.ToString());
            }
            else if (samplingTime == SAMPLING_20MSEC)
            {
                ret = new ValueListItem(SAMPLING_RATE_50HZ, tempInt.ToString());
            }
            else if (samplingTime == SAMPLING_100MSEC)
            {
                ret = new ValueListItem(SAMPLING_RATE_10HZ, tempInt.ToString());
            }
            else if (samplingTime == SAMPLING_1000MSEC)
            {
                ret = new ValueListItem(SAMPLING_RATE_1HZ, tempInt.ToString());
            }
            else
            {
                // A time not in the list gets the frequency itself as its data value, with no rate
                // index.
                ret = new ValueListItem(tempInt);
            }

            // For the four supported times, every branch pairs the index with the frequency text.
            return ret;
        }

        /// <summary>
        /// 引数で指定されたサンプリング周波数のインデックスのサンプリング周波数文字列をサンプリング時間から逆算して返す
        /// </summary>
        /// <param name="samplingRateIndex">サンプリング周波数文字列のインデックス</param>
        /// <returns>サンプリング周波数文字列</returns>
        private string GetSamplingString(int samplingRateIndex)
        {
            // Works in the reverse direction of GetSamplingRateItem: it turns a rate index back
            // into a frequency string by dividing 1000 by the matching time.
            int note = 0;
            if (samplingRateIndex == SAMPLING_RATE_100HZ)
            {
                note = 1000 / SAMPLING_10MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_50HZ)
            {
                note = 1000 / SAMPLING_20MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_10HZ)
            {
                // For example, index 2 gives 1000 / 100, so the result is "10".
                note = 1000 / SAMPLING_100MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_1HZ)
            {
                // Index 3 gives 1000 / 1000, so the result is "1".
                note = 1000 / SAMPLING_1000MSEC;
            }
            else
            {
                // 未対応のインデックスが指定された場合は50Hzで動作させる
                note = 1000 / SAMPLING_20MSEC;
            }
            // Any other index gives "50", as for index 1.
            return note.ToString();
        }
        #endregion

        #region イベント通知

        /// <summary>
        /// パネル状態変更を通知する。
        /// </summary>
        private void FireDirtyEvent()
        {
            // The flag is set before the event fires, so handlers can already read IsDirty as
            // true.
            this.IsDirty = true;
            if (DirtyEvent != null)
            {
                // Handlers take no arguments; they only learn that something changed.
                DirtyEvent.Invoke();
            }
        }

        /// <summary>
        /// ErprProviderにエラー情報を登録する。
        /// </summary>
        /// <param name="sender">エラー情報がイベントの引数に必要なのでsender情報を渡すこと。</param>
        /// <param name="message">エラー情報</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // The message is also shown at the control itself through the error provider.
            this._errorProvider.SetError(sender, message);

            // エラーを通知
            if (this.AddErrorEvent != null)
            {
                // The arguments are built only when a listener exists.
                AddErrorInformationEventArgs arg = new AddErrorInformationEventArgs(this);
                // The base offset keeps these IDs apart from the child's. For example, a control
                // with TabIndex 3 reports ID 13.
                arg.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                arg.Message = message;
                // The failing control is passed as the sender, not this panel.
                this.AddErrorEvent.Invoke(sender, arg);
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// エラー情報を通知。
        /// </summary>
        /// <param name="sender">Object(UserControlUI)</param>
        /// <param name="e">AddErrorInformationEventArgs</param>
        void UserControlUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors from the wavelength child are passed on unchanged with their original sender
            // and arguments, so their IDs are not offset.
            if (this.AddErrorEvent != null)
            {
                this.AddErrorEvent.Invoke(sender, e);
            }
        }

        /// <summary>
        /// パネル状態変更を通知。
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Handlers for the child's events route through FireDirtyEvent, so IsDirty is set the
            // same way as for local controls.
            FireDirtyEvent();
        }

        /// <summary>
        /// 波長UIの変更イベントを転送する
        /// </summary>
        void WavelengthUI_DirtyEvent()
        {
            // Marks this panel dirty first, then gives the owner the chance to refresh related
            // tabs.
            UserControlUI_DirtyEvent();

            // タブ更新が必要な場合は、親で行うためイベントを通知する
            if (this.UpdateWavelenthSetting != null)
            {
                // The wavelength child is passed as the sender so the owner can tell where the
                // change came from.
                this.UpdateWavelenthSetting(this._wavelengthSettingsUI, new EventArgs());
            }
        }

        /// <summary>
        /// コンボアイテム変更 イベントハンドラ。
        /// </summary>
        /// <param name="sender">Object(コンボオブジェクト)</param>
        /// <param name="e">EventArgs</param>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Every combo marks the panel dirty, including changes made by UpdateUI, whose IsDirty
            // reset comes afterwards.
            FireDirtyEvent();

            if (sender == _ultraComboSamplingHz)
            {
                // The index is copied rather than the value because the Hz combo holds rate
                // indices and the time combo holds milliseconds; only the item positions match.
                this._ultraComboSamplingTime.SelectedIndex = this._ultraComboSamplingHz.SelectedIndex; // サンプリング周期の変更
                return;
            }
            if (sender == _ultraComboSamplingTime)
            {
                // The same pairing works the other way, so whichever combo is editable drives the
                // other.
                this._ultraComboSamplingHz.SelectedIndex = this._ultraComboSamplingTime.SelectedIndex; // サンプリング周波数の変更
                return;
            }
        }

        /// <summary>
        /// NumericEditor 値変更 イベントハンドラ。
        /// </summary>
        /// <param name="sender">Object(NumericEditor)</param>
        /// <param name="e">EventArgs</param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // The temperature editor is read-only, so this fires when SetTemperature changes its
            // value.
            FireDirtyEvent();
        }

        /// <summary>
        /// UltraOptionSet 値変更 イベントハンドラ。
        /// </summary>
        /// <param name="sender">Object(UltraOptionSet)</param>
        /// <param name="e">EventArgs</param>
        private void OptionSetSampling_ValueChanged(object sender, EventArgs e)
        {
            // The dirty notice is raised even in read-only mode; only the combo locking below is
            // skipped.
            FireDirtyEvent();
            if (!this._isReadOnly)
            {
                // In read-only mode both sampling combos must stay locked, so the Hz/time toggle
                // is not applied.
                UpdateSamplingCombos();
            }
        }

        /// <summary>
        /// サンプリングコンボの状態更新
        /// </summary>
        private void UpdateSamplingCombos()
        {
            // CheckedIndex 0 is the Hz option and 1 is the time option, matching the option set's
            // item order.
            if (this._ultraOptionSetSampling.CheckedIndex == SAMPLING_SETTING_HZ)
            {
                // Hzのラジオボタンが選択された
                this._ultraComboSamplingHz.ReadOnly = false;
                // Exactly one of the two combos is editable at a time; the other follows it
                // through Combo_ValueChanged.
                this._ultraComboSamplingTime.ReadOnly = true;
            }
            else
            {
                // x時間のラジオボタンが選択された
                this._ultraComboSamplingHz.ReadOnly = true;
                // Time entry is chosen, so the time combo drives the Hz combo.
                this._ultraComboSamplingTime.ReadOnly = false;
            }
        }

        /// <summary>
        /// 編集不可時にチェックが入るのを防ぐイベントハンドラ。
        /// </summary>
        /// <param name="sender">Object(UltraCheckEditor)</param>
        /// <param name="e">イベント情報。</param>
        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // The cast keeps the handler from acting on senders that are not check editors.
            Infragistics.Win.UltraWinEditors.UltraCheckEditor check = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            if (check != null)
            {
                // Outside read-only mode the proposed state is accepted unchanged.
                if (this._isReadOnly)
                {
                    // Replacing the proposed state with the current one cancels the click while
                    // the panel is read-only.
                    e.NewCheckState = check.CheckState;
                }
            }
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetSampling;
        /// <summary>
        /// Read-only in the designer; its text is set only by SetTemperature.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericCellTemperature;
        /// <summary>
        /// Its ContainerControl is this panel; SetErrorProvider uses it to flag controls.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        /// <summary>
        /// Holds one table named WaveLength with four columns: Use signal, Ch#, Ex(nm) and Em(nm).
        /// </summary>
        private System.Data.DataSet _dataSet;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCellTemperatureUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCellTemperature;
        /// <summary>
        /// Its items carry rate indices 0 to 3 as data values and stay index-aligned with
        /// _ultraComboSamplingTime.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingHz;
        /// <summary>
        /// Its items carry times in milliseconds and start out read-only, matching the Hz option
        /// checked by default.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingTime;
        /// <summary>
        /// Its item data values are EnumResponse members, so Value casts back to int in GetData.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboResponse;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSensitivity;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboGain;
        /// <summary>
        /// Its Top is set by the Rf4chModeSupported setter, which places it below the wavelength
        /// child.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneric;
        /// <summary>
        /// Its DirtyEvent and AddErrorEvent are wired in InitializeComponent, and its mode changes
        /// are wired in the constructor.
        /// </summary>
        private WavelengthSettingsUI _wavelengthSettingsUI;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxOutput;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the error provider, so disposing it disposes that
            // provider too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSampling;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelsamplingHzUnit;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingTimeUnit;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelResponse;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelResponmseUnit;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSensitivity;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelGain;
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this._ultraLabelCellTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCellTemperature = new Infragistics.Win.Misc.UltraLabel();
            this._dataSet = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this._ultraOptionSetSampling = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraNumericCellTemperature = new CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraComboSensitivity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboGain = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboResponse = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelGeneric = new Infragistics.Win.Misc.UltraPanel();
            this._ultraGroupBoxOutput = new Infragistics.Win.Misc.UltraGroupBox();
            this._wavelengthSettingsUI = new WavelengthSettingsUI();
            _ultraLabelSampling = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelsamplingHzUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSamplingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelResponse = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelResponmseUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSensitivity = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelGain = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).BeginInit();
            this._ultraPanelGeneric.ClientArea.SuspendLayout();
            this._ultraPanelGeneric.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxOutput)).BeginInit();
            this._ultraGroupBoxOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelSampling
            // 
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelSampling.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelSampling, "_ultraLabelSampling");
            _ultraLabelSampling.Name = "_ultraLabelSampling";
            // 
            // _ultraLabelsamplingHzUnit
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            _ultraLabelsamplingHzUnit.Appearance = appearance13;
            resources.ApplyResources(_ultraLabelsamplingHzUnit, "_ultraLabelsamplingHzUnit");
            _ultraLabelsamplingHzUnit.Name = "_ultraLabelsamplingHzUnit";
            // 
            // _ultraLabelSamplingTimeUnit
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance14, "appearance14");
            _ultraLabelSamplingTimeUnit.Appearance = appearance14;
            resources.ApplyResources(_ultraLabelSamplingTimeUnit, "_ultraLabelSamplingTimeUnit");
            _ultraLabelSamplingTimeUnit.Name = "_ultraLabelSamplingTimeUnit";
            // 
            // _ultraLabelResponse
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance15, "appearance15");
            _ultraLabelResponse.Appearance = appearance15;
            resources.ApplyResources(_ultraLabelResponse, "_ultraLabelResponse");
            _ultraLabelResponse.Name = "_ultraLabelResponse";
            // 
            // _ultraLabelResponmseUnit
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance16, "appearance16");
            _ultraLabelResponmseUnit.Appearance = appearance16;
            resources.ApplyResources(_ultraLabelResponmseUnit, "_ultraLabelResponmseUnit");
            _ultraLabelResponmseUnit.Name = "_ultraLabelResponmseUnit";
            // 
            // _ultraLabelSensitivity
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17, "appearance17");
            _ultraLabelSensitivity.Appearance = appearance17;
            resources.ApplyResources(_ultraLabelSensitivity, "_ultraLabelSensitivity");
            _ultraLabelSensitivity.Name = "_ultraLabelSensitivity";
            // 
            // _ultraLabelGain
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance18, "appearance18");
            _ultraLabelGain.Appearance = appearance18;
            resources.ApplyResources(_ultraLabelGain, "_ultraLabelGain");
            _ultraLabelGain.Name = "_ultraLabelGain";
            // 
            // _ultraLabelCellTemperatureUnit
            // 
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance19, "appearance19");
            this._ultraLabelCellTemperatureUnit.Appearance = appearance19;
            resources.ApplyResources(this._ultraLabelCellTemperatureUnit, "_ultraLabelCellTemperatureUnit");
            this._ultraLabelCellTemperatureUnit.Name = "_ultraLabelCellTemperatureUnit";
            // 
            // _ultraLabelCellTemperature
            // 
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance20, "appearance20");
            this._ultraLabelCellTemperature.Appearance = appearance20;
            resources.ApplyResources(this._ultraLabelCellTemperature, "_ultraLabelCellTemperature");
            this._ultraLabelCellTemperature.Name = "_ultraLabelCellTemperature";
            // 
            // _dataSet
            // 
            this._dataSet.DataSetName = "NewDataSet";
            this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable1.MinimumCapacity = 4;
            this.dataTable1.TableName = "WaveLength";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Use signal";
            this.dataColumn1.ColumnName = "Use signal";
            this.dataColumn1.DataType = typeof(bool);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Ch#";
            this.dataColumn2.DataType = typeof(int);
            this.dataColumn2.ReadOnly = true;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Ex(nm)";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Em(nm)";
            this.dataColumn4.DataType = typeof(int);
            // 
            // _ultraOptionSetSampling
            // 
            this._ultraOptionSetSampling.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetSampling.CheckedIndex = 0;
            this._ultraOptionSetSampling.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.DataValue = "Hz";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "time";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetSampling.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSetSampling.ItemSpacingVertical = 7;
            resources.ApplyResources(this._ultraOptionSetSampling, "_ultraOptionSetSampling");
            this._ultraOptionSetSampling.Name = "_ultraOptionSetSampling";
            this._ultraOptionSetSampling.ValueChanged += new System.EventHandler(this.OptionSetSampling_ValueChanged);
            // 
            // _ultraNumericCellTemperature
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericCellTemperature.Appearance = appearance10;
            this._ultraNumericCellTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCellTemperature, "_ultraNumericCellTemperature");
            this._ultraNumericCellTemperature.MaskInput = "nnn";
            this._ultraNumericCellTemperature.MaxLength = 15;
            this._ultraNumericCellTemperature.MaxValue = null;
            this._ultraNumericCellTemperature.MinValue = null;
            this._ultraNumericCellTemperature.Name = "_ultraNumericCellTemperature";
            this._ultraNumericCellTemperature.PromptChar = ' ';
            this._ultraNumericCellTemperature.ReadOnly = true;
            this._ultraNumericCellTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericCellTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraComboSensitivity
            // 
            this._ultraComboSensitivity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSensitivity, "_ultraComboSensitivity");
            this._ultraComboSensitivity.Name = "_ultraComboSensitivity";
            this._ultraComboSensitivity.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboGain
            // 
            this._ultraComboGain.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboGain, "_ultraComboGain");
            this._ultraComboGain.Name = "_ultraComboGain";
            this._ultraComboGain.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingHz
            // 
            this._ultraComboSamplingHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSamplingHz, "_ultraComboSamplingHz");
            this._ultraComboSamplingHz.Name = "_ultraComboSamplingHz";
            this._ultraComboSamplingHz.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingTime
            // 
            this._ultraComboSamplingTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSamplingTime, "_ultraComboSamplingTime");
            this._ultraComboSamplingTime.Name = "_ultraComboSamplingTime";
            this._ultraComboSamplingTime.ReadOnly = true;
            this._ultraComboSamplingTime.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboResponse
            // 
            this._ultraComboResponse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboResponse, "_ultraComboResponse");
            this._ultraComboResponse.Name = "_ultraComboResponse";
            this._ultraComboResponse.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraPanelGeneric
            // 
            // 
            // _ultraPanelGeneric.ClientArea
            // 
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraGroupBoxOutput);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelSampling);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraComboResponse);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraOptionSetSampling);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraComboSamplingTime);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelsamplingHzUnit);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraComboSamplingHz);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelSamplingTimeUnit);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelResponse);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraLabelCellTemperature);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelResponmseUnit);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraNumericCellTemperature);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraLabelCellTemperatureUnit);
            resources.ApplyResources(this._ultraPanelGeneric, "_ultraPanelGeneric");
            this._ultraPanelGeneric.Name = "_ultraPanelGeneric";
            // 
            // _ultraGroupBoxOutput
            // 
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxOutput.Appearance = appearance11;
            this._ultraGroupBoxOutput.Controls.Add(this._ultraComboSensitivity);
            this._ultraGroupBoxOutput.Controls.Add(_ultraLabelGain);
            this._ultraGroupBoxOutput.Controls.Add(this._ultraComboGain);
            this._ultraGroupBoxOutput.Controls.Add(_ultraLabelSensitivity);
            this._ultraGroupBoxOutput.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxOutput, "_ultraGroupBoxOutput");
            this._ultraGroupBoxOutput.Name = "_ultraGroupBoxOutput";
            // 
            // _wavelengthSettingsUI
            // 
            resources.ApplyResources(this._wavelengthSettingsUI, "_wavelengthSettingsUI");
            this._wavelengthSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._wavelengthSettingsUI.IsDirty = false;
            this._wavelengthSettingsUI.Name = "_wavelengthSettingsUI";
            this._wavelengthSettingsUI.Rf4chModeSupported = true;
            this._wavelengthSettingsUI.DirtyEvent += new DirtyEventHandler(this.WavelengthUI_DirtyEvent);
            this._wavelengthSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.UserControlUI_AddErrorEvent);
            // 
            // GeneralSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._wavelengthSettingsUI);
            this.Controls.Add(this._ultraPanelGeneric);
            this.Name = "GeneralSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).EndInit();
            this._ultraPanelGeneric.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneric.ClientArea.PerformLayout();
            this._ultraPanelGeneric.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxOutput)).EndInit();
            this._ultraGroupBoxOutput.ResumeLayout(false);
            this._ultraGroupBoxOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 内部型

        /// <summary>
        /// General Settingsのデータ
        /// </summary>
        public class GeneralData
        {
            /// <summary>ランプ</summary>
            public int Lamp { get; set; }

            /// <summary>波長モード</summary>
            public int WavelengthMode { get; set; }

            /// <summary>蛍光波長1chのゼロ次光</summary>
            public bool EmissionWavelength1_ZeroOrder { get; set; }

            /// <summary>励起波長1ch</summary>
            public double ExcitationWavelength1ch { get; set; }

            /// <summary>蛍光波長1ch</summary>
            public double EmissionWavelength1ch { get; set; }

            /// <summary>励起波長2ch</summary>
            public double ExcitationWavelength2ch { get; set; }

            /// <summary>蛍光波長2ch</summary>
            public double EmissionWavelength2ch { get; set; }

            /// <summary>励起波長3ch</summary>
            public double ExcitationWavelength3ch { get; set; }

            /// <summary>蛍光波長3ch</summary>
            public double EmissionWavelength3ch { get; set; }

            /// <summary>励起波長4ch</summary>
            public double ExcitationWavelength4ch { get; set; }

            /// <summary>蛍光波長4ch</summary>
            public double EmissionWavelength4ch { get; set; }

            /// <summary>サンプリング指定方法</summary>
            public int SamplingRateSelectMode { get; set; }

            /// <summary>サンプリング値</summary>
            public int SamplingRate { get; set; }

            /// <summary>Response</summary>
            public int Response { get; set; }

            /// <summary>Gain</summary>
            public int Gain { get; set; }

            /// <summary>Sensitivity</summary>
            public int Sensitivity { get; set; }
        }

        /// <summary>
        /// Gainの選択肢
        /// </summary>
        internal enum EnumGain : int
        {
            /// <summary>
            /// These values are what GeneralData.Gain stores; UpdateUI casts the stored int
            /// straight back to this enum.
            /// </summary>
            x1 = 1,
            x4 = 2,
            x16 = 3,
        }

        /// <summary>
        /// Responseの選択肢
        /// </summary>
        internal enum EnumResponse : int
        {
            /// <summary>
            /// The values run from 0 to 10 without gaps; UpdateUI's range check against the 11
            /// combo items relies on this.
            /// </summary>
            NoFilter = 0,
            Response_0p05_Rate = 1,
            Response_0p1_Rate = 2,
            Response_0p5_Rate = 3,
            Response_1_Rate = 4,
            Response_1p5_Rate = 5,
            Response_3_Rate = 6,
            Response_6_Rate = 7,
            Response_8_Rate = 8,
            Response_10_Rate = 9,
            /// <summary>
            /// Added last with value 10 but listed between 1.5 and 3.0, so selecting 2.0 stores 10
            /// in GeneralData.Response.
            /// </summary>
            Response_2_Rate = 10,
        }

        /// <summary>
        /// Sensitivityの選択肢
        /// </summary>
        internal enum EnumSensitivity : int
        {
            /// <summary>
            /// These values are what GeneralData.Sensitivity stores; the combo's default is High,
            /// which is 1.
            /// </summary>
            High = 1,
            Medium = 2,
            Low = 3,
        }

        /// <summary>
        /// 波長モード変更通知デリゲート
        /// </summary>
        /// <param name="wavelengthMode">波長モード</param>
        internal delegate void UpdateWavelengthModeDelegate(int wavelengthMode);

        /// <summary>
        /// 波長設定変更通知デリゲート
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        internal delegate void UpdateWavelengthSettingDelegate(object sender, EventArgs e);

        #endregion
    }
}
