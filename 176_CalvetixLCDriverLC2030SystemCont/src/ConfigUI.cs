/*
 * Builds a settings panel that edits relay assignments, a system protection flag and an analog
 * input flag, all held in one ConfigUIData instance. The constructor lays out the controls, points
 * both the inherited BindingSource and the local _bindingSource at _data, and then fills the combo
 * boxes. OnSetConfigSettings loads XML through the inherited _bindingData and OnSetReadOnlyMode
 * changes lock state; both then call UpdateReadonly. Both check-box handlers cancel toggles the
 * current state forbids. Every bound change is reported upward through FireDirtyEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.SystemController.Resources;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// システム構成設定 UI
    /// </summary>
    public class ConfigUI
        : ConfigModuleBaseUI
        , INotifyChangedCombineConfig
    {
        private IContainer components;
        private UltraCheckEditor _ultraCheckSystemProtection;
        private UltraComboEditor _ultraComboStartRelayOn;
        private UltraComboEditor _ultraComboRelay1;
        private UltraComboEditor _ultraComboRelay2;
        private UltraComboEditor _ultraComboRelay3;
        private UltraComboEditor _ultraComboRelay4;
        /// <summary>
        /// Links each control to a ConfigUIData property. Its CurrentItemChanged event is what
        /// marks the panel dirty.
        /// </summary>
        private BindingSource _bindingSource;
        private ErrorProvider errorProvider1;
        private UltraCheckEditor ultraCheckEditorUseAnalogInput;

        /// <summary>UI表示に使う項目</summary>
        private ConfigUIData _data = new ConfigUIData();

        #region プロパティ

        /// <summary>
        /// パネルのユーザが変更した可能性がある値を取得します。
        /// </summary>
        /// <returns>ユーザが設定可能な値</returns>
        public IChangedCombinedConfig GetModuleConfigUIData()
        {
            // Returns the live _data reference, so callers see later edits made in the panel.
            return this._data;
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigUI()
        {
            InitializeComponent();
            
            // The inherited system check button is hidden on this panel.
            this._ultraButtonSystemCheck.Visible = false;

            // データバインドを初期化
            this.BindingSource = this._data;

            // ControlsがデータソースのBinding経由で設定される
            this._bindingSource.DataSource = this._data;

            // Items are filled after the binding source is set. Each combo's Value is bound to an
            // enum property, so the item values must be those enum members.
            this.CreateCombo();
        }

        #region メソッド

        /// <summary>
        /// コンボボックスの作製
        /// </summary>
        private void CreateCombo()
        {
            // All four relay combos get the same five-entry list from the shared helper.
            this.CreateStartRelayCombo();
            this.CreateRelayCombo(this._ultraComboRelay1);
            this.CreateRelayCombo(this._ultraComboRelay2);
            this.CreateRelayCombo(this._ultraComboRelay3);
            this.CreateRelayCombo(this._ultraComboRelay4);
        }

        /// <summary>
        /// 開始リレー機能 ON コンボボックス作製
        /// </summary>
        private void CreateStartRelayCombo()
        {
            // 開始リレー機能 ON
            this._ultraComboStartRelayOn.Items.Clear();

            // 無効
            this._ultraComboStartRelayOn.Items.Add(
                BindingCommonData.EnumFireStartRelayOn.disable
                , NamedValues.FireStartRelayOn_Disable );

            // すべての分析
            this._ultraComboStartRelayOn.Items.Add(
                BindingCommonData.EnumFireStartRelayOn.all_runs
                , NamedValues.FireStartRelayOn_AllRuns );

            // 注入時のみ
            this._ultraComboStartRelayOn.Items.Add(
                BindingCommonData.EnumFireStartRelayOn.inj_only
                , NamedValues.FireStartRelayOn_InjOnly );

            // Index 0 is the disable entry, which is the shown default.
            this._ultraComboStartRelayOn.SelectedIndex = 0;
        }

        /// <summary>
        /// リレーコンボボックス
        /// </summary>
        /// <param name="combobox"></param>
        private void CreateRelayCombo( UltraComboEditor combobox )
        {
            // Clearing first means a second call replaces the entries instead of duplicating them.
            combobox.Items.Clear();

            // 開始状態
            combobox.Items.Add(
                BindingCommonData.EnumRelay.relay_start
                , NamedValues.Relay_Start );

            // 中止状態
            combobox.Items.Add(
                BindingCommonData.EnumRelay.relay_stop
                , NamedValues.Relay_Stop );

            // エラー状態
            combobox.Items.Add(
                BindingCommonData.EnumRelay.relay_error
                , NamedValues.Relay_Error );

            // イベントモニタON
            combobox.Items.Add(
                BindingCommonData.EnumRelay.relay_event
                , NamedValues.Relay_Event );

            // 準備完了
            combobox.Items.Add(
                BindingCommonData.EnumRelay.relay_ready
                , NamedValues.Relay_Ready );

            // Index 0 makes relay_start the shown default.
            combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// XML形式 システム構成設定設定
        /// </summary>
        /// <param name="xmlConfigSettings">１モジュール単位のシステム構成設定(XML形式：IOモジュール　or　AIOモジュール)</param>
        protected override void OnSetConfigSettings( string xmlConfigSettings )
        {
            // XML形式解析結果によってUI表示状態を制御
            this._bindingData.Set( xmlConfigSettings );

            // Parsing the XML can change ReadOnly and HasDeviceconfig, so control states are
            // recomputed here.
            this.UpdateReadonly();
        }

        /// <summary>
        /// 読み取り専用状態を設定
        /// </summary>
        /// <param name="readOnly"></param>
        protected override void OnSetReadOnlyMode(bool readOnly)
        {
            // 自身と子コントロールのすべてに伝播させる
            base.OnSetReadOnlyMode(readOnly);

            // Reapplies the _data-driven rules after the base call, so these controls end in the
            // state that UpdateReadonly computes.
            this.UpdateReadonly();
        }

        /// <summary>
        /// READONLYの更新
        /// </summary>
        private void UpdateReadonly()
        {
            // READONLY
            this._ultraComboStartRelayOn.ReadOnly = this._data.ReadOnly;
            // The system protection check box is not locked here. Its ValidateCheckState handler
            // rejects changes instead.
            this._ultraComboRelay1.ReadOnly = this._data.ReadOnly;
            this._ultraComboRelay2.ReadOnly = this._data.ReadOnly;
            this._ultraComboRelay3.ReadOnly = this._data.ReadOnly;
            this._ultraComboRelay4.ReadOnly = this._data.ReadOnly;

            // Order of checks: ReadOnly, then HasDeviceconfig. The analog input box is enabled
            // only when both are false. For example, ReadOnly false with HasDeviceconfig true
            // leaves it disabled.
            if (this._data.ReadOnly)
            {
                ultraCheckEditorUseAnalogInput.Enabled = false;
                return;
            }
            
            if (this._data.HasDeviceconfig)
            {
                ultraCheckEditorUseAnalogInput.Enabled = false;
                return;
            }

            ultraCheckEditorUseAnalogInput.Enabled = true;

        }


        /// <summary>
        /// チェックを入れることが許されるか決める
        /// </summary>
        /// <returns></returns>
        public bool ValidateCheck()
        {
            // Delegates to ConfigUIData.Validate; this class adds no extra checks.
            return this._data.Validate();
        }


        /// <summary>
        /// アナログ入力を使う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraCheckEditorUseAnalogInput_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // The cast yields null if the event comes from another control type, and that case is
            // ignored.
            UltraCheckEditor ultraCheckEditor = sender as UltraCheckEditor;

            if (ultraCheckEditor != null)
            {
                //　読み取り専用の場合もしくは　ユニットコンフィグに接続されているアナログ入力ブレードがある場合
                if (this._data.ReadOnly == true || this._data.HasDeviceconfig == true)
                {
                    // Setting the new state to the current state cancels the toggle. This guards
                    // the same conditions that UpdateReadonly uses to disable the box.
                    e.NewCheckState = ultraCheckEditor.CheckState;
                }
            }
        }

        /// <summary>
        /// システム保護　チェック状態の検証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckSystemProtection_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor cb = sender as UltraCheckEditor;

            if (cb != null && this._data.ReadOnly == true)
            {
                // Only ReadOnly blocks this box; HasDeviceconfig has no effect on it.
                e.NewCheckState = cb.CheckState;
            }
        }
        #endregion

        private void _bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Any change to the bound item reported by CurrentItemChanged is passed on as a dirty
            // notification through the base class.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components owns _bindingSource and errorProvider1, so disposing it releases both.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The labels are locals, not fields, so nothing else in the class can reach them. The
        /// binding source starts with a type as its data source, and the constructor later replaces
        /// it with the _data instance. Each SetChildIndex(…, 0) moves a control to the front, so
        /// the last one called, the analog input box, ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigUI));
            UltraLabel ultraLabelFireStartRelayOn;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraLabel ultraLabelRelay1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraLabel ultraLabelRelay2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraLabel ultraLabelRelay3;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraLabel ultraLabelRelay4;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraCheckSystemProtection = new UltraCheckEditor();
            this._bindingSource = new BindingSource(this.components);
            this._ultraComboStartRelayOn = new UltraComboEditor();
            this._ultraComboRelay1 = new UltraComboEditor();
            this._ultraComboRelay2 = new UltraComboEditor();
            this._ultraComboRelay3 = new UltraComboEditor();
            this._ultraComboRelay4 = new UltraComboEditor();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.ultraCheckEditorUseAnalogInput = new UltraCheckEditor();
            ultraLabelFireStartRelayOn = new UltraLabel();
            ultraLabelRelay1 = new UltraLabel();
            ultraLabelRelay2 = new UltraLabel();
            ultraLabelRelay3 = new UltraLabel();
            ultraLabelRelay4 = new UltraLabel();
            ((ISupportInitialize)(this._ultraCheckSystemProtection)).BeginInit();
            ((ISupportInitialize)(this._bindingSource)).BeginInit();
            ((ISupportInitialize)(this._ultraComboStartRelayOn)).BeginInit();
            ((ISupportInitialize)(this._ultraComboRelay1)).BeginInit();
            ((ISupportInitialize)(this._ultraComboRelay2)).BeginInit();
            ((ISupportInitialize)(this._ultraComboRelay3)).BeginInit();
            ((ISupportInitialize)(this._ultraComboRelay4)).BeginInit();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((ISupportInitialize)(this.ultraCheckEditorUseAnalogInput)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraButtonSystemCheck
            // 
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            // 
            // _ultraLabelFireStartRelayOn
            // 
            resources.ApplyResources(appearance1, "appearance1");
            ultraLabelFireStartRelayOn.Appearance = appearance1;
            resources.ApplyResources(ultraLabelFireStartRelayOn, "_ultraLabelFireStartRelayOn");
            ultraLabelFireStartRelayOn.Name = "_ultraLabelFireStartRelayOn";
            // 
            // _ultraLabelRelay1
            // 
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabelRelay1.Appearance = appearance2;
            resources.ApplyResources(ultraLabelRelay1, "_ultraLabelRelay1");
            ultraLabelRelay1.Name = "_ultraLabelRelay1";
            // 
            // _ultraLabelRelay2
            // 
            resources.ApplyResources(appearance3, "appearance3");
            ultraLabelRelay2.Appearance = appearance3;
            resources.ApplyResources(ultraLabelRelay2, "_ultraLabelRelay2");
            ultraLabelRelay2.Name = "_ultraLabelRelay2";
            // 
            // _ultraLabelRelay3
            // 
            resources.ApplyResources(appearance4, "appearance4");
            ultraLabelRelay3.Appearance = appearance4;
            resources.ApplyResources(ultraLabelRelay3, "_ultraLabelRelay3");
            ultraLabelRelay3.Name = "_ultraLabelRelay3";
            // 
            // _ultraLabelRelay4
            // 
            resources.ApplyResources(appearance5, "appearance5");
            ultraLabelRelay4.Appearance = appearance5;
            resources.ApplyResources(ultraLabelRelay4, "_ultraLabelRelay4");
            ultraLabelRelay4.Name = "_ultraLabelRelay4";
            // 
            // _ultraCheckSystemProtection
            // 
            appearance6.ForeColor = SystemColors.ControlText;
            this._ultraCheckSystemProtection.Appearance = appearance6;
            this._ultraCheckSystemProtection.DataBindings.Add(new Binding("Checked", this._bindingSource, "SystemProtection", true));
            resources.ApplyResources(this._ultraCheckSystemProtection, "_ultraCheckSystemProtection");
            this._ultraCheckSystemProtection.Name = "_ultraCheckSystemProtection";
            this._ultraCheckSystemProtection.ValidateCheckState += new CheckEditor.ValidateCheckStateHandler(this._ultraCheckSystemProtection_ValidateCheckState);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(ConfigUIData);
            this._bindingSource.CurrentItemChanged += new EventHandler(this._bindingSource_CurrentChanged);
            // 
            // _ultraComboStartRelayOn
            // 
            this._ultraComboStartRelayOn.DataBindings.Add(new Binding("Value", this._bindingSource, "FireStartRelayOn", true));
            this._ultraComboStartRelayOn.DropDownStyle = DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboStartRelayOn, "_ultraComboStartRelayOn");
            this._ultraComboStartRelayOn.Name = "_ultraComboStartRelayOn";
            // 
            // _ultraComboRelay1
            // 
            this._ultraComboRelay1.DataBindings.Add(new Binding("Value", this._bindingSource, "Relay1", true));
            this._ultraComboRelay1.DropDownStyle = DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRelay1, "_ultraComboRelay1");
            this._ultraComboRelay1.Name = "_ultraComboRelay1";
            // 
            // _ultraComboRelay2
            // 
            this._ultraComboRelay2.DataBindings.Add(new Binding("Value", this._bindingSource, "Relay2", true));
            this._ultraComboRelay2.DropDownStyle = DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRelay2, "_ultraComboRelay2");
            this._ultraComboRelay2.Name = "_ultraComboRelay2";
            // 
            // _ultraComboRelay3
            // 
            this._ultraComboRelay3.DataBindings.Add(new Binding("Value", this._bindingSource, "Relay3", true));
            this._ultraComboRelay3.DropDownStyle = DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRelay3, "_ultraComboRelay3");
            this._ultraComboRelay3.Name = "_ultraComboRelay3";
            // 
            // _ultraComboRelay4
            // 
            this._ultraComboRelay4.DataBindings.Add(new Binding("Value", this._bindingSource, "Relay4", true));
            this._ultraComboRelay4.DropDownStyle = DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRelay4, "_ultraComboRelay4");
            this._ultraComboRelay4.Name = "_ultraComboRelay4";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this._bindingSource;
            // 
            // ultraCheckEditorUseAnalogInput
            // 
            appearance7.ForeColor = SystemColors.ControlText;
            this.ultraCheckEditorUseAnalogInput.Appearance = appearance7;
            this.ultraCheckEditorUseAnalogInput.DataBindings.Add(new Binding("CheckState", this._bindingSource, "UseAnalogInput", true));
            resources.ApplyResources(this.ultraCheckEditorUseAnalogInput, "ultraCheckEditorUseAnalogInput");
            this.ultraCheckEditorUseAnalogInput.Name = "ultraCheckEditorUseAnalogInput";
            this.ultraCheckEditorUseAnalogInput.ValidateCheckState += new CheckEditor.ValidateCheckStateHandler(this.ultraCheckEditorUseAnalogInput_ValidateCheckState);
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraCheckEditorUseAnalogInput);
            this.Controls.Add(this._ultraComboRelay4);
            this.Controls.Add(ultraLabelRelay4);
            this.Controls.Add(this._ultraComboRelay3);
            this.Controls.Add(ultraLabelRelay3);
            this.Controls.Add(this._ultraComboRelay2);
            this.Controls.Add(ultraLabelRelay2);
            this.Controls.Add(this._ultraComboRelay1);
            this.Controls.Add(ultraLabelRelay1);
            this.Controls.Add(this._ultraComboStartRelayOn);
            this.Controls.Add(ultraLabelFireStartRelayOn);
            this.Controls.Add(this._ultraCheckSystemProtection);
            this.Name = "ConfigUI";
            this.Controls.SetChildIndex(this._ultraButtonSystemCheck, 0);
            this.Controls.SetChildIndex(this._ultraCheckSystemProtection, 0);
            this.Controls.SetChildIndex(ultraLabelFireStartRelayOn, 0);
            this.Controls.SetChildIndex(this._ultraComboStartRelayOn, 0);
            this.Controls.SetChildIndex(ultraLabelRelay1, 0);
            this.Controls.SetChildIndex(this._ultraComboRelay1, 0);
            this.Controls.SetChildIndex(ultraLabelRelay2, 0);
            this.Controls.SetChildIndex(this._ultraComboRelay2, 0);
            this.Controls.SetChildIndex(ultraLabelRelay3, 0);
            this.Controls.SetChildIndex(this._ultraComboRelay3, 0);
            this.Controls.SetChildIndex(ultraLabelRelay4, 0);
            this.Controls.SetChildIndex(this._ultraComboRelay4, 0);
            this.Controls.SetChildIndex(this.ultraCheckEditorUseAnalogInput, 0);
            ((ISupportInitialize)(this._ultraCheckSystemProtection)).EndInit();
            ((ISupportInitialize)(this._bindingSource)).EndInit();
            ((ISupportInitialize)(this._ultraComboStartRelayOn)).EndInit();
            ((ISupportInitialize)(this._ultraComboRelay1)).EndInit();
            ((ISupportInitialize)(this._ultraComboRelay2)).EndInit();
            ((ISupportInitialize)(this._ultraComboRelay3)).EndInit();
            ((ISupportInitialize)(this._ultraComboRelay4)).EndInit();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            ((ISupportInitialize)(this.ultraCheckEditorUseAnalogInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
