/*
 * Edits the detector's advanced settings: an auto-zero check box and, when the global
 * AuxRangeSettingsEnabled option is on, an auxiliary range combo inside an option panel. A caller
 * loads the controls from an AdvancedData with UpdateUI and reads them back with GetData, which
 * builds a new object. Any user change to either control goes through FireDirtyEvent, which sets
 * IsDirty and raises DirtyEvent. Read-only mode is stored in _isReadOnly. It is applied directly
 * to the combo and enforced for the check box in its validation handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UVDの高度な設定画面コントロールクラス
    /// </summary>
    public partial class AdvancedUI : UserControl
    {
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdvancedUI()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates the combo this fills.
            CreateAuxiliaryRangeCombo();
        }
        #endregion

        #region Constant
        /// <summary>補助レンジ:値リスト</summary>
        private static readonly List<double> AUXILIARY_RANGE = new List<double> { 0.5, 1.0, 1.25, 2.0, 2.5, 4.0 };
        /// <summary>強度単位:電圧</summary>
        private static readonly int INTENSITY_UNIT_VOLT = 0;
        /// <summary>強度単位:Aμ</summary>
        private static readonly int INTENSITY_UNIT_AU = 1;
        #endregion

        #region Member
        /// <summary>読み取り専用フラグ</summary>
        private bool _isReadOnly = false;
        /// <summary>オプションモードフラグ</summary>
        private bool _optionMode = false;
        #endregion

        #region Event
        /// <summary>ダーティーイベント</summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;
        /// <summary>エラー通知イベント</summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// エラー追加イベント
        /// </summary>
        private void AddError()
        {
            if (AddErrorEvent != null)
            {
                Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs e
                    = new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs(Parent);
                AddErrorEvent(this, e);
            }
        }
        #endregion

        #region Property
        /// <summary>設定変更フラグ</summary>
        public bool IsDirty
        {
            // Set to true by FireDirtyEvent on any control change and cleared at the end of
            // UpdateUI.
            get;
            set;
        }
        /// <summary>オプションモードプロパティ</summary>
        public bool OptionMode
        {
            get { return _optionMode; }
            set
            {
                // Only toggles the option panel; UpdateUI also sets this panel's visibility from
                // the global option, so whichever runs last decides.
                _optionMode = value;
                _ultraPanelOption.Visible = _optionMode;
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// UI更新
        /// </summary>
        /// <param name="data">設定データ</param>
        public void UpdateUI(AdvancedData data)
        {
            // 各値設定
            _ultraCheckAutoZero.Checked = data.AutoZero;

            // 補助レンジ
            if (Calvetix.LCDriver.CommonData.OptionalSettings.Settings.AuxRangeSettingsEnabled == true)
            {
                // Writing control values in this method raises their change events when a value
                // differs, so DirtyEvent can fire while loading; IsDirty is reset to false only
                // after all values are written.
                _ultraPanelOption.Visible = true;

                // オプション対象機種はμAを指定する
                if (data.OptionData != null)
                {
                    // This writes into the caller's OptionData object, not into a copy.
                    data.OptionData.IntensityUnit = INTENSITY_UNIT_AU;
                }
                _ultraComboAuxiliaryRange.Enabled = data.OptionData != null && data.OptionData.IntensityUnit == INTENSITY_UNIT_VOLT;

                // 補助レンジ
                try
                {
                    // When OptionData is null, reading AuxiliaryRange throws and the catch selects
                    // item 0 instead. The stored value is the item's data value, an index into
                    // AUXILIARY_RANGE, so 2 selects the 1.25 entry.
                    _ultraComboAuxiliaryRange.Value = data.OptionData.AuxiliaryRange;
                }
                catch (NullReferenceException)
                {
                    _ultraComboAuxiliaryRange.Value = 0;
                }
            }
            else
            {
                _ultraPanelOption.Visible = false;
                // With the option off, item 0 is still selected, so the combo holds an index that
                // GetAuxRangeValue can read.
                _ultraComboAuxiliaryRange.Value = 0;
            }

            // 設定変更フラグを倒す
            IsDirty = false;
        }

        /// <summary>
        /// コントロースから設定データを取得する
        /// </summary>
        /// <param name="data">高度な設定データ</param>
        public void GetData(out AdvancedData data)
        {
            // A new AdvancedData is created on each call, so the result shares nothing with the
            // object last passed to UpdateUI.
            data = new AdvancedData();

            // 自動ゼロ点調整
            data.AutoZero = _ultraCheckAutoZero.Checked;

            // 補助レンジ
            if (Calvetix.LCDriver.CommonData.OptionalSettings.Settings.AuxRangeSettingsEnabled == true)
            {
                // The combo's data value is stored, which is the index 0 to 5 set up in
                // CreateAuxiliaryRangeCombo, not the displayed range number.
                data.OptionData = new OptionAdvancedData();

                // オプション対象機種はμAを指定する
                data.OptionData.AuxiliaryRange = (int)_ultraComboAuxiliaryRange.Value;
                data.OptionData.IntensityUnit = INTENSITY_UNIT_AU;
            }
            else
            {
                // Null tells the caller that the auxiliary range option is not in use.
                data.OptionData = null;
            }
        }

        /// <summary>
        /// 高度な設定値チェック
        /// </summary>
        /// <returns>検証結果</returns>
        public bool ValidateData()
        {
            // ValidateValueメソッドでのエラーチェックが出来ないため割愛。初期値をnullにしているものの中で唯一数値入力が可能なコンボに影響の大きい設定がない。

            return true;
        }

        /// <summary>
        /// 読み取り専用制御
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The check box is not made read-only here; Check_ValidateCheckState reads this flag
            // to block its changes instead.
            _isReadOnly = readOnly;
            _ultraComboAuxiliaryRange.ReadOnly = readOnly;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// ダーティーイベント発生
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before DirtyEvent is raised, so a handler that reads it sees true.
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }
        /// <summary>
        /// ComboのValueChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// CheckチェンジのCheckedChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_CheckedChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// CheckチェンジのValidateCheckStateイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode the proposed state is replaced with the current one, so a click
            // leaves the check box unchanged and no CheckedChanged marks the data dirty.
            Infragistics.Win.UltraWinEditors.UltraCheckEditor check = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            if (check != null && _isReadOnly == true)
            {
                e.NewCheckState = check.CheckState;
            }
        }
        #endregion

        /// <summary>
        /// オプション設定 高度な設定データ
        /// </summary>
        public class OptionAdvancedData
        {
            /// <summary>
            /// Holds INTENSITY_UNIT_VOLT (0) or INTENSITY_UNIT_AU (1); GetData always writes the
            /// latter.
            /// </summary>
            public int IntensityUnit
            {
                get;
                set;
            }
            /// <summary>
            /// An index into AUXILIARY_RANGE, not the range value itself.
            /// </summary>
            public int AuxiliaryRange
            {
                get;
                set;
            }
        }

        /// <summary>
        /// 高度な設定データ
        /// </summary>
        public class AdvancedData
        {
            public bool AutoZero  
            {
                get;
                set;
            }
            /// <summary>
            /// Null when the auxiliary range option is disabled, as produced by GetData.
            /// </summary>
            public OptionAdvancedData OptionData  
            {
                get;
                set;
            }
        }


        /// <summary>
        /// 補助レンジ値の取得
        /// </summary>
        /// <returns>補助レンジ値</returns>
        public double GetAuxRangeValue()
        {
            // The combo value is an item index, so 3 yields 2.0; an index at or past the end of
            // the table returns 0.
            int value = (int)_ultraComboAuxiliaryRange.Value;
            double result = 0;
            if(value < AUXILIARY_RANGE.Count)
            result = AUXILIARY_RANGE[value];

            return result;
        }

        /// <summary>
        /// 補助レンジ設定用コンボの作成
        /// </summary>
        private void CreateAuxiliaryRangeCombo()
        {
            _ultraComboAuxiliaryRange.Items.Clear();

            // Each item's data value is its index in AUXILIARY_RANGE and its text is the formatted
            // range, using the current culture's decimal separator.
            _ultraComboAuxiliaryRange.Items.Add(0, AUXILIARY_RANGE[0].ToString("f1"));
            _ultraComboAuxiliaryRange.Items.Add(1, AUXILIARY_RANGE[1].ToString("f1"));
            // Two decimals so that 1.25 shows in full; the other entries need only one, for
            // example 2.5 shows as "2.5".
            _ultraComboAuxiliaryRange.Items.Add(2, AUXILIARY_RANGE[2].ToString("f2"));
            _ultraComboAuxiliaryRange.Items.Add(3, AUXILIARY_RANGE[3].ToString("f1"));
            _ultraComboAuxiliaryRange.Items.Add(4, AUXILIARY_RANGE[4].ToString("f1"));
            _ultraComboAuxiliaryRange.Items.Add(5, AUXILIARY_RANGE[5].ToString("f1"));
        }
    }
}
