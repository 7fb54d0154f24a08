/*
 * Provides the oven configuration panel as a Windows Forms control whose valve combo box,
 * column-setting check box and settings button are bound through `_bindingSource` to one
 * `ConfigUIData` instance created with the control. The constructor builds the controls, fills the
 * valve list, and then attaches the data instance to both the base class and the binding source.
 * When settings XML arrives, the data object is loaded first, and then read-only state and layout
 * are refreshed from it. Column nicknames are edited in a modal `ColumnSettingsUI` dialog. The
 * rotation count comes back from the base class's system-check dialog, and item changes reported
 * by the binding source raise the dirty event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// Oven 用コンフィグレーション画面
    /// </summary>
    public class ConfigUI : ConfigModuleBaseUI, INotifyChangedCombineConfig
    {
        /// <summary>
        /// 各コンポーネントの設定画面情報を管理します
        /// </summary>
        private ConfigUIData _data = new ConfigUIData();

        /// <summary>
        /// 各コンポーネントの設定画面情報を管理するクラスを取得します
        /// </summary>
        /// <returns>IConfigUIData</returns>
        public IChangedCombinedConfig GetModuleConfigUIData()
        {
            // Returns the same `_data` reference the controls are bound to, so callers see and
            // change the live edit state.
            return _data;
        }

        /// <summary>
        /// ConfigUI を初期化します。
        /// </summary>
        public ConfigUI()
        {
            // Must run first, because `CreateValveCombo` and the two assignments below use fields
            // that `InitializeComponent` creates.
            InitializeComponent();

            CreateValveCombo();

            // Gives the base class the same data object that the designer bindings use, so both
            // sides share one state.
            this.BindingSource = _data;

            // Replaces the `ConfigUIData` type set as `DataSource` in `InitializeComponent` with
            // this instance, so the declared bindings start reading and writing `_data`.
            _bindingSource.DataSource = _data;
        }

        /// <summary>
        /// バルブコンボボックスの作成
        /// </summary>
        private void CreateValveCombo()
        {
            // Clearing first keeps the list to these two entries, each pairing an
            // `EnumOvenValvesType` value with its display text.
            _ultraComboValve.Items.Clear();
            _ultraComboValve.Items.Add(BindingCommonData.EnumOvenValvesType.None, Resources.NamedValues.Valve_Type_None);
            _ultraComboValve.Items.Add(BindingCommonData.EnumOvenValvesType.position_6, Resources.NamedValues.Valve_Type_SixPositionValve);
        }

        /// <summary>
        /// カラム使用チェックボックスの CheckedChanged イベントハンドラです。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void _ultraCheckUseColumnSetting_CheckedChanged(object sender, EventArgs e)
        {
            // The button's `Enabled` is also bound to `ValvesUseColumnSettings`, so it follows the
            // check box both through this handler and through the binding.
            this._ultraButtonSetting.Enabled = this._ultraCheckUseColumnSetting.Checked;
        }

        /// <summary>
        /// 設定ボタンの Click イベントハンドラです。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void _ultraButtonSetting_Click(object sender, EventArgs e)
        {
            // The six nicknames go in as an array in column order, together with the valve type
            // cast to `ConfigData.EnumOvenValvePositionType` and the read-only flag.
            ColumnSettingsUI settingForm = new ColumnSettingsUI();
            string[] nickname = new string[] 
            { 
                _data.Column1_Nickname,
                _data.Column2_Nickname,
                _data.Column3_Nickname,
                _data.Column4_Nickname,
                _data.Column5_Nickname,
                _data.Column6_Nickname
            };
            settingForm.SetData(nickname, (ConfigData.EnumOvenValvePositionType)_data.ValvesType, _data.IsReadOnly);
            // Any result other than OK leaves `_data` untouched. On OK, each nickname is read back
            // by its POSITION constant, and a setter raises change notification only when its
            // value differs.
            if (settingForm.ShowDialog() == DialogResult.OK)
            {
                settingForm.GetData(out nickname);
                _data.Column1_Nickname = nickname[ColumnSettingsUI.POSITION_1];
                _data.Column2_Nickname = nickname[ColumnSettingsUI.POSITION_2];
                _data.Column3_Nickname = nickname[ColumnSettingsUI.POSITION_3];
                _data.Column4_Nickname = nickname[ColumnSettingsUI.POSITION_4];
                _data.Column5_Nickname = nickname[ColumnSettingsUI.POSITION_5];
                _data.Column6_Nickname = nickname[ColumnSettingsUI.POSITION_6];
            }
        }

        /// <summary>
        /// システムチェック設定選択ダイアログに渡すシステムチェック設定パラメータを取得します
        /// </summary>
        /// <returns>システムチェック設定パラメータ</returns>
        protected override ConfigUISystemCheckData GetSystemCheckSettingsParameter()
        {
            // Copies the current read-only flag onto the shared object just before the dialog gets
            // it, because the flag stored by `SetSystemCheckData` is only the one in force when
            // settings were loaded.
            _data.ConfigUISystemCheckData.IsReadOnly = _data.IsReadOnly;

            return _data.ConfigUISystemCheckData;
        }

        /// <summary>
        /// システムチェック設定選択ダイアログから受け取ったシステムチェック設定パラメータを更新します
        /// </summary>
        /// <param name="updateData">更新されたシステムチェック設定パラメータ</param>
        protected override void UpdateSystemCheckSettingsParameter(List<IConfigUISystemCheckParameter> updateData)
        {
            // A null or empty list leaves `RotaryValveRotations` unchanged.
            if (updateData == null)
            {
                return;
            }
            if (updateData.Count == 0)
            {
                return;
            }

            // カラムバルブ回転回数
            SystemCheckParameterInt updateValveRotations = updateData[0] as SystemCheckParameterInt;
            // Only index 0 is read; `SetSystemCheckData` builds the list with the rotation-count
            // parameter as its single entry.
            _data.RotaryValveRotations = updateValveRotations.Parameter;
        }

        /// <summary>
        /// ConfigUI の設定を処理します。
        /// </summary>
        /// <param name="xmlConfigSettings">XML 形式の構成です。</param>
        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            ((IBindingUIData)_bindingData).Set(xmlConfigSettings);
            // Runs after the XML is loaded, because loading can change `HasDeviceconfig`, which
            // `UpdateReadonly` reads, and the model that `UpdateLayout` tests comes from the
            // parsed data.
            UpdateReadonly();
            UpdateLayout();
        }

        /// <summary>
        /// GUI のレイアウトを更新します。
        /// </summary>
        private void UpdateLayout()
        {
            // For MT models, the group box is hidden together with the combo box and label inside
            // it, and only the check box and button are moved onto this control at fixed points.
            // Other models keep the designer layout.
            if (LCDriver.CommonData.DeviceType.IsMTModel(_data.GetModel()))
            {
                // グループ枠から両コントロールを外し、上位コントロールにコントロールを配置しなおす。（CheckBoxで使用の有無を切り替える）
                this._ultraGroupBox.Controls.Remove(this._ultraCheckUseColumnSetting);
                this._ultraGroupBox.Controls.Remove(this._ultraButtonSetting);
                this._ultraGroupBox.Visible = false;
                this.Controls.Add(this._ultraCheckUseColumnSetting);
                this.Controls.Add(this._ultraButtonSetting);

                // 再配置
                this._ultraCheckUseColumnSetting.Location = new System.Drawing.Point(11, 4);
                this._ultraButtonSetting.Location = new System.Drawing.Point(167, 4);
            }
        }

        /// <summary>
        /// 表示モードを設定します。
        /// </summary>
        /// <param name="readOnly">表示モードの有無　true のときは「表示モード」</param>
        protected override void OnSetReadOnlyMode(bool readOnly)
        {
            // The base mode is applied first, then the field-level enabled and read-only states
            // are recomputed from `_data`.
            base.OnSetReadOnlyMode(readOnly);

            UpdateReadonly();
        }

        /// <summary>
        /// フィールド更新
        /// </summary>
        private void UpdateReadonly()
        {
            // FVのみ固定
            _ultraComboValve.ReadOnly = _data.ReadOnly || _data.HasDeviceconfig;
            // The combo box is locked while the page is read-only or device config exists. The
            // check box is usable only when the page is editable and a valve type other than None
            // has set `ColumnEnabled`.
            _ultraCheckUseColumnSetting.Enabled = !_data.ReadOnly && _data.ColumnEnabled; // ReadOnlyパターンのみ操作できない
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        public bool ValidateCheck()
        {
            // Delegates to `ConfigUIData.Validate`, which reports the errors recorded for bound
            // properties such as the serial number.
            return _data.Validate();
        }

        /// <summary>
        /// チェック状態が変更されたことを確認した後、チェック状態の変更をキャンセルが可能です。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベント データを格納している ValidateCheckStateEventArgs。</param>
        private void _ultraCheckUseColumnSetting_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // ReadOnlyの場合は更新しない
            Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditor = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            // In read-only mode, setting the new state to the current state cancels the toggle.
            // The null test skips senders that are not check editors.
            if ((checkEditor != null) && (_data.IsReadOnly == true))
            {
                e.NewCheckState = checkEditor.CheckState;
            }
        }

        /// <summary>
        /// 変更イベントを発火します
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">EventArgs</param>
        private void _bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Hooked to the binding source's `CurrentItemChanged` event in `InitializeComponent`,
            // so changes to the bound item mark the configuration dirty.
            FireDirtyEvent();
        }

        /// <summary>
        /// GUI で使用されるリソースに、後処理を実行します。
        /// </summary>
        /// <param name="disposing">
        /// true の場合、マネージ リソースを破棄します。それ以外の場合は false。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // `components` owns the binding source and error provider created with
            // `this.components`, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelType;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraComboValve = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraCheckUseColumnSetting = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraButtonSetting = new Infragistics.Win.Misc.UltraButton();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            _ultraLabelType = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseColumnSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraButtonSystemCheck
            // 
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            // 
            // _ultraLabelType
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelType.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelType, "_ultraLabelType");
            _ultraLabelType.Name = "_ultraLabelType";
            // 
            // _ultraComboValve
            // 
            this._ultraComboValve.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "ValvesType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboValve.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceconfig", true));
            this._ultraComboValve.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValve, "_ultraComboValve");
            this._ultraComboValve.Name = "_ultraComboValve";
            this._ultraComboValve.ReadOnly = true;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Oven.ConfigUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentChanged);
            // 
            // _ultraCheckUseColumnSetting
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraCheckUseColumnSetting.Appearance = appearance2;
            this._ultraCheckUseColumnSetting.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "ValvesUseColumnSettings", true));
            this._ultraCheckUseColumnSetting.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "ColumnEnabled", true));
            resources.ApplyResources(this._ultraCheckUseColumnSetting, "_ultraCheckUseColumnSetting");
            this._ultraCheckUseColumnSetting.Name = "_ultraCheckUseColumnSetting";
            this._ultraCheckUseColumnSetting.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseColumnSetting_ValidateCheckState);
            this._ultraCheckUseColumnSetting.CheckedChanged += new System.EventHandler(this._ultraCheckUseColumnSetting_CheckedChanged);
            // 
            // _ultraButtonSetting
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraButtonSetting.Appearance = appearance3;
            this._ultraButtonSetting.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "ValvesUseColumnSettings", true));
            resources.ApplyResources(this._ultraButtonSetting, "_ultraButtonSetting");
            this._ultraButtonSetting.Name = "_ultraButtonSetting";
            this._ultraButtonSetting.Click += new System.EventHandler(this._ultraButtonSetting_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _ultraGroupBox
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBox.Appearance = appearance4;
            this._ultraGroupBox.Controls.Add(this._ultraComboValve);
            this._ultraGroupBox.Controls.Add(_ultraLabelType);
            this._ultraGroupBox.Controls.Add(this._ultraCheckUseColumnSetting);
            this._ultraGroupBox.Controls.Add(this._ultraButtonSetting);
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraGroupBox);
            this.Name = "ConfigUI";
            this.Controls.SetChildIndex(this._ultraGroupBox, 0);
            this.Controls.SetChildIndex(this._ultraButtonSystemCheck, 0);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseColumnSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            this._ultraGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Valves 用
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValve;
        
        /// <summary>
        /// Use Column Settings
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseColumnSetting;
        
        /// <summary>
        /// 設定ボタン
        /// </summary>
        private Infragistics.Win.Misc.UltraButton _ultraButtonSetting;
        
        /// <summary>
        /// 必須項目が未入力の場合にエラーアイコンが表示されるエラーコントロール
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        
        /// <summary>
        /// 入力コントロール取得用
        /// </summary>
        private System.Windows.Forms.BindingSource _bindingSource;
        
        /// <summary>
        /// カラムバルブ設定のグループボックス
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBox;
    }
}
