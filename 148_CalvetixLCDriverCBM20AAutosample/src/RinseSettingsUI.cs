/*
 * Provides a WinForms user control for the rinse settings of an autosampler method: rinse type,
 * nozzle dip mode and time, rinse pump method and time, and the rinse port liquid. UpdateUI loads
 * a RinseMethodData into the private _data copy and fills the controls. The combo boxes and two
 * drop-down popups then write edits back into _data and pass them on to the linked
 * GeneralSettings, AdvancedRinseSettings, PurgeSettings and RefPretreatUI panels. GetData
 * validates and builds a new RinseMethodData from _data. Model decides which controls show and how
 * they stack; edits raise DirtyEvent, and range errors go to an ErrorProvider and AddErrorEvent.
 */
using System;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.LCBase;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Expects UpdateUI to be called before any edit, popup or validation, because those paths read
    /// _data without a null check; Model should be set after RinsePumpOption, since the setter
    /// reads that option.
    /// </summary>
    public class RinseSettingsUI : UserControl
    {
        #region メソッドパラメータ用構造体

        /// <summary>
        /// 洗浄に関するメソッドパラメータまとめ
        /// </summary>
        internal class RinseMethodData
        {
            /// <summary>
            /// Passed unchanged to UIHelpProcedure.ShowHelp when the flow-channel help button is
            /// clicked; nothing else in this control reads it.
            /// </summary>
            public string _systemType;

            /// <summary>
            /// 洗浄タイプ
            /// </summary>
            public EnumRinseType RinseType { get; set; }

            /// <summary>
            /// 洗浄設定
            /// </summary>
            public MethodData.ExternalRinseData ExternalRinse { get; set; }

            /// <summary>
            /// 洗浄側溶液
            /// </summary>
            public EnumRinsePortLiquid RinsingPortSolution { get; set; }
        }

        #endregion メソッドパラメータ用構造体

        #region フィールド

        /// <summary>
        /// Working copy shared by the whole control: UpdateUI stores the caller's object here, the
        /// popups and the rinse-type handler overwrite its fields, and ValidateData and GetData
        /// read from it rather than from the text boxes.
        /// </summary>
        private RinseMethodData _data; // 洗浄メソッドパラメータ
        /// <summary>
        /// Only blocks the two popup editors from opening; SetReadOnlyMode sets the combo boxes'
        /// ReadOnly separately.
        /// </summary>
        private bool _isReadOnly; // 読み取り専用モード

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// Stored only; the help button reads it to choose between the Direct and Loop help topics,
        /// and any other value leaves the generic autosampler topic.
        /// </summary>
        private ConfigData.EnumInjectionType _injectionType = ConfigData.EnumInjectionType.Direct; // 分析種類
        /// <summary>
        /// 分析種類プロパティ
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            get { return _injectionType; }
            set
            {
                this._injectionType = value;
            }

        }//

        /// <summary>
        /// Defaults to SIL30AC, so until Model is assigned the rinse-type combo and help button are
        /// treated as visible.
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30AC; // 機種設定
        /// <summary>
        /// 機種の設定を取得する
        /// </summary>
        public EnumSamplerType Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;

                // Only the two SIL-30 cases and the four SIL-20 cases change visibility; any other
                // model skips to the shared layout code below with visibility left as it was.
                switch (_model)
                {
                    // 機種別表示コントロールの制御
                    // UFLC
                    // HSMS
                    case EnumSamplerType.SIL30AC:
                    case EnumSamplerType.SIL30ACMP:
                        //Rinse Pump Method
                        _ultraComboRinseType.Visible
                            = _ultraButtonReferFlowChannel.Visible
                            = _ultraLabelRinseType.Visible
                            = _ultraLabelExternal.Visible
                            = _ultraLabelRinsePortLiquid.Visible
                            = true;
                        // Lets the rinse port liquid row follow the current rinse type instead of
                        // forcing it visible, so an ExternalOnly selection still hides the liquid
                        // combo.
                        VisibleRinseLiquid(true);
                        //
                        _ultraTextRinseMode.Top
                            = _ultraButtonReferFlowChannel.Top
                              + _ultraButtonReferFlowChannel.Height
                              + _ultraButtonReferFlowChannel.Margin.Bottom;
                        break;
                    // SIL-20AC
                    // SIL-20AD
                    // SIL-20ACXR
                    // SIL-20ADXR
                    case EnumSamplerType.SIL20A:
                    case EnumSamplerType.SIL20AXR:
                    case EnumSamplerType.SIL20AC:
                    case EnumSamplerType.SIL20ACXR:
                        //Rinse Pump Method
                        _ultraComboRinseType.Value = EnumRinseType.ExternalOnly;
                        _ultraComboRinseType.Visible
                            = _ultraButtonReferFlowChannel.Visible
                            = _ultraLabelRinseType.Visible
                            = _ultraLabelExternal.Visible
                            = _ultraLabelRinsePortLiquid.Visible
                            = false;
                        VisibleRinseLiquid(false);
                        //Rinse Pump Method処理追加
                        _ultraTextRinsePumpMethod.Visible = RinsePumpOption;
                        _ultraLabelRinsePumpMethod.Visible = RinsePumpOption;
                        //
                        if (!RinsePumpOption)
                        {
                            _ultraTextRinseMode.Margin = _ultraTextRinsePumpMethod.Margin;
                        }
                        else
                        {
                            _ultraTextRinseMode.Margin = _ultraLabelRinseMode.Margin;
                        }
                        // With the rinse-type row hidden, the dip-mode editor moves up into the
                        // row the combo used.
                        _ultraTextRinseMode.Top = _ultraComboRinseType.Top;
                        break;
                    default:
                        break;
                }
                // 共通処理
                //Rinse Pump Method
                _ultraTextRinsePumpMethod.Top = _ultraTextRinseMode.Top + _ultraTextRinseMode.Height + _ultraTextRinseMode.Margin.Bottom;
                _ultraComboRinseLiquid.Top = _ultraTextRinsePumpMethod.Top + _ultraTextRinsePumpMethod.Height + _ultraTextRinsePumpMethod.Margin.Bottom;
                //
                _ultraLabelRinseMode.Top = _ultraTextRinseMode.Top;
                _ultraLabelRinsePumpMethod.Top = _ultraTextRinsePumpMethod.Top;
                _ultraLabelRinsePortLiquid.Top = _ultraComboRinseLiquid.Top;

                // Resizes the group box to the panel after the rows have moved.
                AdjustGroupBox();
            }

        }// 機種の設定を取得する

        /// <summary>
        /// 現在の展開状態を元に、リンスポート側溶液の表示・非表示を設定する
        /// </summary>
        /// <param name="isVisibleFromSamplerType"></param>
        private void VisibleRinseLiquid(bool isVisibleFromSamplerType)
        {
            // The false branch hides the whole liquid row and does not resize the group box; the
            // Model setter calls AdjustGroupBox afterwards itself.
            if (!isVisibleFromSamplerType)
            {
                _ultraLabelExternal.Visible = false;
                _ultraLabelRinsePortLiquid.Visible = false;
                _ultraComboRinseLiquid.Visible = false;
            }
            else
            {
                //洗浄タイプが選択されていない場合は機種に従って表示する
                if (_ultraComboRinseType.SelectedItem == null
                    || !(_ultraComboRinseType.SelectedItem.Tag is EnumRinseType))
                {
                    _ultraLabelExternal.Visible = isVisibleFromSamplerType;
                    _ultraLabelRinsePortLiquid.Visible = isVisibleFromSamplerType;
                    _ultraComboRinseLiquid.Visible = isVisibleFromSamplerType;
                }
                else
                {
                    EnumRinseType rinseType = (EnumRinseType)_ultraComboRinseType.SelectedItem.Tag;
                    if (rinseType == EnumRinseType.InternalExternal)
                    {
                        _ultraLabelExternal.Visible = isVisibleFromSamplerType;
                        _ultraLabelRinsePortLiquid.Visible = isVisibleFromSamplerType;
                        _ultraComboRinseLiquid.Visible = isVisibleFromSamplerType;
                    }
                    else
                    {
                        // The External heading stays for ExternalOnly; Off and Off_FastLC hide it,
                        // and both hide the liquid row.
                        _ultraLabelExternal.Visible = (rinseType == EnumRinseType.ExternalOnly) ? isVisibleFromSamplerType : false;
                        _ultraLabelRinsePortLiquid.Visible = false;
                        _ultraComboRinseLiquid.Visible = false;
                    }
                }
                AdjustGroupBox();
            }
        }//

        /// <summary>
        /// False only while UpdateUI runs and true afterwards; the rinse-type handler passes it to
        /// AdvancedRinseSettings.SetRinseType, so that panel can tell a load from a user choice.
        /// </summary>
        private bool isFastLC = false;

        /// <summary>
        /// Rinse pump methodオプション
        /// </summary>
        public bool RinsePumpOption
        {
            // Read only in the Model setter's SIL-20 branch, where it shows or hides the rinse
            // pump method row.
            get;
            set;
        }// Rinse pump methodオプション

        /// <summary>
        /// データが変更されたかどうか
        /// </summary>
        public bool IsDirty
        {
            // Set by FireDirtyEvent and cleared at the end of UpdateUI; nothing in this control
            // reads it.
            get;
            set;
        }

        /// <summary>
        /// GeneralSettingsUI取得プロパティ
        /// </summary>
        public GeneralSettingsUI GeneralSettings { get; set; }
        /// <summary>
        /// AdvancedRinseSettings取得プロパティ
        /// </summary>
        public AdvancedRinseSettingsUI AdvancedRinseSettings { get; set; }
        /// <summary>
        /// PurgeSettingsUI取得プロパティ
        /// </summary>
        public PurgeSettingsUI PurgeSettings { get; set; }

        /// <summary>
        /// 前処理取得プロパティ
        /// </summary>
        public PretreatUI RefPretreatUI { get; set; }

        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// 洗浄コントロール初期化
        /// </summary>
        public RinseSettingsUI()
        {
            // Must run first, because the combo boxes filled below are created inside
            // InitializeComponent.
            this.InitializeComponent();

            //フィールド初期化
            //RinsePumpオプションデフォルトとして、付けておく
            this.RinsePumpOption = true;
            this.IsDirty = false;

            //comboboxの初期化
            //洗浄タイプ
            this._ultraComboRinseType.Items.Clear();
            // Each item uses the enum as its data value and also as its Tag, so both
            // _ultraComboRinseType.Value and SelectedItem.Tag can be cast back to EnumRinseType.
            // The display text comes from GetRinseTypeText.
            this._ultraComboRinseType.Items.Add(EnumRinseType.Off, GetRinseTypeText(EnumRinseType.Off)).Tag =
                EnumRinseType.Off;
            this._ultraComboRinseType.Items.Add(EnumRinseType.ExternalOnly, GetRinseTypeText(EnumRinseType.ExternalOnly)).Tag =
                EnumRinseType.ExternalOnly;
            this._ultraComboRinseType.Items.Add(EnumRinseType.InternalExternal, GetRinseTypeText(EnumRinseType.InternalExternal)).Tag =
                EnumRinseType.InternalExternal;
            this._ultraComboRinseType.Items.Add(EnumRinseType.Off_FastLC, GetRinseTypeText(EnumRinseType.Off_FastLC)).Tag =
                EnumRinseType.Off_FastLC;

            //リンスポート側溶液
            _ultraComboRinseLiquid.Items.Clear();
            // Uses the same value-and-Tag pattern as the rinse-type list, so the liquid combo's
            // Value and SelectedItem.Tag both cast to EnumRinsePortLiquid.
            _ultraComboRinseLiquid.Items.Add(EnumRinsePortLiquid.R0, GetRinsePortLiquidText(EnumRinsePortLiquid.R0)).Tag = EnumRinsePortLiquid.R0;
            _ultraComboRinseLiquid.Items.Add(EnumRinsePortLiquid.R1, GetRinsePortLiquidText(EnumRinsePortLiquid.R1)).Tag = EnumRinsePortLiquid.R1;
            _ultraComboRinseLiquid.Items.Add(EnumRinsePortLiquid.R2, GetRinsePortLiquidText(EnumRinsePortLiquid.R2)).Tag = EnumRinsePortLiquid.R2;
        }//
        #endregion コンストラクタ


        #region Method

        internal void UpdateUI(RinseMethodData data)
        {
            // Closing an open popup first lets its Closed handler commit any pending edit into the
            // old _data before the new object replaces it.
            if (this._ultraPopupControlContainer.IsDisplayed)
                this._ultraPopupControlContainer.Close();

            this.isFastLC = false;

            this._data = data;

            // This changes the caller's object: for any type other than InternalExternal, the
            // stored port liquid is reset to the initial value before it is shown.
            if (data.RinseType != EnumRinseType.InternalExternal)
            {
                //流路切替外の場合は、初期化時にリンスポート側溶液を初期値にする
                data.RinsingPortSolution = MethodData.INIT_RINSE_PORT_LIQUID;
            }

            // Setting Value can raise ValueChanged, which for most models runs the rinse-type
            // handler. That handler informs the linked panels, sets visibility, validates and
            // fires DirtyEvent, all with isFastLC still false.
            this._ultraComboRinseType.Value = data.RinseType;
            AdvancedRinseSettings.SetRinseType(data.RinseType, this.isFastLC);
            this._ultraTextRinseMode.Text = RinseModePopUpUI.GetRinseModeDipTimeText(data.ExternalRinse.RinseMode, data.ExternalRinse.DipTime);
            this._ultraTextRinsePumpMethod.Text = RinsePumpMethodPopUpUI.GetRinsePumpMethodRinseTimeText(data.ExternalRinse.RinsePumpMethod, data.ExternalRinse.RinseTime);
            _ultraComboRinseLiquid.Value = data.RinsingPortSolution;
            // Cleared after the value assignments above, because their change handlers mark the
            // control dirty even though this is a load.
            IsDirty = false;
            this.isFastLC = true;
        }

        /// <summary>
        /// 洗浄メソッドパラメータを取得します
        /// </summary>
        /// <param name="data"></param>
        internal void GetData(out RinseMethodData data)
        {
            // Returns null when either range check fails; ValidateData has already put the error
            // message on the offending editor.
            if (this.ValidateData() == false)
            {
                data = null;
                return;
            }

            data = new RinseMethodData();

            var type = EnumRinseType.ExternalOnly;
            // For the models listed in IsSIL20A the combo is hidden, so the type is taken as
            // ExternalOnly; data.RinseType is assigned only in the else branch.
            if (IsSIL20A()) //SILモデルではコンボボックスが非表示のため
            {
                type = EnumRinseType.ExternalOnly;
            }
            else
            {
                type = (EnumRinseType)_ultraComboRinseType.SelectedItem.Tag;
                data.RinseType = (EnumRinseType)_ultraComboRinseType.SelectedItem.Tag;
            }

            // Assumes the liquid combo has a selected item, which UpdateUI provides by setting its
            // Value.
            data.RinsingPortSolution = (EnumRinsePortLiquid)_ultraComboRinseLiquid.SelectedItem.Tag;

            // Builds a new ExternalRinseData rather than handing out _data's instance. RinseMode
            // and RinseTime are always copied; DipTime and RinsePumpMethod are copied only for
            // ExternalOnly and InternalExternal and otherwise keep the new object's defaults.
            data.ExternalRinse = new MethodData.ExternalRinseData();
            data.ExternalRinse.RinseMode = this._data.ExternalRinse.RinseMode;
            if (type == EnumRinseType.ExternalOnly || type == EnumRinseType.InternalExternal)
            {
                data.ExternalRinse.DipTime = this._data.ExternalRinse.DipTime;
            }

            //Rinse Pump Method
            if (type == EnumRinseType.ExternalOnly || type == EnumRinseType.InternalExternal)
            {
                data.ExternalRinse.RinsePumpMethod = this._data.ExternalRinse.RinsePumpMethod;
            }
            //
            data.ExternalRinse.RinseTime = this._data.ExternalRinse.RinseTime;
        }

        /// <summary>
        /// Lists the same four models that make the rinse-type handler return early; GetData uses
        /// it to skip reading the hidden combo.
        /// </summary>
        private bool IsSIL20A()
        {
            return Model == EnumSamplerType.SIL20A
                || Model == EnumSamplerType.SIL20AXR
                || Model == EnumSamplerType.SIL30AC
                || Model == EnumSamplerType.SIL20ACXR;
        }

        /// <summary>
        /// 入力内容を検証する
        /// </summary>
        internal bool ValidateData()
        {
            // Closing the popup commits any open edit into _data first, so the checks below see
            // the latest values.
            if (this._ultraPopupControlContainer.IsDisplayed)
                this._ultraPopupControlContainer.Close();

            // Both checks run without short-circuiting, so each editor's error icon is set or
            // cleared even when the first check fails.
            bool result = true;

            if (!ValidateRinseDipTime(_data.ExternalRinse.DipTime))
            {
                result = false;
            }

            if (!ValidateRinseTime(_data.ExternalRinse.RinseTime))
            {
                result = false;
            }

            return result;
        }

        #region メソッド
        /// <summary>
        /// コントロールの読み取り専用のモード
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The combo boxes are blocked directly, while the popup editors check _isReadOnly when
            // their buttons are clicked.
            _isReadOnly = readOnly;
            _ultraComboRinseType.ReadOnly = readOnly;
            _ultraComboRinseLiquid.ReadOnly = readOnly;
        }
        #endregion メソッド

        /// <summary>
        /// DirtyEventイベントの発生
        /// </summary>
        private void FireDirtyEvent()
        {
            // Marks the control dirty before notifying, so a DirtyEvent subscriber that reads
            // IsDirty sees true.
            this.IsDirty = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        private void SetErrorProvider(System.Windows.Forms.Control sender, string message)
        {
            // An empty message clears the icon, but AddErrorEvent is still raised with the empty
            // message, so the parent is told about clears as well as errors.
            this._errorProvider.SetError(sender, message);

            if (this.AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this );
                // Offsets the editor's TabIndex by 100 so IDs from this control stay apart from
                // the form's own IDs; for example, TabIndex 3 gives SenderID 103.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                this.AddErrorEvent(sender, e);
            }

        }//

        /// <summary>
		/// Paramter check( Nozzle Dipping Time )
		/// </summary>
		private bool ValidateRinseDipTime(int dipTime)
        {

            // A disabled control or hidden editor always passes and has its error cleared;
            // FormEnabledChanged reruns validation, so errors appear or vanish as Enabled changes.
            if (!(this.Enabled) || !(this._ultraTextRinseMode.Visible))
            {
                SetErrorProvider(this._ultraTextRinseMode, string.Empty);
                return true;
            }

            bool result = false;
            // Inclusive range check on the stored integer. The message's third argument is the
            // input step, 10 to the minus decimal-point count; for example, a count of 1 gives
            // 0.1.
            if (MethodData.MIN_RINSE_DIP_TIME <= dipTime && dipTime <= MethodData.MAX_RINSE_DIP_TIME)
            {
                SetErrorProvider(_ultraTextRinseMode, string.Empty);
                result = true;
            }
            else
            {
                SetErrorProvider(_ultraTextRinseMode, string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_RINSE_DIP_TIME, MethodData.MAX_RINSE_DIP_TIME, Math.Pow(10, -1 * MethodData.DECIMAL_POINT_DIPTIME)));
                result = false;
            }

            return result;

        }//

        /// <summary>
        /// Paramter check(Rinse Time Pump)
        /// </summary>
        private bool ValidateRinseTime(int rinseTime)
        {
            // Follows the same rule as the dip-time check: if the control is disabled or the
            // pump-method editor is hidden, the check passes and the error is cleared.
            if (!(this.Enabled) || !(this._ultraTextRinsePumpMethod.Visible))
            {
                SetErrorProvider(this._ultraTextRinsePumpMethod, string.Empty);
                return true;
            }

            bool result = false;

            // Inclusive range on the stored integer rinse time; the message's step argument is
            // worked out as in the dip-time check, from DECIMAL_POINT_RINSETIME.
            if (MethodData.MIN_RINSE_TIME <= rinseTime && rinseTime <= MethodData.MAX_RINSE_TIME)
            {
                SetErrorProvider(_ultraTextRinsePumpMethod, string.Empty);
                result = true;
            }
            else
            {
                SetErrorProvider(_ultraTextRinsePumpMethod, string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_RINSE_TIME, MethodData.MAX_RINSE_TIME, Math.Pow(10, -1 * MethodData.DECIMAL_POINT_RINSETIME)));
                result = false;
            }

            return result;

        }//

        #endregion メソッド

        #region ディクショナリ操作

        /// <summary>
        /// 洗浄タイプからメッセージ文字列を生成して返す
        /// </summary>
        /// <param name="rinseType"></param>
        /// <returns></returns>
        private string GetRinseTypeText(EnumRinseType rinseType)
        {
            // Any value without a case gives an empty string, so such an item would show blank
            // text in the combo.
            string result = string.Empty;
            switch (rinseType)
            {
                case EnumRinseType.Off:
                    result = Properties.Resources.RinseType_Off;
                    break;
                case EnumRinseType.ExternalOnly:
                    result = Properties.Resources.RinseType_ExternalOnly;
                    break;
                case EnumRinseType.InternalExternal:
                    result = Properties.Resources.RinseType_InternalExternal;
                    break;
                case EnumRinseType.Off_FastLC:
                    result = Properties.Resources.RinseType_Off_FastLC;
                    break;
                default:
                    break;
            }
            return result;
        }//

        /// <summary>
        /// リンスポート側溶液からメッセージ文字列を生成して返す
        /// </summary>
        /// <param name="liquid"></param>
        /// <returns></returns>
        private string GetRinsePortLiquidText(EnumRinsePortLiquid liquid)
        {
            // Maps each port liquid to its resource text; any value without a case gives an empty
            // string.
            string result = string.Empty;
            switch (liquid)
            {
                case EnumRinsePortLiquid.R0:
                    result = Properties.Resources.RinsePortLiquid_R0;
                    break;
                case EnumRinsePortLiquid.R1:
                    result = Properties.Resources.RinsePortLiquid_R1;
                    break;
                case EnumRinsePortLiquid.R2:
                    result = Properties.Resources.RinsePortLiquid_R2;
                    break;
                default:
                    break;
            }
            return result;
        }//

        #endregion ディクショナリ操作

        #region メソッド（コントロールイベント）
        private void _ultraButtonReferFlowChannel_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;

            UIHelpProcedure.EnumHelpID helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Autosampler;

            // Reads the enum straight from Value, which the constructor items store as
            // EnumRinseType.
            EnumRinseType rinseTypeTmp = (EnumRinseType)_ultraComboRinseType.Value;

            // Picks a help topic from the injection type and rinse type. Injection types other
            // than Direct and Loop, and unmatched rinse types, keep the generic autosampler topic
            // set above.
            switch (this._injectionType)
            {
                case ConfigData.EnumInjectionType.Direct:
                    switch (rinseTypeTmp)
                    {
                        case EnumRinseType.Off:
                            helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Flow_Direct_Off;
                            break;
                        case EnumRinseType.ExternalOnly:
                            helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Flow_Direct_External;
                            break;
                        case EnumRinseType.InternalExternal:
                            helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Flow_Direct_Internal_External;
                            break;
                        case EnumRinseType.Off_FastLC:
                            helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Flow_Direct_Off_Fast;
                            break;
                    }
                    break;
                case ConfigData.EnumInjectionType.Loop:
                    switch (rinseTypeTmp)
                    {
                        case EnumRinseType.Off:
                            helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Flow_Loop_Off;
                            break;
                        case EnumRinseType.ExternalOnly:
                            helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Flow_Loop_External;
                            break;
                        case EnumRinseType.InternalExternal:
                            helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Flow_Loop_Internal_External;
                            break;
                        case EnumRinseType.Off_FastLC:
                            helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Flow_Loop_Off_Fast;
                            break;
                    }
                    break;
                default:
                    break;
            }

            UIHelpProcedure.ShowHelp(control, helpID, _data._systemType);
        }
        private void _ultraComboRinseType_TextChanged(object sender, EventArgs e)
        {

            // For these four models the combo is hidden and nothing is passed on, so Value changes
            // from the Model setter do not reach the linked panels or fire DirtyEvent.
            switch (_model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20ACXR:
                    return;
            }

            // Assumes a selected item exists; the value set in UpdateUI or by the user provides
            // one.
            EnumRinseType selectedRinseType = (EnumRinseType)_ultraComboRinseType.SelectedItem.Tag;

            //汎用設定側へ洗浄タイプの変更を伝達します
            if (GeneralSettings != null)
                GeneralSettings.SetRinseType(selectedRinseType);

            //詳細設定側へ洗浄タイプの変更を伝達します 
            if (AdvancedRinseSettings != null)
                AdvancedRinseSettings.SetRinseType(selectedRinseType, isFastLC);

            if (this.PurgeSettings != null)
            {
                this.PurgeSettings.SetRinseType(selectedRinseType);
            }

            if (RefPretreatUI != null)
                RefPretreatUI.SetRinseType(selectedRinseType);

            switch (selectedRinseType)
            {
                // Off hides every rinse row and resets all external-rinse values and the port
                // liquid in _data to their initial constants, so a later GetData returns defaults
                // rather than stale values.
                case EnumRinseType.Off:
                    //コントロール設定
                    this._ultraLabelRinseMode.Visible
                        = this._ultraLabelRinsePumpMethod.Visible
                        = this._ultraLabelRinsePortLiquid.Visible
                        = this._ultraLabelExternal.Visible
                        = this._ultraTextRinseMode.Visible
                        = this._ultraTextRinsePumpMethod.Visible
                        = _ultraComboRinseLiquid.Visible = false;

                    //選択された洗浄タイプ毎の表示の設定
                    this._data.ExternalRinse.RinseMode = MethodData.INIT_RINSE_DIP_MODE;
                    this._data.ExternalRinse.DipTime = MethodData.INIT_RINSE_DIP_TIME;
                    //Rinse Pump Method
                    this._data.ExternalRinse.RinsePumpMethod = MethodData.INIT_RINSE_PUMP_METHOD;
                    //
                    this._data.ExternalRinse.RinseTime = MethodData.INIT_RINSE_TIME;
                    this._data.RinsingPortSolution = MethodData.INIT_RINSE_PORT_LIQUID;

                    this._ultraTextRinseMode.Text = RinseModePopUpUI.GetRinseModeDipTimeText(_data.ExternalRinse.RinseMode, _data.ExternalRinse.DipTime);
                    //Rinse Pump Method
                    this._ultraTextRinsePumpMethod.Text = RinsePumpMethodPopUpUI.GetRinsePumpMethodRinseTimeText(this._data.ExternalRinse.RinsePumpMethod, this._data.ExternalRinse.RinseTime);
                    //
                    _ultraComboRinseLiquid.Value = this._data.RinsingPortSolution;
                    //
                    SetErrorProvider(this._ultraTextRinseMode, string.Empty);
                    SetErrorProvider(this._ultraTextRinsePumpMethod, string.Empty);
                    break;
                case EnumRinseType.ExternalOnly:
                    //コントロール設定
                    //ラベル設定
                    this._ultraLabelRinseMode.Visible = true;
                    this._ultraLabelRinsePumpMethod.Visible = true;
                    // ExternalOnly shows the dip and pump rows but hides the liquid row and resets
                    // the stored liquid to its initial value.
                    this._ultraLabelRinsePortLiquid.Visible = false;
                    this._ultraLabelExternal.Visible = true;
                    //テキストエディタ設定
                    this._ultraTextRinseMode.Visible = true;
                    this._ultraTextRinsePumpMethod.Visible = true;
                    //入力コントロール設定
                    _ultraComboRinseLiquid.Visible = false;

                    //選択された洗浄タイプ毎の表示の設定
                    this._data.RinsingPortSolution = MethodData.INIT_RINSE_PORT_LIQUID;
                    _ultraComboRinseLiquid.Value = this._data.RinsingPortSolution;

                    SetErrorProvider(this._ultraTextRinsePumpMethod, string.Empty);
                    // Validation runs after visibility is set, because the checks pass
                    // automatically for hidden editors; run earlier, they could skip a row that is
                    // about to appear.
                    ValidateRinseDipTime(this._data.ExternalRinse.DipTime);
                    ValidateRinseTime(this._data.ExternalRinse.RinseTime);
                    break;
                case EnumRinseType.InternalExternal:
                    //コントロール設定
                    //ラベル設定
                    this._ultraLabelRinseMode.Visible = true;
                    this._ultraLabelRinsePumpMethod.Visible = true;
                    this._ultraLabelRinsePortLiquid.Visible = true;
                    this._ultraLabelExternal.Visible = true;
                    //テキストエディタ設定
                    this._ultraTextRinseMode.Visible = true;
                    this._ultraTextRinsePumpMethod.Visible = true;
                    //入力コントロール設定
                    _ultraComboRinseLiquid.Visible = true;
                    //
                    ValidateRinseDipTime(this._data.ExternalRinse.DipTime);
                    ValidateRinseTime(this._data.ExternalRinse.RinseTime);
                    break;
                // Off_FastLC is handled like Off: all rows are hidden and _data goes back to the
                // initial values.
                case EnumRinseType.Off_FastLC:
                    //コントロール設定
                    this._ultraLabelRinseMode.Visible
                        = this._ultraLabelRinsePumpMethod.Visible
                        = this._ultraLabelRinsePortLiquid.Visible = this._ultraLabelExternal.Visible
                        = this._ultraTextRinseMode.Visible
                        = this._ultraTextRinsePumpMethod.Visible
                        = this._ultraComboRinseLiquid.Visible = false;

                    //選択された洗浄タイプ毎の表示の設定
                    this._data.ExternalRinse.RinseMode = MethodData.INIT_RINSE_DIP_MODE;
                    this._data.ExternalRinse.DipTime = MethodData.INIT_RINSE_DIP_TIME;
                    this._data.ExternalRinse.RinsePumpMethod = MethodData.INIT_RINSE_PUMP_METHOD;
                    this._data.ExternalRinse.RinseTime = MethodData.INIT_RINSE_TIME;
                    this._data.RinsingPortSolution = MethodData.INIT_RINSE_PORT_LIQUID;

                    this._ultraTextRinseMode.Text = RinseModePopUpUI.GetRinseModeDipTimeText(this._data.ExternalRinse.RinseMode, this._data.ExternalRinse.DipTime);
                    this._ultraTextRinsePumpMethod.Text = RinsePumpMethodPopUpUI.GetRinsePumpMethodRinseTimeText(this._data.ExternalRinse.RinsePumpMethod, this._data.ExternalRinse.RinseTime);
                    _ultraComboRinseLiquid.Value = this._data.RinsingPortSolution;
                    //
                    SetErrorProvider(this._ultraTextRinseMode, string.Empty);
                    SetErrorProvider(this._ultraTextRinsePumpMethod, string.Empty);
                    SetErrorProvider(this._ultraTextRinseMode, string.Empty);
                    SetErrorProvider(this._ultraTextRinsePumpMethod, string.Empty);
                    break;
                default:
                    break;
            }

            // Runs for every type so the group box height follows the rows that are now shown.
            AdjustGroupBox();

            //コントロールの発火を通知
            this.FireDirtyEvent();

        }//

        private void AdjustGroupBox()
        {
            // Group box height equals the panel's bottom edge plus its bottom margin; for example,
            // panel Top 20, Height 100 and margin 3 give 123.
            _ultraGroupBox.Height = this._ultraPanelGeneral.Top
                + this._ultraPanelGeneral.Height
                + this._ultraPanelGeneral.Margin.Bottom;
        }


        /// <summary>
        /// Wired to the liquid combo's ValueChanged. The change is reported before the value is
        /// passed on; only AdvancedRinseSettings receives it, and _data is not updated here.
        /// </summary>
        private void _ultraComboRinseLiquid_TextChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
            EnumRinsePortLiquid selectedLiquid = (EnumRinsePortLiquid)_ultraComboRinseLiquid.SelectedItem.Tag;
            this.AdvancedRinseSettings.SetRinseLiquid(selectedLiquid);
        }//


        private void _ultraTextRinseMode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Each click builds a new popup loaded with the current _data values; the Closed
            // handler reads it back and disposes it.
            if (_isReadOnly) return;

            //ポップアップを表示する
            RinseModePopUpUI popup = new RinseModePopUpUI();
            AppStyleProcedure.SetStyle(popup);

            // The popup starts from _data, not from the text box, so it always reflects the last
            // committed values.
            popup.UpdateUI(this._data.ExternalRinse.RinseMode, this._data.ExternalRinse.DipTime);

            this._ultraPopupControlContainer.PopupControl = popup;
            this._ultraPopupControlContainer.Show();

        }//

        private void _ultraTextRinsePumpMethod_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Works like the dip-mode popup, but for the pump method and rinse time.
            if (_isReadOnly) return;

            //ポップアップを表示する
            RinsePumpMethodPopUpUI popup = new RinsePumpMethodPopUpUI();
            AppStyleProcedure.SetStyle(popup);

            popup.UpdateUI(this._data.ExternalRinse.RinsePumpMethod, this._data.ExternalRinse.RinseTime);

            this._ultraPopupControlContainer.PopupControl = popup;
            this._ultraPopupControlContainer.Show();
        }//

        /// <summary>
        /// ポップアップ コントロールが閉じられた際のイベント
        /// </summary>
        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            // Finds out which popup was closed from the type of PopupControl, since both editors
            // share one container.
            if (this._ultraPopupControlContainer.PopupControl is RinseModePopUpUI)
            {
                RinseModePopUpUI rinseModeUI = this._ultraPopupControlContainer.PopupControl as RinseModePopUpUI;

                MethodData.EnumRinseMode mode = MethodData.EnumRinseMode.NoRinsing;
                int dipTime = 0;
                rinseModeUI.GetData(out mode, out dipTime);
                // The text and error icon are updated before the new values are stored and passed
                // to AdvancedRinseSettings and RefPretreatUI; an out-of-range dip time is still
                // stored and is caught later by ValidateData.
                this._ultraTextRinseMode.Text = RinseModePopUpUI.GetRinseModeDipTimeText(mode, dipTime);
                ValidateRinseDipTime(dipTime);
                this._data.ExternalRinse.RinseMode = mode;
                this._data.ExternalRinse.DipTime = dipTime;
                AdvancedRinseSettings.SetDipTime(dipTime);

                if (RefPretreatUI != null)
                    RefPretreatUI.SetRinsePMode(mode);
            }
            else if (this._ultraPopupControlContainer.PopupControl is RinsePumpMethodPopUpUI)
            {
                //Rinse Pump Method
                RinsePumpMethodPopUpUI rinsePumpMethodUI = this._ultraPopupControlContainer.PopupControl as RinsePumpMethodPopUpUI;

                MethodData.EnumRinsePumpMethod method = MethodData.EnumRinsePumpMethod.Port;
                int rinseTime = 0;
                // Reads the chosen method and time back from the popup; as with dip time, the
                // value is shown, checked and stored even when out of range.
                rinsePumpMethodUI.GetData(out method, out rinseTime);
                this._ultraTextRinsePumpMethod.Text = RinsePumpMethodPopUpUI.GetRinsePumpMethodRinseTimeText(method, rinseTime);
                ValidateRinseTime(rinseTime);
                this._data.ExternalRinse.RinsePumpMethod = method;
                this._data.ExternalRinse.RinseTime = rinseTime;
                AdvancedRinseSettings.SetRinsePumpMethod(method);
                AdvancedRinseSettings.SetRinseTime(rinseTime);

                if (RefPretreatUI != null)
                    RefPretreatUI.SetRinsePumpMethod(method);
            }
            // Disposes the popup after its values are read. The next editor click creates a new
            // one. DirtyEvent fires on every close, whether or not the values changed.
            this._ultraPopupControlContainer.PopupControl.Dispose();
            this.FireDirtyEvent();
        }//

        /// <summary>
        /// ポップアップが表示されたときに発生するイベント
        /// </summary>
        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            // Moves focus into the popup when it opens, unless the popup already holds focus.
            UltraPopupControlContainer popupContainer = sender as UltraPopupControlContainer;
            if (popupContainer != null
                && !popupContainer.PopupControl.ContainsFocus)
            {
                popupContainer.PopupControl.Focus();
            }
        }//

        #endregion メソッド（コントロールイベント）

        //<summary>
        //エラーが発生した際にコントロールの親に通知を行う
        //</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        //<summary>
        //データが変更された際にコントロールの親に通知を行う
        //</summary>
        public event DirtyEventHandler DirtyEvent;


        /// <summary>
        /// エラープロバイダのIDオフセット（メソッド編集フォーム側での重複を防ぐため）
        /// </summary>
        static readonly int FORM_ERROR_BASE_INDEX = 100;

        /// <summary>
        /// 使用可能かどうか
        /// </summary>
        private void FormEnabledChanged(object sender, EventArgs e)
        {
            // Revalidates because the range checks depend on Enabled: a disabled control clears
            // its errors, and enabling it checks the values again.
            this.ValidateData();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the ErrorProvider and popup container
            // created in InitializeComponent, and then lets the base class dispose the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RinseSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            _ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
            _ultraTextRinseMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraButtonReferFlowChannel = new Infragistics.Win.Misc.UltraButton();
            _ultraLabelExternal = new Infragistics.Win.Misc.UltraLabel();
            _ultraTextRinsePumpMethod = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraComboRinseLiquid = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            _ultraComboRinseType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            _ultraLabelRinsePortLiquid = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRinsePumpMethod = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRinseMode = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRinseType = new Infragistics.Win.Misc.UltraLabel();
            _errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            _ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRinseMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRinsePumpMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseLiquid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelGeneral
            // 
            resources.ApplyResources(_ultraPanelGeneral, "_ultraPanelGeneral");
            _ultraPanelGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraTextRinseMode);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraButtonReferFlowChannel);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraLabelExternal);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraTextRinsePumpMethod);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraComboRinseLiquid);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraComboRinseType);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraLabelRinsePortLiquid);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraLabelRinsePumpMethod);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraLabelRinseMode);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraLabelRinseType);
            this._ultraPanelGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelGeneral.Name = "_ultraPanelGeneral";
            // 
            // _ultraTextRinseMode
            // 
            this._ultraTextRinseMode.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.DropDownEditorButton());
            resources.ApplyResources(_ultraTextRinseMode, "_ultraTextRinseMode");
            this._ultraTextRinseMode.Name = "_ultraTextRinseMode";
            this._ultraTextRinseMode.ReadOnly = true;
            this._ultraTextRinseMode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextRinseMode_EditorButtonClick);
            // 
            // _ultraButtonReferFlowChannel
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraButtonReferFlowChannel.Appearance = appearance1;
            resources.ApplyResources(_ultraButtonReferFlowChannel, "_ultraButtonReferFlowChannel");
            this._ultraButtonReferFlowChannel.Name = "_ultraButtonReferFlowChannel";
            this._ultraButtonReferFlowChannel.Click += new System.EventHandler(this._ultraButtonReferFlowChannel_Click);
            // 
            // _ultraLabelExternal
            // 
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelExternal.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelExternal, "_ultraLabelExternal");
            this._ultraLabelExternal.Name = "_ultraLabelExternal";
            // 
            // _ultraTextRinsePumpMethod
            // 
            this._ultraTextRinsePumpMethod.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.DropDownEditorButton());
            resources.ApplyResources(_ultraTextRinsePumpMethod, "_ultraTextRinsePumpMethod");
            this._ultraTextRinsePumpMethod.Name = "_ultraTextRinsePumpMethod";
            this._ultraTextRinsePumpMethod.ReadOnly = true;
            this._ultraTextRinsePumpMethod.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextRinsePumpMethod_EditorButtonClick);
            // 
            // _ultraComboRinseLiquid
            // 
            _ultraComboRinseLiquid.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(_ultraComboRinseLiquid, "_ultraComboRinseLiquid");
            this._ultraComboRinseLiquid.Name = "_ultraComboRinseLiquid";
            this._ultraComboRinseLiquid.ValueChanged += new System.EventHandler(this._ultraComboRinseLiquid_TextChanged);
            // 
            // _ultraComboRinseType
            // 
            _ultraComboRinseType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(_ultraComboRinseType, "_ultraComboRinseType");
            this._ultraComboRinseType.Name = "_ultraComboRinseType";
            this._ultraComboRinseType.ValueChanged += new System.EventHandler(this._ultraComboRinseType_TextChanged);
            // 
            // _ultraLabelRinsePortLiquid
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelRinsePortLiquid.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelRinsePortLiquid, "_ultraLabelRinsePortLiquid");
            this._ultraLabelRinsePortLiquid.Name = "_ultraLabelRinsePortLiquid";
            // 
            // _ultraLabelRinsePumpMethod
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelRinsePumpMethod.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelRinsePumpMethod, "_ultraLabelRinsePumpMethod");
            this._ultraLabelRinsePumpMethod.Name = "_ultraLabelRinsePumpMethod";
            // 
            // _ultraLabelRinseMode
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelRinseMode.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelRinseMode, "_ultraLabelRinseMode");
            this._ultraLabelRinseMode.Name = "_ultraLabelRinseMode";
            // 
            // _ultraLabelRinseType
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelRinseType.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelRinseType, "_ultraLabelRinseType");
            this._ultraLabelRinseType.Name = "_ultraLabelRinseType";
            // 
            // _errorProvider
            // 
            _errorProvider.ContainerControl = this;
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
            // 
            // _ultraGroupBox
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            _ultraGroupBox.Appearance = appearance7;
            this._ultraGroupBox.Controls.Add(_ultraPanelGeneral);
            appearance8.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            _ultraGroupBox.HeaderAppearance = appearance8;
            _ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInGroupBorder;
            resources.ApplyResources(_ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // RinseSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(_ultraGroupBox);
            this.Name = "RinseSettingsUI";
            this.EnabledChanged += new System.EventHandler(this.FormEnabledChanged);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.PerformLayout();
            this._ultraPanelGeneral.ResumeLayout(false);
            this._ultraPanelGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRinseMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRinsePumpMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseLiquid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            this._ultraGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseMode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseType;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExternal;
        private Infragistics.Win.Misc.UltraButton _ultraButtonReferFlowChannel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePortLiquid;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePumpMethod;
        /// <summary>
        /// Made with the components container and bound to this control, so Dispose releases it;
        /// SetErrorProvider is the only place that changes its messages.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        /// <summary>
        /// Shared by the dip-mode and pump-method editors; PopupControl holds whichever popup was
        /// opened last, and the Closed handler relies on its type.
        /// </summary>
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseLiquid;
        /// <summary>
        /// Marked ReadOnly in InitializeComponent, so the dip mode and time change only through the
        /// drop-down popup that its editor button opens.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRinseMode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRinsePumpMethod;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBox;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneral;

        #endregion フォームデザイナ関連


    }//class

}//namespace
