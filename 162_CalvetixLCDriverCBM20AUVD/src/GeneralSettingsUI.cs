/*
 * Binds a general detector settings panel to a flat GeneralData object: UpdateUI pushes values
 * into the editors, GetData reads them back, and ValidateData checks the wavelength child control
 * and the cell temperature. Wavelength, lamp and channel values go through the embedded
 * WavelengthSettingsUI, whose dual/single switch rebuilds the two sampling combos here and is then
 * passed on to this control's own delegate. The Hz and time sampling combos hold index-aligned
 * lists, and each change to one moves the other to the same index. Every user edit raises
 * DirtyEvent and sets IsDirty, so UpdateUI clears IsDirty at its end; validation errors are shown
 * on the editor and raised through AddErrorEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.LCDriver.CBM20A.UVD.Properties;

using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Infragistics.Win;


namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// 設定メニューの汎用（３―１）UI
    /// </summary>
    public partial class GeneralSettingsUI : UserControl
    {
        #region 列挙

        /// <summary>
        /// The integer values are what GeneralData.Response stores, not combo positions:
        /// Response_2_Rate comes last with value 10, while the combo lists it seventh, between 1.5
        /// and 3.
        /// </summary>
        internal enum EnumResponse
        {
            /// <summary>
            /// フィルターなし
            /// </summary>
            NoFilter = 0,
            /// <summary>
            /// 応答速度 0.05
            /// </summary>            
            Response_0p05_Rate,
            /// <summary>
            /// 応答速度 0.1
            /// </summary>            
            Response_0p1_Rate,
            /// <summary>
            /// 応答速度 0.5
            /// </summary>            
            Response_0p5_Rate,
            /// <summary>
            /// 応答速度 1
            /// </summary>            
            Response_1_Rate,
            /// <summary>
            /// 応答速度 1.5
            /// </summary>            
            Response_1p5_Rate,
            /// <summary>
            /// 応答速度 3
            /// </summary>            
            Response_3_Rate,
            /// <summary>
            /// 応答速度 6
            /// </summary>            
            Response_6_Rate,
            /// <summary>
            /// 応答速度 8
            /// </summary>            
            Response_8_Rate,
            /// <summary>
            /// 応答速度 10
            /// </summary>            
            Response_10_Rate,
            /// <summary>
            /// 応答速度 2
            /// </summary>            
            Response_2_Rate,
        }

        #endregion

        #region 定数

        /// <summary>
        /// サンプリング=10ms
        /// </summary>
        private static readonly int SAMPLING_10MSEC = 10;

        /// <summary>
        /// サンプリング=20ms
        /// </summary>
        private static readonly int SAMPLING_20MSEC = 20;

        /// <summary>
        /// サンプリング=100ms
        /// </summary>
        private static readonly int SAMPLING_100MSEC = 100;

        /// <summary>
        /// サンプリング=1000ms
        /// </summary>
        private static readonly int SAMPLING_1000MSEC = 1000;

        /// <summary>
        /// サンプリング=100Hz
        /// 0
        /// </summary>
        private static readonly int SAMPLING_RATE_100HZ = 0;

        /// <summary>
        /// サンプリング=50Hz
        /// 1
        /// </summary>
        private static readonly int SAMPLING_RATE_50HZ = 1;

        /// <summary>
        /// サンプリング=10Hz
        /// 2
        /// </summary>
        private static readonly int SAMPLING_RATE_10HZ = 2;

        /// <summary>
        /// サンプリング=1Hz
        /// 3
        /// </summary>
        private static readonly int SAMPLING_RATE_1HZ = 3;

        /// <summary>
        /// 波長モード
        /// シングル
        /// </summary>
        private static readonly int WAVELENGTH_SINGLE = 1;

        /// <summary>
        /// 波長モード
        /// デュアル
        /// </summary>
        private static readonly int WAVELENGTH_DUAL = 2;

        /// <summary>
        /// サンプリング時間設定モード
        /// </summary>
        private static readonly int SAMPLING_SETTING_TIME = 1;

        /// <summary>
        /// エラーと判定するインデックス
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 0;

        /// <summary>
        /// 応答速度のディクショナリ
        /// </summary>
        private static readonly Dictionary<EnumResponse, string> _responseItems
            = new Dictionary<EnumResponse, string>
            {
                { EnumResponse.NoFilter             , Properties.Resources.Response_NoFilter },
                { EnumResponse.Response_0p05_Rate   , 0.05M.ToString() },
                { EnumResponse.Response_0p1_Rate    , 0.1M.ToString()},
                { EnumResponse.Response_0p5_Rate    , 0.5M.ToString()},
                { EnumResponse.Response_1_Rate      , 1.0M.ToString("F1")},
                { EnumResponse.Response_1p5_Rate    , 1.5M.ToString("F1")},
                { EnumResponse.Response_2_Rate      , 2.0M.ToString("F1")},
                { EnumResponse.Response_3_Rate      , 3.0M.ToString("F1")},
                { EnumResponse.Response_6_Rate      , 6.0M.ToString("F1")},
                { EnumResponse.Response_8_Rate      , 8.0M.ToString("F1")},
                { EnumResponse.Response_10_Rate     , 10.0M.ToString("F1")},
            };

        #endregion

        #region プロパティ

        /// <summary>
        /// 機種を指定
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumUvdType _model = Calvetix.LCDriver.CommonData.EnumUvdType.SPD20A;
        /// <summary>
        /// Keeps the model held here and the one in the wavelength child control the same, because
        /// only the setter copies the value across.
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumUvdType Model
        {
            get { return _model; }
            set
            {
                _model = value;
                // The child control has to be given the same model, because it shows or handles
                // its wavelength settings by model on its own.
                this._wavelengthSettingsUI.Model = this._model;
            }

        }

        /// <summary>
        /// ダーティを返す
        /// 
        /// </summary>
        public bool IsDirty { get; set; }

        #endregion
        #region フィールド

        /// <summary>
        /// 読み取り専用か
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// 選択可能なサンプリング時間
        /// </summary>
        private List<int> _possibleSamplingTime = new List<int>()
            {
                SAMPLING_10MSEC, SAMPLING_20MSEC, SAMPLING_100MSEC, SAMPLING_1000MSEC
            };


        #endregion

        #region イベント

        /// <summary>
        /// Raised with no arguments from FireDirtyEvent after any edit here or in the wavelength
        /// child, once IsDirty has been set.
        /// </summary>
        public event LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Carries both this control's own validation results and errors passed on unchanged from
        /// the wavelength child; an empty message means the error for that control has been
        /// cleared.
        /// </summary>
        public event LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GeneralSettingsUI()
        {
            // Must run first because the combo builders and the delegate hookup below use controls
            // that the designer code creates.
            InitializeComponent();

            // コンボの初期化
            CreateResponseCombo();
            // Both combos get fixed item lists once here; UpdateUI only selects among them, so
            // values outside these lists cannot be shown.
            CreatePolarityCombo();

            // Lets the wavelength child call back into UpdateWavelengthMode when the user toggles
            // single/dual, so the sampling lists follow the wavelength mode.
            this._wavelengthSettingsUI.UpdateWavelenthMode = new WavelengthSettingsUI.UpdateWavelengthModeDelegate(this.UpdateWavelengthMode);
        }



        #endregion

        #region コンボの作成

        /// <summary>
        /// 応答速度コンボを作成する
        /// </summary>
        private void CreateResponseCombo()
        {
            // Clearing first means a second call does not duplicate entries; the item data values
            // are the enum members, and their text comes from _responseItems.
            this._ultraComboResponse.Items.Clear();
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
            // NoFilter is the default until UpdateUI loads stored data.
            this._ultraComboResponse.Value = EnumResponse.NoFilter;
        }

        /// <summary>
        /// 極性コンボを作成する
        /// </summary>
        private void CreatePolarityCombo()
        {
            this._ultraComboPolarity.Items.Clear();
            // Each item's data value is the polarity enum itself, so GetData can cast Value
            // straight back.
            this._ultraComboPolarity.Items.Add(MethodData.EnumPolarity.Positive, Properties.Resources.Polarity_Plus);
            this._ultraComboPolarity.Items.Add(MethodData.EnumPolarity.Reversed, Properties.Resources.Polarity_Minus);
            this._ultraComboPolarity.Value = MethodData.EnumPolarity.Positive;
        }

        #endregion

        #region UIの更新

        /// <summary>
        /// UIの更新
        /// </summary>
        /// <param name="data"></param>
        public void UpdateUI(GeneralData data)
        {
            // Builds the full single-mode list first so that every rate index 0 to 3 exists when
            // SamplingRate is applied below, even if the stored mode is dual.
            CreateSamplingCombo(WAVELENGTH_SINGLE);

            WavelengthSettingsUI.WavelengthSettingData wData
                = new WavelengthSettingsUI.WavelengthSettingData();

            wData.Lamp = data.Lamp;
            wData.WavelengthMode = data.WavelengthMode;
            wData.Wavelength_1Ch = data.Wavelength_1Ch;
            wData.Wavelength_2Ch = data.Wavelength_2Ch;
            wData.WavelengthMode = data.WavelengthMode;

            // 波長
            this._wavelengthSettingsUI.UpdateUI(wData);


            // サンプリング
            this._ultraOptionSetSampling.CheckedIndex = data.SamplingRateSelectMode;
            // Setting the Hz combo moves the time combo to the same index through
            // Combo_ValueChanged, which is what the rebuild below reads back as the previous time.
            this._ultraComboSamplingHz.Value = data.SamplingRate;

            // コンボ
            CreateSamplingCombo(data.WavelengthMode);
            // Response is checked against the item count (11) and then cast to the enum. For
            // example, a stored 10 becomes Response_2_Rate and shows "2.0", and -1 or 11 fall back
            // to NoFilter.
            if (0 <= data.Response && data.Response < this._ultraComboResponse.Items.Count)
            {
                // Selection goes by enum value, not by position, because enum values and combo
                // order differ for Response_2_Rate.
                this._ultraComboResponse.Value = (EnumResponse)data.Response;
            }
            else
            {
                this._ultraComboResponse.Value = EnumResponse.NoFilter;
            }
            // Setting Checked raises CheckCellTemperature_CheckedChanged, which enables or
            // disables the numeric editor and revalidates it before the value is written.
            this._ultraComboPolarity.Value = data.Polarity;

            // セル温度
            this._ultraCheckCellTemperature.Checked = data.UseTemperatureControl;
            // The stored temperature is a double but the editor takes whole numbers, so the cast
            // truncates; 35.7 is shown as 35.
            this._ultraNumericCellTemperature.Value = (int)data.CellTemperature;

            // The value setters above raise change events that mark the control dirty, so the flag
            // is reset once loading is finished.
            this.IsDirty = false;
        }

        #endregion

        #region GetUI

        /// <summary>
        /// UIを取得する
        /// </summary>
        /// <returns></returns>
        public void GetData(out GeneralData data)
        {
            // A new object is created on each call; fields that the conditions below skip keep
            // their defaults, such as 0 for Wavelength_2Ch and CellTemperature.
            data = new GeneralData();

            // 波長
            WavelengthSettingsUI.WavelengthSettingData wData = null;
            // Lamp, mode and channel wavelengths come from the child control's own data object,
            // not from editors in this class.
            this._wavelengthSettingsUI.GetData(out wData);

            data.Lamp = wData.Lamp;
            data.WavelengthMode = wData.WavelengthMode;
            data.Wavelength_1Ch = wData.Wavelength_1Ch;

            // 2chはデュアルの時のみ設定
            if (data.WavelengthMode == WAVELENGTH_DUAL)
            {
                // In single mode the second channel stays 0 whatever the child control holds.
                data.Wavelength_2Ch = wData.Wavelength_2Ch;
            }


            // サンプリング
            data.SamplingRateSelectMode = this._ultraOptionSetSampling.CheckedIndex;
            // This stores the rate index (0 for 100 Hz up to 3 for 1 Hz) held as the item's data
            // value, not the Hz number shown. CreateSamplingCombo always selects an item, so
            // SelectedItem is set once the UI has been built.
            data.SamplingRate = (int)this._ultraComboSamplingHz.SelectedItem.DataValue;

            // コンボ
            data.Response = (int)this._ultraComboResponse.Value;
            // Response is returned as the enum's integer value, which is the same form that
            // UpdateUI expects to receive.
            data.Polarity = (MethodData.EnumPolarity)this._ultraComboPolarity.Value;

            // セル温度
            data.UseTemperatureControl = this._ultraCheckCellTemperature.Checked;

            // When temperature control is unchecked the editor is disabled and CellTemperature is
            // left at 0.
            if (this._ultraNumericCellTemperature.Enabled == true)
                data.CellTemperature = (int)this._ultraNumericCellTemperature.Value;
        }

        #region データ構造体

        /// <summary>
        /// 便宜的なデータ構造体
        /// 登録するわけではない
        /// </summary>
        public class GeneralData
        {
            /// <summary>
            /// 光源
            /// </summary>
            public MethodData.EnumLampType Lamp { get; set; }

            /// <summary>
            /// 波長
            /// </summary>
            public int WavelengthMode { get; set; }

            public double Wavelength_1Ch { get; set; }
            /// <summary>
            /// Only taken from the wavelength control in dual mode; see GetData.
            /// </summary>
            public double Wavelength_2Ch { get; set; }

            /// <summary>
            /// サンプリング設定モード
            /// 0:Hz,  1:Time
            /// </summary>
            public int SamplingRateSelectMode { get; set; }

            /// <summary>
            /// サンプリングHz
            /// </summary>
            public int SamplingRate { get; set; }

            /// <summary>
            /// 応答速度
            /// </summary>
            public int Response { get; set; }

            /// <summary>
            /// 極性
            /// </summary>
            public MethodData.EnumPolarity Polarity { get; set; }

            /// <summary>
            /// セル恒温槽を使用するか
            /// </summary>
            public bool UseTemperatureControl { get; set; }

            /// <summary>
            /// セル温度
            /// </summary>
            public double CellTemperature { get; set; }

        }

        #endregion

        #endregion

        #region バリデート

        /// <summary>
        /// バリデーションを行う
        /// </summary>
        /// <returns>true:OK / false: NG</returns>
        public bool ValidateData()
        {
            // Both checks always run, without stopping at the first failure, so every failing
            // editor shows its error at once.
            bool result = true;

            // 波長
            if (!ValidateWavelength())
            {
                result = false;
            }


            // セル温度
            if (!this.ValidateNumeric(
                    this._ultraNumericCellTemperature,
                    MethodData.MIN_CELL_TEMPERATURE,
                    MethodData.MAX_CELL_TEMPERATURE))
            {
                result = false;
            }

            // False if either the wavelength child or the cell temperature failed.
            return result;
        }

        #endregion

        #region 読み取り専用

        /// <summary>
        /// 読み取り専用に設定する
        /// </summary>
        /// <param name="readOnly">true:readonly / false : 編集可能</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The flag is stored because OptionSetSampling_ValueChanged and
            // Check_ValidateCheckState read it later.
            this._isReadOnly = readOnly;

            this._wavelengthSettingsUI.SetReadOnlyMode(readOnly);

            // サンプリング時間
            this._ultraOptionSetSampling.Enabled = !readOnly;
            // Read-only locks both sampling combos. Leaving read-only does not unlock both,
            // because only the combo that matches the selected sampling mode may be edited.
            if (this._isReadOnly)
            {
                this._ultraComboSamplingHz.ReadOnly = readOnly;
                this._ultraComboSamplingTime.ReadOnly = readOnly;
            }
            else
            {
                // Restores the split in which the Hz or time combo is editable according to the
                // option set.
                UpdateSamplingCombos();
            }


            // コンボ
            this._ultraComboResponse.ReadOnly = readOnly;
            // The option set and the checkbox are not switched through ReadOnly: the option set is
            // disabled above, and Check_ValidateCheckState blocks the checkbox.
            this._ultraComboPolarity.ReadOnly = readOnly;

            // セル温度
            this._ultraNumericCellTemperature.ReadOnly = readOnly;

        }

        #endregion

        // 以下、プライベートメソッド
        #region デリゲート

        /// <summary>
        /// 波長モードを更新するデリゲート
        /// </summary>
        /// <param name="dualMode"></param>
        internal delegate void UpdateWavelengthModeDelegate(bool dualMode);
        /// <summary>
        /// 波長モードを更新するデリゲートイベント
        /// </summary>
        internal UpdateWavelengthModeDelegate UpdateWavelenthMode;

        /// <summary>
        /// 波長設定を更新するデリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void UpdateWavelengthSettingDelegate(object sender, EventArgs e);

        /// <summary>
        /// 波長設定を更新するデリゲートイベント
        /// </summary>
        internal UpdateWavelengthSettingDelegate UpdateWavelenthSetting;

        #endregion

        #region 波長モード

        /// <summary>
        /// 波長モードの変更を受け、サンプリングコンボを作り直す
        /// </summary>
        /// <param name="dualMode">true:デュアル / false:シングル</param>
        private void UpdateWavelengthMode(bool dualMode)
        {
            // Maps the flag onto the same 1/2 codes that GeneralData.WavelengthMode uses.
            int wavelengthMode = dualMode ? WAVELENGTH_DUAL : WAVELENGTH_SINGLE;
            CreateSamplingCombo(wavelengthMode);

            // After rebuilding the sampling lists here, the mode change is handed on to whoever
            // set this control's own delegate, if anyone did.
            if (this.UpdateWavelenthMode != null)
            {
                this.UpdateWavelenthMode(dualMode);
            }
        }

        #endregion

        #region バリデート

        /// <summary>
        /// 波長のバリデート
        /// </summary>
        /// <returns>true:OK / false:NG</returns>
        private bool ValidateWavelength()
        {
            // Calls the child control's own validation, which reports its errors through
            // AddErrorEvent via UserControlUI_AddErrorEvent.
            return _wavelengthSettingsUI.ValidateData();
        }

        /// <summary>
        /// ニュメリックの入力判定
        /// </summary>
        /// <param name="ultraNumericEditor">エディタ</param>
        /// <param name="min">MIN</param>
        /// <param name="max">MAX</param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // Enable状態以外は許可
            if (ultraNumericEditor.Enabled == false)
            {
                // A disabled editor clears any error left from a check made while it was enabled,
                // so an old message does not stay after the box is unchecked.
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                ultraNumericEditor.ErrorText = string.Empty;

                // A disabled editor always passes, whatever value it holds.
                return true;
            }

            // 入力判定
            bool result = ultraNumericEditor.ValidateValue(min, max);

            // On success the error is cleared with an empty message, which also tells the
            // AddErrorEvent listeners that the error is gone.
            if (result)
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                result = true;
            }
            else
            {
                // エラー行を入れる
                SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

                result = false;
            }

            // The same result drives both ValidateData and the checks on Leave and on checkbox
            // change.
            return result;
        }

        #endregion

        #region サンプリングコンボの作成

        /// <summary>
        /// サンプリングコンボを作成する
        /// </summary>
        /// <param name="wavelengthMode">波長モード</param>
        private void CreateSamplingCombo(int wavelengthMode)
        {
            // もともと選択されているアイテム
            int beforeValue = 0;
            // The current time selection is read before the lists are cleared so that it can be
            // kept if the new mode still allows it; when nothing is selected yet, 0 is used, which
            // never matches a list entry.
            if (_ultraComboSamplingTime.Value != null)
            {
                beforeValue = (int)_ultraComboSamplingTime.Value;
            }

            // シングル、デュアルで選択可能なサンプリング時間を算出
            this._possibleSamplingTime.Clear();
            // Single mode allows 10, 20, 100 and 1000 ms; dual mode allows only 100 and 1000 ms.
            if (wavelengthMode == WAVELENGTH_SINGLE)
            {
                _possibleSamplingTime.Add(SAMPLING_10MSEC);
                _possibleSamplingTime.Add(SAMPLING_20MSEC);
            }
            _possibleSamplingTime.Add(SAMPLING_100MSEC);
            _possibleSamplingTime.Add(SAMPLING_1000MSEC);


            // サンプリングコンボ(Hz)の作成
            _ultraComboSamplingHz.Items.Clear();
            // Both combos are rebuilt together from one list so that index i means the same rate
            // in each, which Combo_ValueChanged needs.
            _ultraComboSamplingTime.Items.Clear();

            // For single mode this gives times 10, 20, 100, 1000 and Hz items "100", "50", "10",
            // "1" with data values 0 to 3.
            foreach (int item in this._possibleSamplingTime)
            {
                _ultraComboSamplingTime.Items.Add(item);
                _ultraComboSamplingHz.Items.Add(GetSamplingRateItem(item));
            }

            // もともと選択されている値があれば、あるのを選択し、なければ、リストの先頭を選択する
            if (this._possibleSamplingTime.Contains(beforeValue))
            {
                // For example, 100 ms in single mode is still present after switching to dual, so
                // it stays selected.
                this._ultraComboSamplingTime.Value = beforeValue;
            }
            else
            {
                // For example, 20 ms is not present after switching to dual, so the first entry,
                // 100 ms, is picked, and the Hz combo follows to 10 Hz through Combo_ValueChanged.
                this._ultraComboSamplingTime.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// サンプリングコンボのアイテムを返す
        /// </summary>
        /// <param name="samplingTime">サンプリング時間[ms]</param>
        /// <returns></returns>
        private ValueListItem GetSamplingRateItem(int samplingTime)
        {
            ValueListItem item = null;
            // Integer division of one second by the period: 20 ms gives 50 and 1000 ms gives 1.
            // Callers pass only the four constant periods, which are all non-zero.
            int value = 1000 / samplingTime;

            if (samplingTime == SAMPLING_10MSEC)
            {
                // The data value is the rate index that GeneralData.SamplingRate stores, and the
                // text is the Hz number that is shown.
                item = new ValueListItem(SAMPLING_RATE_100HZ, value.ToString());
            }
            else if (samplingTime == SAMPLING_20MSEC)
            {
                item = new ValueListItem(SAMPLING_RATE_50HZ, value.ToString());
            }
            else if (samplingTime == SAMPLING_100MSEC)
            {
                item = new ValueListItem(SAMPLING_RATE_10HZ, value.ToString());
            }
            else if (samplingTime == SAMPLING_1000MSEC)
            {
                item = new ValueListItem(SAMPLING_RATE_1HZ, value.ToString());
            }
            else
            {
                // A period that is not one of the four constants gets the Hz number itself as its
                // data value, not an index.
                item = new ValueListItem(value);
            }

            return item;
        }

        /// <summary>
        /// サンプリングコンボのアイテムを返す
        /// </summary>
        /// <param name="samplingRateIndex">サンプリングのインデックス</param>
        /// <returns></returns>
        private string GetSamplingString(int samplingRateIndex)
        {
            // Turns a rate index back into Hz text using the same periods; for example, index 2
            // gives 1000 / 100 = "10", and any index outside 0 to 3 gives "50".
            int value = 0;
            if (samplingRateIndex == SAMPLING_RATE_100HZ)
            {
                value = 1000 / SAMPLING_10MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_50HZ)
            {
                value = 1000 / SAMPLING_20MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_10HZ)
            {
                value = 1000 / SAMPLING_100MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_1HZ)
            {
                value = 1000 / SAMPLING_1000MSEC;
            }
            else
            {
                value = 1000 / SAMPLING_20MSEC;
            }

            return value.ToString();
        }

        #endregion

        #region 内部イベント

        /// <summary>
        /// ダーティイベント
        /// </summary>
        private void FireDirtyEvent()
        {
            // The flag is set before listeners are told, so a handler that reads IsDirty already
            // sees true.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// エラープロバイダにセットし、エラー情報イベント発行
        /// </summary>
        /// <param name="sender">エラー表示を行うコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // エラープロバイダ
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // Numeric editors show errors through their own ErrorText; every other control
                // uses the shared ErrorProvider.
                this._errorProvider.SetError(sender, message);
            }

            // エラーイベント通知
            if (this.AddErrorEvent != null)
            {
                LCBaseUI.CommonEvent.AddErrorInformationEventArgs e
                    = new LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);

                // With a base of 0 the ID is just the control's TabIndex, so listeners can tell
                // the editors apart by tab order.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;

                // The control with the error is passed as sender, while the event arguments are
                // created with this panel as their owner.
                this.AddErrorEvent(sender, e);
            }
        }

        // 内部コントロールのイベントを流す
        void UserControlUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors from the wavelength child are passed on unchanged, keeping their original
            // sender and ID.
            if (this.AddErrorEvent != null)
            {
                this.AddErrorEvent(sender, e);
            }
        }
        /// <summary>
        /// Forwards a child control's dirty notice as this control's own.
        /// </summary>
        void UserControlUI_DirtyEvent()
        {
            FireDirtyEvent();
        }

        void WavelengthUI_DirtyEvent()
        {
            FireDirtyEvent();

            // Beyond marking dirty, a wavelength edit is also reported through
            // UpdateWavelenthSetting, with the child control as sender.
            if (UpdateWavelenthSetting != null)
            {
                this.UpdateWavelenthSetting(this._wavelengthSettingsUI, new EventArgs());
            }
        }

        // コンボの変更
        private void Combo_ValueChanged(object sender, System.EventArgs e)
        {
            // Any combo change, including those set from code during UpdateUI, marks the control
            // dirty.
            FireDirtyEvent();

            // Hz/Timeのリンクをとる
            if (sender == this._ultraComboSamplingHz)
            {
                // Mirroring by index relies on CreateSamplingCombo filling both lists in the same
                // order; for example, choosing "50" (index 1) selects 20 ms.
                this._ultraComboSamplingTime.SelectedIndex = this._ultraComboSamplingHz.SelectedIndex;
            }
            else if (sender == this._ultraComboSamplingTime)
            {
                this._ultraComboSamplingHz.SelectedIndex = this._ultraComboSamplingTime.SelectedIndex;
            }
        }

        // ニュメリックエディターの変更
        private void Numeric_ValueChanged(object sender, System.EventArgs e)
        {
            // Every value change marks the control dirty; the range check waits until focus leaves
            // the editor.
            FireDirtyEvent();
        }
        private void Numeric_Leave(object sender, System.EventArgs e)
        {
            // チェック
            if (sender == this._ultraNumericCellTemperature)
            {
                // Leaving the editor checks the value against the method's cell temperature range
                // and shows or clears the error at once.
                ValidateNumeric(this._ultraNumericCellTemperature,
                    MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE);
            }
        }

        #endregion

        #region サンプリング

        /// <summary>
        /// サンプリング時間/Hzの切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionSetSampling_ValueChanged(object sender, System.EventArgs e)
        {
            // In read-only mode both combos must stay locked, so the read-only split is only
            // recalculated when the control is editable.
            if (!this._isReadOnly)
            {
                UpdateSamplingCombos();
            }

            // A change of sampling mode counts as an edit even in read-only mode, including when
            // UpdateUI sets CheckedIndex.
            FireDirtyEvent();
        }

        /// <summary>
        /// サンプリングコンボのReadOnlyを更新する
        /// </summary>
        private void UpdateSamplingCombos()
        {
            // Index 1 is time mode, so only the ms combo is editable; any other index, including
            // the default 0 (Hz), makes only the Hz combo editable.
            if (this._ultraOptionSetSampling.CheckedIndex == SAMPLING_SETTING_TIME)
            {
                this._ultraComboSamplingHz.ReadOnly = true;
                this._ultraComboSamplingTime.ReadOnly = false;
            }
            else
            {
                this._ultraComboSamplingHz.ReadOnly = false;
                this._ultraComboSamplingTime.ReadOnly = true;
            }
        }

        #endregion

        #region セル温度

        /// <summary>
        /// チェックボックスの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckCellTemperature_CheckedChanged(
            object sender, System.EventArgs e)
        {
            FireDirtyEvent();
            // The editor is enabled only while temperature control is checked, and that Enabled
            // state also decides whether GetData reads the temperature.
            this._ultraNumericCellTemperature.Enabled = this._ultraCheckCellTemperature.Checked;
            // Running the check right away either shows an out-of-range error on enabling or
            // clears an old error on disabling.
            ValidateNumeric(this._ultraNumericCellTemperature,
                MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE);
        }

        #endregion

        #region チェックボックスのイベント

        /// <summary>
        /// チェックボックスの判定（読み取り専用時は変更させない）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {

            Infragistics.Win.UltraWinEditors.UltraCheckEditor check
                = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            // In read-only mode the requested state is replaced with the current one, so clicks
            // leave the checkbox unchanged while it still looks enabled.
            if ((check != null) && (this._isReadOnly == true))
            {
                e.NewCheckState = check.CheckState;
            }
        }

        #endregion

        public int samplingHz { get; set; }
    }
}
