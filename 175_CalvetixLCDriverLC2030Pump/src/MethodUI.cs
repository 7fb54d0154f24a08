/*
 * A pump method-editing screen that binds every control and child panel to one MethodUIData
 * instance and lets the user edit the flow program in one of two editors: a table-based advanced
 * editor or a simple gradient editor. Switching between them converts the rows in
 * _advancedTimeProgram from one editor to the other. If a switch fails, _isChangeModeHasError is
 * set and the radio selection is forced back. OnSetConfigSettings applies device limits and
 * layout, OnSetMethodSettings loads a method into _data and rebuilds the editors, and
 * OnGetMethodSettings serializes it. Dirty, error and expected-trace notifications from the
 * children go through this class to _data and the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using static Calvetix.LCDriver.LCBaseUI.TimeProgramUI;


namespace Calvetix.LCDriver.LC2030.Pump
{
    using System.Windows.Forms;

    /// <summary>
    /// Methodデータ編集画面UI
    /// </summary>
    public partial class MethodUI : IntegratedBaseUI.MethodBaseUI
    {
        /// <summary>
        /// Lower bound that ValidatePressure applies to the maximum-pressure editor. It is also the
        /// fallback when the minimum editor's value cannot be read.
        /// </summary>
        double _min_maximumPressure;

        /// <summary>
        /// Lower bound that ValidatePressure applies to the minimum-pressure editor. It starts at
        /// 0.
        /// </summary>
        double _min_minimumPressure = 0;

        /// <summary>
        /// Upper bound that ValidatePressure applies to the minimum-pressure editor.
        /// </summary>
        double _max_minimumPressure;

        /// <summary>
        /// Upper bound that ValidatePressure applies to the maximum-pressure editor, both in the
        /// plain range check and in the check against the entered minimum.
        /// </summary>
        double _max_maximumPressure;

        /// <summary>
        /// False while OnSetMethodSettings is loading a method and true once it finishes. The value
        /// is passed to the simple editor's UpdateUI so it can tell a switch made during loading
        /// from one made by the user.
        /// </summary>
        bool _isInitialShow;

        /// <summary>
        /// Set when a switch between gradient modes fails and the radio selection is pushed back.
        /// When ValueChanged runs with it set, validation and conversion are skipped and only the
        /// display is resynchronised; every path then clears it again.
        /// </summary>
        bool _isChangeModeHasError = false;

        /// <summary>
        /// Device configuration parsed from the config XML. It stays null until parsing succeeds,
        /// and UpdateLayout then skips the gradient-adjustment visibility step.
        /// </summary>
        ConfigData _configData;

        /// <summary>
        /// Flow program rows as last read from whichever editor is active. They feed the graph, the
        /// mode switch and the expected-trace calculation. UpdateUI assigns _data.FlowProgram
        /// itself here, so until the next GetData call both names refer to the same list.
        /// </summary>
        List<FlowProgramData> _advancedTimeProgram = new List<FlowProgramData>();

        /// <summary>
        /// The single data object shared by the base class, the designer BindingSource and every
        /// child panel. A change made through any of them is seen by all the others.
        /// </summary>
        MethodUIData _data = new MethodUIData(); //binding用データ

        //時間プログラムのエラー領域のインデックス
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;

        /// <summary>
        /// グラジエントモード[直線時間プログラム使用]
        /// </summary>
        static readonly int GRADIENT_MODE_SIMPLE = 1;

        /// <summary>
        /// グラジエントモード[時間プログラム使用]
        /// </summary>
        static readonly int GRADIENT_MODE_ADVANCED = 0;

        #region [LifeCycle]

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public MethodUI()
        {
            // Must run first, because every following line uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            // The designer set the BindingSource DataSource to the MethodUIData type only. Both
            // the base class and the BindingSource now point at the live _data instance, so the
            // bindings show its values.
            base.BindingSource = _data;

            _bindingSource.DataSource = _data;

            //更新イベント処理
            _data.UpdateExpctedTraceData += UpdateExpectedTraceData;
            // _data raises these when its values affect the expected trace or the isocratic port.
            // Both are handled further down in this class.
            _data.UpdateIsoPort += UpdateIsoPortData;

            //BindingDataの受け渡し
            _pumpAInitFlowSettingUI.PortNo = 0;
            // Ports 0 to 3 correspond to A to D, matching the PumpPort values set in the designer.
            _pumpBInitFlowSettingUI.PortNo = 1;
            _pumpCInitFlowSettingUI.PortNo = 2;
            _pumpDInitFlowSettingUI.PortNo = 3;
            // All four init-flow rows read and write the same _data object instead of separate
            // copies.
            _pumpAInitFlowSettingUI.BindingData = _data;
            _pumpBInitFlowSettingUI.BindingData = _data;
            _pumpCInitFlowSettingUI.BindingData = _data;
            _pumpDInitFlowSettingUI.BindingData = _data;

            // The flow-path and gradient-adjustment panels also bind to _data. The flow-path panel
            // may later be removed from the layout by UpdateLayout.
            _flowPathSettingUI.BindingData = _data;
            _gradientStartAdjustmentUI.BindingData = _data;

            // The localized header texts of the expandable sections are copied into _data, so
            // _data can refer to each section by the name the user sees.
            _data.FlowProgramSectionName = this._ultraExpandableFlowProgarm.Text;
            _data.MobilePhaseSwichingValveSectionName = this._ultraExpandableSolenoidValve.Text;
            _data.MobilePhaseSectionName = this._ultraExpandableCompressibirity.Text;
            _data.AutopurgeSectionName = this._ultraExpandableAutoPurge.Text;
            _data.GradientAdjustmentSectionName = this._ultraExpandableGroupBoxGradientStartAdjustment.Text;

            //Expandableエリアに対してのバインディング
            _mobilePhaseSettingsUI.BindingData = _data;
            // The content panels inside the expandable sections share _data as well.
            _solenoidValveUI.BindingData = _data;
            _autoPurgeSettingsUI.BindingData = _data;
            _advancedUI.BindingData = _data;

            //advancedGradientSettingUI Settings
            _advancedGradientSettingsUI.BindingData = _data;

            //最初はAdvancedChartUIの表示を行う
            _pumpAInitFlowSettingUI.AdvanvedGradientUI = _advancedGradientSettingsUI;
            // Each init-flow row gets a reference to the advanced editor, so rows edited there can
            // reach the advanced table.
            _pumpBInitFlowSettingUI.AdvanvedGradientUI = _advancedGradientSettingsUI;
            _pumpCInitFlowSettingUI.AdvanvedGradientUI = _advancedGradientSettingsUI;
            _pumpDInitFlowSettingUI.AdvanvedGradientUI = _advancedGradientSettingsUI;

            // The advanced editor is the starting state. It is shown and docked, the simple editor
            // is hidden, the radio is set to index 0 and the data flag is set to true, so all four
            // agree before any method is loaded.
            _advancedGradientSettingsUI.Dock = DockStyle.Fill;
            _advancedGradientSettingsUI.Show();
            _simpleGradientSettingsUI.Hide();
            _ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
            _data.UseAdvancedGradientSetting = true;

            // Both editors draw into the same graph control. Whichever one is visible last updates
            // what the graph shows.
            _advancedGradientSettingsUI.GraphUI = _gradientGraphUI;
            _simpleGradientSettingsUI.GraphUI = _gradientGraphUI;

            //Advancedでのグラフ表示用コールバックイベント
            _advancedGradientSettingsUI.GetTimeProgramLine += GetTimeProgramLine;
            // The advanced editor calls back into GetTimeProgramLine and UpdateFlowProgramLine to
            // keep its row count in step with the time program below.
            _advancedGradientSettingsUI.UpdateFlowProgramLine += UpdateFlowProgramLine;

            //コールバックイベント
            _advancedGradientSettingsUI.UpdateGdadientSettings += _advancedGradientSettingsUI_UpdateAdvancedGdadientSetting;

            //グラフエリアの初期化
            ExpandableGraph_ExpandedStateChanged(_ultraExpandableGraph, new EventArgs());

            //時間プログラムコードエリアの初期化処理
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            // Time program errors are numbered from TIME_PROGRAM_ERROR_BASE_INDEX (1000). This
            // keeps their indexes apart from the init-flow rows, whose FormErrorBaseIndex is 0.
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Integrated_Pump;
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;

            //グラジエントモード
            _ultraComboMode.Items.Clear();

            // The combo has exactly two items, Isocratic and Gradient, each stored as an enum
            // DataValue. Index 1 selects Gradient as the default.
            _ultraComboMode.Items.Add(MethodUIData.EnumPumpOperationMode.Isocratic, Properties.Resources.OperationMode_Isocratic);
            _ultraComboMode.Items.Add(MethodUIData.EnumPumpOperationMode.Gradient, Properties.Resources.OperationMode_Gradient);
            _ultraComboMode.SelectedIndex = 1;

            //グラフ表示の指定、デフォルトはfalse
            _pumpAInitFlowSettingUI.VisibleCurve = false;

            // Optional設定で非表示になっている場合は
            // 当コントロールを無効化する
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // When the optional stop-time setting is off, the label, editor and unit label are
                // hidden. The graph panel moves up to the label's top so no gap is left.
                this._ultraLabelLCStopTime.Visible = false;
                this._ultraNumericLCStopTime.Visible = false;
                this._ultraLabelLCStopTimeUnit.Visible = false;
                this._ultraPanelGraph.Top = this._ultraLabelLCStopTime.Top;
            }
            // Subscribed last, so assignments made to _data during construction do not reach this
            // handler.
            _data.PropertyChanged += _data_PropertyChanged;
        }

        /// <summary>
        /// Reacts only to GradientAdjustSettingsVisible and ignores every other property. Each time
        /// it fires, the adjustment section is shown or hidden to match and is collapsed.
        /// </summary>
        private void _data_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "GradientAdjustSettingsVisible":
                    this._ultraExpandableGroupBoxGradientStartAdjustment.Visible = _data.GradientAdjustSettingsVisible;
                    this._ultraExpandableGroupBoxGradientStartAdjustment.Expanded = false;
                    break;
            }
        }

        /// <summary>
        /// 圧力単位の表示テキストを指定します。
        /// </summary> 
        /// <param name="pressureUnitType">圧力単位</param>
        /// <returns>圧力単位の表示テキスト</returns>
        string GetPressureUnitType(EnumPressureUnit pressureUnitType)
        {
            // Delegates to UnitConverter for the display text of the pressure unit.
            return UnitConverter.GetPressureUnitType(pressureUnitType);
        }

        /// <summary>
        /// グラジエントモード変更後の処理
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        void _ultraOptionSetGradientMode_ValueChanged(object sender, EventArgs e)
        {
            // Index 1 (simple) means the user is switching from the advanced table to the simple
            // editor. The else branch handles the switch back to advanced.
            if (_ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                bool result = true;

                //入力チェックがエラーでない場合のみエラーチェックを行う
                //入力チェックがエラーの場合はBDクラスに設定された時間プログラムを用いて処理を行う
                if (_isChangeModeHasError == false)
                {
                    // The advanced table is validated only on a fresh switch. On a re-entry after
                    // a failure, the current data is used as it is.
                    result = _advancedGradientSettingsUI.ValidateData(true, true);
                }

                // An error on the stop-time editor blocks the switch, because the simple editor
                // needs a valid stop time. The text is cleared and then restored so the error
                // display is refreshed.
                if (string.IsNullOrEmpty(_ultraNumericLCStopTime.ErrorText) == false)
                {
                    var currentText = _ultraNumericLCStopTime.ErrorText;

                    _ultraNumericLCStopTime.ErrorText = string.Empty;

                    this.SetErrorProvider(this._ultraNumericLCStopTime, string.Empty);
                    this.SetErrorProvider(this._ultraNumericLCStopTime, currentText);

                    _ultraNumericLCStopTime.ErrorText = currentText;

                    result = false;
                }

                if (result)
                {
                    // A successful check copies the advanced rows without validating them again
                    // and drops null rows. This copy is the input for the simple editor.
                    _advancedGradientSettingsUI.GetData(out _advancedTimeProgram, isValidate: false, isRemoveNull: true);
                }
                else
                {
                    _isChangeModeHasError = true;
                }

                if (_isChangeModeHasError == false)
                {
                    // The stop time passed to the simple editor comes from the editor when it is
                    // visible, and from the bound StopTime text otherwise. If either conversion
                    // throws, 10 minutes is used: for example, a StopTime of "abc" makes
                    // double.Parse throw and gives 10.
                    double limitMin = MethodUIData.MinLCStopTime;
                    try
                    {
                        if (OptionalSettings.Settings.MethodStopTimeEnabled)
                        {
                            limitMin = (double)this._ultraNumericLCStopTime.Value;
                        }
                        else
                        {
                            limitMin = double.Parse(this._data.StopTime);
                        }
                    }
                    catch (Exception)
                    {
                        // エラーの場合は10分を設定する
                        limitMin = 10;
                    }

                    // The simple editor converts the advanced rows into its own settings. It
                    // returns false when they cannot be expressed there, which makes the switch
                    // fail.
                    result = this._simpleGradientSettingsUI.UpdateUI(this._data.OperationMode, limitMin, _advancedTimeProgram, _isInitialShow);
                }

                if (result)
                {
                    if (!_isChangeModeHasError)
                    {
                        // The simple editor is made visible and refreshed only after the
                        // conversion has succeeded.
                        _simpleGradientSettingsUI.Show();
                        _advancedGradientSettingsUI.Hide();
                        _simpleGradientSettingsUI.RefleshForms();

                        // The graph is expanded only after Load, because before that the group box
                        // is still being set up.
                        if (_isLoaded)
                        {
                            _ultraExpandableGraph.Expanded = true;
                            _ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Far;
                        }

                        this._ultraPanelGradient.AutoScroll = false;
                        // In simple mode the stop time is produced by the simple editor through
                        // ChangeTotalTime, so the user cannot edit the field.
                        this._ultraNumericLCStopTime.ReadOnly = true;

                        // false makes the B, C and D init-flow rows read-only. The simple editor
                        // owns their values in this mode.
                        UpdateInitFlowSettingsMode(false);

                        base.FireDirtyEvent(); //ダーティイベントの発火
                    }
                    _isChangeModeHasError = false;
                }
                else
                {
                    // The switch failed. The radio and data flag are put back to advanced. If this
                    // reassignment raises ValueChanged again, the flag set here makes that pass
                    // skip conversion, and the pass then clears the flag.
                    _isChangeModeHasError = true;
                    _ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                    _data.UseAdvancedGradientSetting = true;
                }
            }
            else
            {
                bool isSucess = false;
                //入力チェックがエラーでない場合のみエラーチェックを行う
                //入力チェックがエラーの場合はUI番云の時間プログラム数値を用いて後続処理を行う
                if (!_isChangeModeHasError)
                {
                    // The simple editor must validate before its settings can be turned into table
                    // rows. On a re-entry after a failure the check is skipped and counted as
                    // passed.
                    isSucess = _simpleGradientSettingsUI.ValidateData();
                }
                else
                {
                    isSucess = true;
                }

                //検査OKなら(簡易モード画面の)後続処理を行う
                if (isSucess)
                {
                    if (!_isChangeModeHasError)
                    {
                        // Flow
                        double flow = (double)_ultraNumericEditorFlow.Value;
                        double a = 0.0;

                        // The simple settings are expanded into flow program rows using the
                        // current flow. The extra out value is not used here.
                        _simpleGradientSettingsUI.GetData(flow, out _advancedTimeProgram, out a, true);
                        // The advanced table is rebuilt from the converted rows before it is
                        // shown, so it never shows stale rows.
                        _advancedGradientSettingsUI.UpdateUI(flow, _advancedTimeProgram);
                        _advancedGradientSettingsUI.Show();
                        _simpleGradientSettingsUI.Hide();

                        if (_isLoaded)
                        {
                            this._ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Near;
                        }
                    }

                    // These steps run on a re-entry too, so stop-time editing and init-flow
                    // editing are restored even when the conversion was skipped.
                    this._ultraPanelGradient.AutoScroll = true;
                    this._ultraNumericLCStopTime.ReadOnly = false;

                    UpdateInitFlowSettingsMode(true);

                    base.FireDirtyEvent(); //ダーティイベントの発火

                    _isChangeModeHasError = false;
                }
                else
                {
                    // 移行処理がwでエラーだったときは
                    // 変更も拡張モードも復元する
                    _isChangeModeHasError = true;
                    // The switch failed, so the radio is pushed back to simple and the flag set
                    // for the re-entry, as in the opposite direction.
                    _ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_SIMPLE;
                    _data.UseAdvancedGradientSetting = false;
                }
            }

            // 表示されているモードの変更値を設定
            _data.UseAdvancedGradientSetting = _ultraOptionSetGradientMode.CheckedIndex == 0 ? true : false;
            _simpleGradientSettingsUI.Visible = _ultraOptionSetGradientMode.CheckedIndex != 0;

            // Curve inputs appear only in simple mode. Row A never shows them; the constructor
            // sets its VisibleCurve to false.
            _pumpBInitFlowSettingUI.VisibleCurve = _ultraOptionSetGradientMode.CheckedIndex == 0 ? false : true;
            _pumpCInitFlowSettingUI.VisibleCurve = _ultraOptionSetGradientMode.CheckedIndex == 0 ? false : true;
            _pumpDInitFlowSettingUI.VisibleCurve = _ultraOptionSetGradientMode.CheckedIndex == 0 ? false : true;
        }
        #endregion
        #region [共通処理]
        /// <summary>
        /// Configデータを元にダイアログを表示します
        /// </summary>
        /// <param name="xmlConfigSettings">Configデータ</param>
        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            // The base class parses the config first, so the pressure unit in _data is current
            // when it is read on the next line.
            base.OnSetConfigSettings(xmlConfigSettings);

            // With MPa the pressure editors accept doubles with one decimal place (mask "n.n").
            // With any other unit they accept integers only.
            if (_data.PressureUnitType == LCDriver.CommonData.EnumPressureUnit.Unit_MPa)
            {
                this._ultraNumericMaxPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
                this._ultraNumericMinPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;

                this._ultraNumericMaxPressure.MaskInput = "n.n";
                this._ultraNumericMinPressure.MaskInput = "n.n";
            }
            else
            {
                this._ultraNumericMaxPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
                this._ultraNumericMinPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;

                this._ultraNumericMaxPressure.MaskInput = "n";
                this._ultraNumericMinPressure.MaskInput = "n";
            }
            //流量の入力桁数を更新
            this._advancedGradientSettingsUI.SetFlowDecimalPoint(4, 15.0);

            //ポンプが保持する配管数から//DIO表示非表示
            _solenoidValveUI.SetConfiguration();

            //全面のBase液数、グラジエントモード
            _mobilePhaseSettingsUI.SetConfiguration();

            object configData;
            // Only a config that parses successfully updates _configData and the two flow-line
            // names. On failure the previous values stay.
            if (XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer,
                                 out configData))
            {
                //機種別情報取得
                _configData = configData as ConfigData;

                this._flowPathSettingUI.SetFlowLineNames(
                     new string[] { _configData.Channel1_Name, _configData.Channel2_Name }
                );
            }

            // Runs even when parsing failed, so the flow-path layout still follows the model in
            // _data.
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            // The flow-path panel is kept only for MT models. For any other model it is removed,
            // row 1 is collapsed to zero height and the parameter panel in row 2 takes all the
            // remaining space.
            bool supportFlowPath = DeviceType.IsMTModel(this._data.GetModel());

            if (!supportFlowPath)
            {
                var lp = this._tableLayoutPanelGeneral;

                lp.Controls.Remove(_flowPathSettingUI);

                lp.RowStyles[1].SizeType = SizeType.Absolute;
                lp.RowStyles[1].Height = 0.0f;
                lp.SetCellPosition(this._ultraPanelGeneralparameter, new TableLayoutPanelCellPosition(0, 2));
                lp.RowStyles[2].SizeType = SizeType.Percent;
                lp.RowStyles[2].Height = 100.0f;
            }

            // Without parsed config the gradient-adjustment section keeps its current visibility.
            if (null == this._configData) return;

            this._ultraExpandableGroupBoxGradientStartAdjustment.Visible =
                this._configData.Attribute_GradientAdjustmentSupported;
        }
        /// <summary>
        /// Methodデータを元にダイアログを表示します
        /// </summary>
        /// <param name="xmlMethoSettings">Methodデータ</param>
        protected override void OnSetMethodSettings(string xmlMethoSettings)
        {
            // Cleared before loading so that mode switches raised during loading are marked as
            // initial. It is set again once the load is complete.
            _isInitialShow = false;
            _simpleGradientSettingsUI.InitializeData();

            // The radio is reset to advanced before the base class parses the XML, so the load
            // starts from the advanced state.
            _ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;

            base.OnSetMethodSettings(xmlMethoSettings);

            // The graph's stop time comes from the value just loaded.
            _gradientGraphUI.LCStopTime = _data.StopTimeValue;

            //V.3.87対応
            if (!_simpleGradientSettingsUI.CheckInitFlowProgram(_data))
            {
                _data.UseAdvancedGradientSetting = true;
            }

            // B, C and D are editable only when the loaded method uses advanced mode.
            UpdateInitFlowSettingsMode(_data.UseAdvancedGradientSetting);

            base.ErrorMessage = string.Empty;

            // The advanced editor's pump mode and flow format (decimal places and maximum) come
            // from the loaded data, replacing the defaults set in OnSetConfigSettings.
            _advancedGradientSettingsUI.PumpOperationMode = _data.OperationMode;
            _advancedGradientSettingsUI.SetFlowDecimalPoint(_data.FlowDecimalPoint, _data.FlowMax);
            _gradientGraphUI.SetPumpMode(_data.OperationMode);

            // An isocratic pump has no gradient, so advanced mode is forced. The radio is enabled
            // only if _data still reports a gradient.
            if (EnumPumpMode.ISO == _data.OperationMode)
            {
                this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                _data.UseAdvancedGradientSetting = true;

                this._ultraOptionSetGradientMode.Enabled = _data.IsGradient;
            }

            // Sets visibility for each row by pump mode. The combo handler called next can
            // override it based on IsGradient.
            UpdateInitFlowSettingsUI();

            // The combo handler is called directly so its side effects run for the loaded method
            // whether or not the selection changed.
            _ultraComboMode_SelectionChanged(_ultraComboMode, new EventArgs());

            // Rebuilds the graph, the time-0 row and the final radio selection from the loaded
            // flow program.
            UpdateUI();

            _timeProgramUI.UpdateUI(_data.TimeProgramUIData);
            _isInitialShow = true;

            // Errors and dirty state are cleared last, so the assignments made during loading do
            // not leave the method marked as modified.
            _data.ClearAllErrorDict();
            _data.ClearDirty();
        }

        /// <summary>
        /// 画面から情報を取得してMethodデータを返します
        /// </summary>
        /// <param name="xmlMethodSettings">Methodデータ</param>
        protected override void OnGetMethodSettings(out string xmlMethodSettings)
        {
            // The flow program is taken from the visible editor and swapped into _data only for
            // the base class's serialization. Afterwards the rows saved in copyData are put back,
            // so reading settings does not change what the screen holds.
            var copyData = new List<FlowProgramData>();
            this._data.UseAdvancedGradientSetting = _ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_ADVANCED ? true : false;

            List<FlowProgramData> newProgramData = new List<FlowProgramData>();

            if (_data.UseAdvancedGradientSetting)
            {
                // Advanced rows are read without validation, dropping null rows, and sorted by
                // time. For example, times 0, 5, 2 become 0, 2, 5.
                _advancedGradientSettingsUI.GetData(out newProgramData, isValidate: false, isRemoveNull: true);

                newProgramData = newProgramData.OrderBy(m => m.Time).ToList();
            }
            else
            {
                // The simple editor builds its rows from the initial flow in Flow_D.
                var flow = _data.Flow_D;
                var flowMin = 0.0;
                _simpleGradientSettingsUI.GetData(flow, out newProgramData, out flowMin, true);
            }

            // Null rows and time-0 rows are removed before saving. On load,
            // UpdateRetentionTimePanel rebuilds the time-0 row from the initial values in _data.
            // Continuing the example, 0, 2, 5 is saved as 2, 5.
            newProgramData.RemoveAll(m => null == m || m.Time.Equals(0.0));
            // 流量計算前に、流量プログラムデータを退避しておく
            this._data.FlowProgram.ForEach(m => copyData.Add(m));
            this._data.FlowProgram.Clear();
            // フロープログラムデータに流量を反映する
            foreach (FlowProgramData data in newProgramData)
            {
                if (!data.Time.Equals(0.0))
                {
                    this._data.FlowProgram.Add(data);
                }
            }

            // A method with no rows after time 0 is always saved with the advanced flag set.
            if (_data.FlowProgram.Count == 0)
            {
                _data.UseAdvancedGradientSetting = true;
            }

            // 時間プログラムデータを流量プログラムデータからコピーする
            TimeProramUIData timeProgramData = null;
            // The time program editor's current rows are stored in _data so they are included in
            // the serialized XML.
            _timeProgramUI.GetData(out timeProgramData, true);
            this._data.TimeProgramUIData = timeProgramData;

            // 元々の流量プログラムデータに設定値を復元
            base.OnGetMethodSettings(out xmlMethodSettings);
            // The flow program that was set aside is restored after serialization. The dirty flag
            // is then cleared, because the swap changed _data.
            this._data.FlowProgram.Clear();
            copyData.ForEach(m => this._data.FlowProgram.Add(m));
            _data.ClearDirty();
        }

        /// <summary>
        /// タイムプログラムを更新
        /// </summary>
        /// <param name="timeProgramData">タイムプログラム</param>
        protected override void OnUpdateTimeProgram(List<TimeProgramData> timeProgramData)
        {
        }

        /// <summary>
        /// 画面の入力チェック
        /// </summary>
        /// <returns>エラーがあるか</returns>
        protected override bool OnValidateMethodSettings()
        {
            // Only the active editor is validated. The result is true when that editor and the
            // base class's checks all pass.
            bool result = true;

            // 拡張モードの場合、拡張モード入力データを元に入力チェック
            if (_data.UseAdvancedGradientSetting)
            {
                result = _advancedGradientSettingsUI.ValidateData(true, true);
            }
            else
            {
                result = _simpleGradientSettingsUI.ValidateData();
            }

            // The B, C and D init-flow rows write their values back to _data before the base class
            // validates it.
            _pumpBInitFlowSettingUI.UpdateData();
            _pumpCInitFlowSettingUI.UpdateData();
            _pumpDInitFlowSettingUI.UpdateData();

            // ベースエリアのチェック
            if (!base.OnValidateMethodSettings())
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// コントロール(GradientSetting, AdvancedGradientSetting, InitFlowSetting)の動作を設定
        /// </summary>
        /// <param name="readOnly">読み取り専用にする</param>
        protected override void OnSetReadOnlyMode(bool readOnly)
        {
            // The flow and pressure editors follow the read-only flag directly.
            _ultraNumericEditorFlow.ReadOnly = readOnly;

            _ultraNumericMinPressure.ReadOnly = readOnly;
            _ultraNumericMaxPressure.ReadOnly = readOnly;

            // The mode radio is enabled only when the screen is editable and the pump runs a
            // gradient.
            this._ultraOptionSetGradientMode.Enabled = readOnly ? false : _data.IsGradient;

            // In simple mode the stop time stays read-only even when the screen is editable,
            // because the simple editor derives it.
            if (_data.UseAdvancedGradientSetting)
            {
                _ultraNumericLCStopTime.ReadOnly = readOnly;
            }
            else
            {
                _ultraNumericLCStopTime.ReadOnly = true;
            }

            _simpleGradientSettingsUI.SetReadOnlyMode(readOnly);
            this._advancedGradientSettingsUI.SetReadOnlyMode(readOnly);
            this._flowPathSettingUI.SetReadOnlyMode(readOnly);
            this._gradientStartAdjustmentUI.SetReadOnlyMode(readOnly);
        }

        #endregion
        #region [メソッド]

        /// <summary>
        /// 画面を更新
        /// </summary>
        private void UpdateUI()
        {
            // Starts from advanced. _advancedTimeProgram then refers to the same list as
            // _data.FlowProgram, so the time-0 row inserted later also appears in _data.
            _ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
            _advancedTimeProgram = this._data.FlowProgram;

            UpdateGeneralPanel();
            UpdateRetentionTimePanel();
        }

        /// <summary>
        /// 全般の画面を更新
        /// </summary>
        private void UpdateGeneralPanel()
        {
            //グラフExpandableGroupBox内のUIに設定値を反映
            _gradientGraphUI.UpdateGraph(this._advancedTimeProgram);
        }

        /// <summary>
        /// 保持時間設定の画面を更新
        /// </summary>
        private void UpdateRetentionTimePanel()
        {
            UpdateInitFlowSettingsMode(_data.UseAdvancedGradientSetting);
            // The time-0 row is built from _data's initial values: flow and B, C, D percentages
            // from the _D fields and curves from the _I fields.
            FlowProgramData initData = new FlowProgramData()
            {
                Time = 0, //時刻０fix
                Flow = _data.Flow_D,
                PercentB = _data.PercentB_D,
                PercentC = _data.PercentC_D,
                PercentD = _data.PercentD_D,
                CurveB = _data.CurveB_I,
                CurveC = _data.CurveC_I,
                CurveD = _data.CurveD_I
            };

            // A row counts as time 0 when |Time| < 0.001. For example, 0.0005 matches and no row
            // is added; 0.002 does not match, so the built row is inserted at index 0.
            if (!_advancedTimeProgram.Exists(m => Math.Abs(m.Time) < 0.001)) //数値が0のものがないならば初期値を追加
            {
                _advancedTimeProgram.Insert(0, initData);
            }

            // The advanced table always receives the full list including the time-0 row, even when
            // simple mode is chosen next.
            _advancedGradientSettingsUI.UpdateUI(_data.Flow_D, _advancedTimeProgram);

            // Isocratic mode stays in advanced mode and returns before the radio refresh below.
            if (_data.OperationMode == EnumPumpMode.ISO)
            {
                this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                _data.UseAdvancedGradientSetting = true;
                return;
            }

            // The panel is hidden while the radio is set. The index is forced to 0 first, so that
            // assigning 1 afterwards is a real change from advanced and runs the conversion to
            // simple.
            this._ultraPanelGradient.Hide(); //グラジエントモード用の画面定義の初期化

            _ultraOptionSetGradientMode.CheckedIndex = 0;
            _ultraOptionSetGradientMode.CheckedIndex = _data.UseAdvancedGradientSetting ? GRADIENT_MODE_ADVANCED : GRADIENT_MODE_SIMPLE;

            this._ultraPanelGradient.Show(); //グラジエントモード用の画面定義の初期化

        }

        /// <summary>
        /// タイムプログラムの画面を更新
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            // Fills the time program editor with an empty TimeProramUIData.
            TimeProramUIData data = new TimeProramUIData();

            _timeProgramUI.UpdateUI(data);
        }

        /// <summary>
        /// Init Flow Settingsの画面を更新
        /// </summary>
        private void UpdateInitFlowSettingsUI()
        {
            // Number of visible init-flow rows by pump mode: ISO shows none, BGE shows A and B,
            // TGE shows A to C, and LPGE or any other mode shows all four.
            switch (_data.OperationMode)
            {
                case EnumPumpMode.ISO:
                    this._pumpAInitFlowSettingUI.Visible = false;
                    this._pumpBInitFlowSettingUI.Visible = false;
                    this._pumpCInitFlowSettingUI.Visible = false;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;

                case EnumPumpMode.BGE:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = false;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;

                case EnumPumpMode.TGE:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = true;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;

                case EnumPumpMode.LPGE:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = true;
                    this._pumpDInitFlowSettingUI.Visible = true;
                    break;

                default:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = true;
                    this._pumpDInitFlowSettingUI.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Init Flow Settingsの編集可否を変更
        /// </summary>
        /// <param name="isAdvancedMode">拡張モードで有るか</param>
        private void UpdateInitFlowSettingsMode(bool isAdvancedMode)
        {
            // Row A is always read-only. Rows B to D are editable only in advanced mode.
            _pumpAInitFlowSettingUI.IsReadOnly = true;
            _pumpBInitFlowSettingUI.IsReadOnly = !isAdvancedMode;
            _pumpCInitFlowSettingUI.IsReadOnly = !isAdvancedMode;
            _pumpDInitFlowSettingUI.IsReadOnly = !isAdvancedMode;
        }

        #endregion
        #region [データ取得処理]

        /// <summary>
        /// データ取得。
        /// </summary>
        /// <param name="operationMode">オペレーションモード</param>
        /// <returns>ポンプの動作モード文言</returns>
        string GetOperationModeShowText(EnumPumpMode operationMode, EnumPumpType pumpType, LCDriver.CommonData.EnumSolenoidValveModel valveType)
        {
            // Returns the component name for _data.OperationMode. An empty string is returned for
            // any mode not listed.
            if (_data.OperationMode == EnumPumpMode.ISO)
            {
                return Calvetix.LCDriver.CommonData.Resources.ComponentName.ISO;
            }
            else if (_data.OperationMode == EnumPumpMode.LPGE)
            {
                return Calvetix.LCDriver.CommonData.Resources.ComponentName.LPGE;
            }
            else if (_data.OperationMode == EnumPumpMode.TGE)
            {
                return Calvetix.LCDriver.CommonData.Resources.ComponentName.TGE;
            }
            else if (_data.OperationMode == EnumPumpMode.BGE)
            {
                return Calvetix.LCDriver.CommonData.Resources.ComponentName.BGE;
            }
            return string.Empty;
        }

        #endregion
        #region [データ設定処理]
        /// <summary>
        /// 圧力Min入力許容範囲を設定
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="pressureUnit">単位</param>
        void SetMinimumPressureLimit(double value, EnumPressureUnit pressureUnit)
        {
        }

        /// <summary>
        /// 圧力Max入力許容範囲を設定
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="pressureUnit">単位</param>
        void SetMaximumPressureLimit(double value, EnumPressureUnit pressureUnit)
        {
        }

        /// <summary>
        /// 最小単位で制限された許容圧力を返します。
        /// </summary>
        /// <returns>制限された許容圧力[bar/MPa/psi]</returns>
        double GetMinimumPressureLimit()
        {
            // An integer editor's Value is boxed as int, so it must be unboxed to int before
            // converting to double. Casting the box straight to double throws
            // InvalidCastException.
            double value = 0;

            if (this._ultraNumericMinPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Double)
            {
                value = (double)this._ultraNumericMinPressure.Value;
            }
            else
            {
                value = (double)(int)this._ultraNumericMinPressure.Value;
            }
            return value;
        }

        /// <summary>
        /// 最大単位で制限された許容圧力を返します。
        /// </summary>
        /// <returns>制限された許容圧力[bar/MPa/psi]</returns>
        double GetMaximumPressureLimit()
        {
            // Uses the same unboxing rule as GetMinimumPressureLimit, applied to the maximum
            // editor.
            double value = 0;

            if (this._ultraNumericMaxPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Double)
            {
                value = (double)this._ultraNumericMaxPressure.Value;
            }
            else
            {
                value = (double)(int)this._ultraNumericMaxPressure.Value;
            }
            return value;
        }

        /// <summary>
        /// 圧力単位を更新します。
        /// </summary>
        /// <param name="newType">新しい圧力単位</param>
        void UpdatePressureUnit(EnumPressureUnit newType)
        {
        }
        #endregion
        #region [入力チェック処理]

        /// <summary>
        /// 圧力の整合性を確認します。
        /// </summary>
        /// <returns>制限内ならtrue</returns>
        bool ValidatePressure()
        {
            // Runs three checks: the minimum within its range, the maximum within its range, and,
            // only if both pass, the maximum again with the entered minimum as its lower bound.
            // For example, minimum 5 and maximum 3 pass the first two range checks but fail the
            // third, because 3 is below 5. With integer editors the bounds are truncated by the
            // int cast, so 0.9 becomes 0.
            bool result = true;
            bool isValid = true;

            if (this._ultraNumericMinPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Integer)
            {
                isValid = ValidateNumeric(this._ultraNumericMinPressure, (int)this._min_minimumPressure, (int)this._max_minimumPressure);
            }
            else if (this._ultraNumericMinPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Double)
            {
                isValid = ValidateNumeric(this._ultraNumericMinPressure, this._min_minimumPressure, this._max_minimumPressure);
            }
            else
            {
                // A numeric type other than Integer or Double is treated as invalid.
                isValid = false;
            }
            double max = this._min_maximumPressure;
            if (!isValid)
            {
                result = false;
            }
            else
            {
                try
                {
                    max = (double)this._ultraNumericMinPressure.Value;
                }
                catch (Exception)
                {
                    max = this._min_maximumPressure;
                }
            }

            if (this._ultraNumericMinPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Integer)
            {
                isValid = ValidateNumeric(this._ultraNumericMaxPressure, (int)this._min_maximumPressure, (int)this._max_maximumPressure);
            }
            else if (this._ultraNumericMinPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Double)
            {
                isValid = ValidateNumeric(this._ultraNumericMaxPressure, this._min_maximumPressure, this._max_maximumPressure);
            }
            else
            {
                isValid = false;
            }

            if (!isValid)
            {
                result = false;
            }

            //２つの圧力の大小関係にエラーがあれば
            if (result)
            {
                // The entered minimum is read with the same unboxing rule as
                // GetMinimumPressureLimit.
                double min = 0;
                if (this._ultraNumericMinPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Double)
                {
                    min = (double)this._ultraNumericMinPressure.Value;
                }
                else
                {
                    min = (double)(int)this._ultraNumericMinPressure.Value;
                }

                if (this._ultraNumericMinPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Integer)
                {
                    isValid = ValidateNumeric(this._ultraNumericMaxPressure, (int)min, (int)this._max_maximumPressure);
                }
                else if (this._ultraNumericMinPressure.NumericType == Infragistics.Win.UltraWinEditors.NumericType.Double)
                {
                    isValid = ValidateNumeric(this._ultraNumericMaxPressure, min, this._max_maximumPressure);
                }
                else
                {
                    isValid = false;
                }

                if (!isValid)
                {
                    result = false;
                }
            }

            return result;
        }
            #endregion
        #region [event処理]

        /// <summary>
        /// エラープロバイダへの表示は行わない
        /// </summary>
        /// <param name="sender">コントロール</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
        }

        /// <summary>
        /// グラフ部分のサイズ変更ボタンを押したとき（ExKnvGroudBoxのとき）
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void ExpandableGraph_ExpandedStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// LCStopTime[min]のLeaveイベント処理
        /// テキストボックス内の文字列さまざまな要素で変動するのでチェックはかけれない
        /// 拡張モードのチャートにLCStopTimeを更新するのみ
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        void _ultraNumericLCStopTime_Leave(object sender, EventArgs e)
        {
            // Only the simple editor's stop time is updated here. No check is made, because the
            // text can be changed by several other sources.
            _simpleGradientSettingsUI.LCStopTime = _data.StopTimeValue;
        }
        #endregion

        /// <summary>
        /// SolenoidValveUIのSizeChangeイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        void _compressibilitySettingsUI_SizeChanged(object sender, EventArgs e)
        {
            //readOnlyが解除されたタイミングで呼ばれイベントコントロールアタッチできなかったため
            if (this._ultraExpandableCompressibirity.Expanded)
            {
                // The section grows to the content's height plus the shared header height. A
                // collapsed section is not changed.
                this._ultraExpandableCompressibirity.Height = this._mobilePhaseSettingsUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
            }
        }

        /// <summary>
        /// いづれかのUIコントロールのDirtyプロパティ値が変化したとき（子階層から上方へのイベント通知受取）
        /// </summary>
        void UserControlUI_DirtyEvent()
        {
            //dirty発火
            _data.SetDirty();
            // _data is marked dirty before the base class event fires, so listeners see the flag
            // already set.
            base.FireDirtyEvent();
        }

        void InitFlowControl_FireDirtyEvent()
        {
        }

        /// <summary>
        /// AdvancedGradientSettingsUIいづれかのUIコントロールのDirtyプロパティ値が変化したとき（子階層から上方へのイベント通知受取）
        /// </summary>
        void _advancedGradientSettingsUI_DirtyEvent()
        {
            //dirty発火
            _data.SetDirty();
            // Same handling as UserControlUI_DirtyEvent, for changes raised by the advanced
            // editor.
            base.FireDirtyEvent();
        }

        void _simpleGradientSettingsUI_UpdateSimpleGdadientSetting(object sender, EventArgs e)
        {
            // Any change in the simple gradient settings recalculates every expected trace.
            this.OnUpdateExpectedTraceData();
        }

        void _advancedGradientSettingsUI_UpdateAdvancedGdadientSetting(object sender, EventArgs e)
        {
            // The expected traces are recalculated only when the advanced table passes this
            // validation. Invalid input leaves the previous traces on screen.
            if (!this._advancedGradientSettingsUI.ValidateData(false, true))
            {
                return;
            }
            this.OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// If a limit is given, the longest allowed flow program time is raised to it first. The
        /// total time is then stored as StopTime with two decimals: for example, 12.345 becomes
        /// "12.35", using the current culture's decimal separator. Any exception is ignored and
        /// leaves StopTime unchanged.
        /// </summary>
        void _simpleGradientSettingsUI_ChangeTotalTime(double time, double? limitMin)
        {
            try
            {
                if (limitMin.HasValue)
                {
                    _data.UpdateMaxFlowProgramTime(limitMin.Value);
                }

                _data.StopTime = time.ToString("f2");
            }
            catch (Exception)
            {

            }
        }

        void UpdatedInitFlow(object sender, PumpInitFlowSettingUI.ChangeInitFlowEventArgs e)
        {
            // Concentrations are stored with one decimal (33.333 becomes "33.3"). Curves are
            // stored through their default ToString.
            this._data.PercentB = e.ConcB.ToString("F1");
            this._data.PercentC = e.ConcC.ToString("F1");
            this._data.PercentD = e.ConcD.ToString("F1");
            this._data.CurveB = e.CurveB.ToString();
            this._data.CurveC = e.CurveC.ToString();
            this._data.CurveD = e.CurveD.ToString();
        }

        /// <summary>
        /// Returns the number of rows in the time program when it validates, and 0 otherwise. The
        /// advanced editor calls this back through GetTimeProgramLine.
        /// </summary>
        internal int GetTimeProgramLine()
        {
            int returnVal = 0;
            if (this._timeProgramUI.ValidateData(false))
            {
                TimeProramUIData data;
                this._timeProgramUI.GetData(out data, false);
                returnVal = data.TimeProgram.Count;
            }
            return returnVal;
        }

        internal void UpdateFlowProgramLine(int flowProgramLine)
        {
            // The advanced editor passes its row count to the time program editor through this
            // callback.
            this._timeProgramUI.FlowProgramLine = flowProgramLine;
        }

        /// <summary>
        /// The defaults are minimum 0, maximum double.MaxValue, initial value 0 and 0 decimal
        /// places. Each overload below overwrites only the values that the property description for
        /// id supplies, so unsupported parts keep these defaults. A new MethodPropertyManager is
        /// created on every call.
        /// </summary>
        internal static void GetLimit(string id, ConfigData configData, out double min, out double max, out int decimalPoint)
        {
            min = (double)0;
            max = double.MaxValue;
            var init = (double)0;
            decimalPoint = (int)0;
            GetLimit(new MethodPropertyManager(), id, ref min, ref max, ref init, ref decimalPoint);
        }

        /// <summary>
        /// Double limits are truncated to int. An id whose description has neither limit type
        /// leaves both references as the caller passed them.
        /// </summary>
        static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
        {
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc
                = null;
            desc = propertyManager.GetDescription(id);

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)

            {
                minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)desc).MinValue;
                maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)desc).MaxValue;
            }
            else if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)

            {
                minValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MinValue;
                maxValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MaxValue;

            }
        }

        /// <summary>
        /// Limits are taken first. The default value is then read and truncated to int if it is
        /// stored as a double.
        /// </summary>
        static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc
                = null;
            desc = propertyManager.GetDescription(id);

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                var defValue = (desc as Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault).CreateDefaultValue();

                if (defValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = (defValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt).Value;
                }
                else if (defValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    initValue = (int)(defValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble).Value;
                }
            }
        }

        /// <summary>
        /// Only a double-limit description changes the values. Integer limits are ignored by this
        /// overload.
        /// </summary>
        static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
        {
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc
                = null;
            desc = propertyManager.GetDescription(id);

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)

            {
                minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MinValue;
                maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MaxValue;
            }
        }

        /// <summary>
        /// Builds on the double-limit overload. The initial value is taken only when the default is
        /// stored as a double.
        /// </summary>
        static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue);

            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc
                = null;
            desc = propertyManager.GetDescription(id);

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                var defValue = (desc as Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault).CreateDefaultValue();

                if (defValue is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)
                {
                    initValue = (defValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble).Value;
                }
            }
        }

        /// <summary>
        /// Adds the number of decimal places when the description supplies formatting, on top of
        /// the limits and initial value.
        /// </summary>
        static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue, ref int decimalPoint)
        {
            GetLimit(propertyManager, id, ref minValue, ref maxValue, ref initValue);

            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc
                = null;
            desc = propertyManager.GetDescription(id);

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationFormattingDouble)
            {
                decimalPoint = (desc as Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationFormattingDouble).DecimalPlaces;
            }
        }

        /// <summary>
        /// 適正流量の入力桁数を取得
        /// </summary>
        internal static int GetFlowDecimalPoint(ConfigData configData, out double maxFlow)
        {
            // Starts from 4 decimal places and a maximum flow of 10.0. Both are replaced only when
            // the "Flow" description supplies formatting. The maximum is then read through the
            // double-limit interface of the same description.
            int returnVal = (int)4;
            MethodPropertyManager propertyManager = new MethodPropertyManager();
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc
                = null;
            desc = propertyManager.GetDescription("Flow");

            maxFlow = 10.0;

            if (desc is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationFormattingDouble)
            {
                maxFlow = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)desc).MaxValue;
                returnVal = (desc as Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationFormattingDouble).DecimalPlaces;
            }

            return returnVal;
        }

        /// <summary>
        /// エラー情報追加イベント処理
        /// </summary>
        /// <param name="sender">add error event</param>
        /// <param name="e">add error event args</param>
        void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors raised by the hidden editor are recorded with an empty message. Only the
            // visible editor's errors reach _data.
            if (sender == _advancedGradientSettingsUI && _ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                e.Message = "";
            }

            if (sender == _simpleGradientSettingsUI && _ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_ADVANCED)
            {
                e.Message = "";
            }

            _data.AddErrorInforamtion(e.Parent, e.SenderID, e.Message);
        }

        void _bindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // Every change to the bound item is reported as dirty, including changes made by code.
            base.FireDirtyEvent();
        }

        void _ultraComboMode_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing is done while the combo has no selection.
            if (this._ultraComboMode.SelectedItem == null)
            {
                return;
            }

            // The selected item's DataValue is the enum value added in the constructor.
            _data.GradientMode = (MethodUIData.EnumPumpOperationMode)_ultraComboMode.SelectedItem.DataValue;

            // The solenoid-valve, advanced and auto-purge panels are told about the new mode
            // before the visibility and editors below are updated.
            _solenoidValveUI.UpdatePumpMode();
            _advancedUI.UpdatePumpMode();
            _autoPurgeSettingsUI.UpdatePumpMode();

            // All four rows are shown or hidden together based on IsGradient. Because
            // OnSetMethodSettings calls this after UpdateInitFlowSettingsUI, this decides the
            // final visibility.
            _pumpAInitFlowSettingUI.Visible = _data.IsGradient;
            _pumpBInitFlowSettingUI.Visible = _data.IsGradient;
            _pumpCInitFlowSettingUI.Visible = _data.IsGradient;
            _pumpDInitFlowSettingUI.Visible = _data.IsGradient;

            // Edit rights on the rows follow the current radio: index 0 is advanced.
            UpdateInitFlowSettingsMode(_ultraOptionSetGradientMode.CheckedIndex == 0 ? true : false);

            // Isocratic mode cannot use the simple editor, so advanced is forced.
            if (_data.GradientMode == MethodUIData.EnumPumpOperationMode.Isocratic && _ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                _ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                _data.UseAdvancedGradientSetting = true;
            }

            _advancedGradientSettingsUI.PumpOperationMode = _data.OperationMode;
            _gradientGraphUI.SetPumpMode(_data.OperationMode);
            _gradientGraphUI.IsoPort = _data.MobilePhase_Iso;
            // The advanced table is reloaded with the current flow and rows so that its flow
            // values match the new mode.
            _advancedGradientSettingsUI.UpdateUI(_data.Flow_D, _advancedTimeProgram); //モード変更時にTimeProgram流量を更新する

            this._ultraOptionSetGradientMode.Enabled = _data.IsGradient;

            if (EnumPumpMode.ISO == _data.OperationMode)
            {
                this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                _data.UseAdvancedGradientSetting = true;
            }

            //ステムを同期用に更新
            string routine = "";
            int module = LCDriver.CommonData.ResourcePropertyConst.MODULE_TYPE_SYSTEM_CONTROLLER;
            int port = LCDriver.CommonData.ResourcePropertyConst.MODULE_PORT_A;
            MethodUIResources resources = null;
            // Builds the time program commands for the current mode. On success they are
            // registered. After Load only the gradient flag is refreshed; before Load the saved
            // time program is reloaded and validated. The time program is visible only when the
            // resources were created.
            bool result = _data.CreateTimeProgramResource(out resources, out routine, out module, out port);
            if (result)
            {
				_timeProgramUI.AddTimeProgramCommandCollection(module, port, routine, resources);
				if (_isLoaded)
                {
                    _timeProgramUI.UpdateGradientMode(TimeProgramConstant.EnumModule.Integrated_Pump, _data.IsGradient);
                }
                else
                {
                    //タイムプログラム内容の更新
                    if (_data != null && _data.TimeProgramUIData != null)
                    {
                        _timeProgramUI.UpdateUI(_data.TimeProgramUIData);
                    }
                    _timeProgramUI.ValidateData(false);
                }
            }
            IsVisibleTimeProgram = result;
        }

        /// <summary>
        /// 拡張エリアの展開状態変更時の処理
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Only expansion is handled, and only for the five sections listed. The expanded
            // height is the content's height plus EXPANDABLE_HEADER_HEIGHT. The solenoid-valve
            // content updates its pump mode first so its height is current.
            Infragistics.Win.Misc.UltraExpandableGroupBox ueg = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;

            if (null == ueg) return;

            if (ueg.Expanded)
            {
                if (sender == this._ultraExpandableSolenoidValve)
                {
                    _solenoidValveUI.UpdatePumpMode();
                    this._ultraExpandableSolenoidValve.Height = this._solenoidValveUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == this._ultraExpandableCompressibirity)
                {
                    this._ultraExpandableCompressibirity.Height = this._mobilePhaseSettingsUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == this._ultraExpandableAdvanced)
                {
                    this._ultraExpandableAdvanced.Height = this._advancedUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == this._ultraExpandableAutoPurge)
                {
                    this._ultraExpandableAutoPurge.Height = this._autoPurgeSettingsUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == this._ultraExpandableGroupBoxGradientStartAdjustment)
                {
                    this._ultraExpandableGroupBoxGradientStartAdjustment.Height
                        = this._gradientStartAdjustmentUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
        }

        void ChildUI_SizeChanged(object sender, EventArgs e)
        {
            // Keeps an expanded section's height in step when its content resizes. Collapsed
            // sections keep their collapsed size.
            if (sender == this._advancedUI)
            {
                if (this._ultraExpandableAdvanced.Expanded)
                {
                    this._ultraExpandableAdvanced.Height = this._advancedUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
            else if (sender == this._solenoidValveUI)
            {
                if (this._ultraExpandableSolenoidValve.Expanded)
                {
                    this._ultraExpandableSolenoidValve.Height = this._solenoidValveUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
            else if (sender == this._mobilePhaseSettingsUI)
            {
                if (this._ultraExpandableCompressibirity.Expanded)
                {
                    this._ultraExpandableCompressibirity.Height = this._mobilePhaseSettingsUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
            else if (sender == this._autoPurgeSettingsUI)
            {
                if (this._ultraExpandableAutoPurge.Expanded)
                {
                    this._ultraExpandableAutoPurge.Height = this._autoPurgeSettingsUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
            else if (sender == this._gradientStartAdjustmentUI)
            {
                if (this._ultraExpandableGroupBoxGradientStartAdjustment.Expanded)
                {
                    this._ultraExpandableGroupBoxGradientStartAdjustment.Height
                        = this._gradientStartAdjustmentUI.Height + IntegratedBaseUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }

        }

        /// <summary>
        /// グラフLCStopTimeLeaveイベント処理
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        void _ultraNumericLCStopTime_Validated(object sender, EventArgs e)
        {
            // Only in advanced mode with a valid stop time: the graph takes the new stop time and
            // is redrawn from the table's rows, which are read without validation.
            if (_data.UseAdvancedGradientSetting && _data.IsValidStopTime())
            {
                var stopTime = _data.StopTimeValue;

                this._gradientGraphUI.LCStopTime = stopTime;
                List<FlowProgramData> list;
                _advancedGradientSettingsUI.GetData(out list, false, false);


                _gradientGraphUI.UpdateGraph(list);
            }
        }

        /// <summary>
        /// 流量
        /// </summary>
        /// <param name="sender">流量</param>
        /// <param name="e">EventArgs</param>
        void _ultraNumericEditorFlow_Validated(object sender, EventArgs e)
        {
            // In advanced mode a validated flow change is passed to the table through UpdateFlow.
            if (_data.UseAdvancedGradientSetting)
            {
                _advancedGradientSettingsUI.UpdateFlow();
            }
        }

        #region [同期処理]

        #region [内部イベント]

        /// <summary>
        /// 保持時間、グラジエント設定時、予測トレースを更新
        /// </summary>
        private void OnUpdateExpectedTraceData()
        {
            // The base class's current time program and the active editor's rows are read first.
            // Then every trace from 0 to TotalExpectedTraceNumber - 1 is recalculated and sent.
            double[] xBuffer = null;
            double[] yBuffer = null;

            List<TimeProgramData> timeProgramData;
            base.GetCurrentTimeProgramData(out timeProgramData); // 時間プログラムコード画面の状態を保存する
            GetFlowProgramData();

            for (int i = 0; i < this._data.TotalExpectedTraceNumber; i++)
            {
                this._data.GetExpectedTraceData(i, timeProgramData, _advancedTimeProgram, out xBuffer, out yBuffer);
                base.FireUpdateExpectedTrace(i, xBuffer, yBuffer);
            }
        }

        /// <summary>
        /// 予測トレース更新処理
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        public void UpdateExpectedTraceData(int traceNumber)
        {
            // Leaves early, without sending anything, when nobody listens for trace updates, when
            // the time program cannot be read, when the active editor fails validation, or when
            // _data cannot calculate the trace.
            if (!base.ExistUpdateExpectedTrace())
            {
                return;
            }

            List<TimeProgramData> timeProgramData;
            if (!base.GetCurrentTimeProgramData(out timeProgramData))
            {
                return;
            }

            double[] xArray = null;
            double[] yArray = null;

            if (!GetFlowProgramData())
            {
                return;
            }

            if (!this._data.GetExpectedTraceData(traceNumber, timeProgramData, _advancedTimeProgram,
                out xArray, out yArray))
            {
                return;
            }

            base.FireUpdateExpectedTrace(traceNumber, xArray, yArray);
        }

        private void UpdateIsoPortData()
        {
            //Isoポート情報の更新
            _gradientGraphUI.IsoPort = _data.MobilePhase_Iso;
        }

        private bool GetFlowProgramData()
        {
            // Reads rows from the editor selected by the radio into _advancedTimeProgram. If the
            // editor fails validation, it returns false and leaves the previous rows in place.
            if (_ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_ADVANCED)
            {
                if (!_advancedGradientSettingsUI.ValidateData(false, false))
                {// 時間プログラムコードを取得してからじゃないと時間プログラムが作成できないので、ここでは空回し
                    return false;
                }

                // [B770] 拡張モード(チェックボックスがONの場合)
                _advancedGradientSettingsUI.GetData(out _advancedTimeProgram,
                    isValidate: false, isRemoveNull: false);//時間プログラムのPercentB, Percentcを更新
            }
            else
            {
                if (!_simpleGradientSettingsUI.ValidateData())
                {
                    return false;
                }

                // [B780] 拡張モード(チェックボックスがOFFの場合)
                double flow = (double)_ultraNumericEditorFlow.Value;
                double a = 0.0;

                _simpleGradientSettingsUI.GetData(flow, out _advancedTimeProgram, out a, true);
            }
            return true;
        }

        #endregion

        private void _simpleGradientSettingsUI_ChangeTotalTime(double time)
        {
        }

        #endregion

        private void MethodUI_Load(object sender, EventArgs e)
        {
            // _isLoaded gates graph expansion in later mode switches. The indicator is Near for
            // advanced and Far for simple, the same choice that ValueChanged makes.
            _isLoaded = true;
            if (this._data.UseAdvancedGradientSetting)
            {
                this._ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Near;
            }
            else
            {
                this._ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Far;
            }
        }
    }
}
