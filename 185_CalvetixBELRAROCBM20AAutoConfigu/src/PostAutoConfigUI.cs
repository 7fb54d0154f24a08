/*
 * A WinForms user control for reviewing the pump mode, pressure unit and FastLC flag once auto
 * configuration has run. SetDeviceInformation passes the device ID and settings strings to _data,
 * which returns the pump modes that can be fitted and the starting values. The control fills its
 * combos from these, lists only the pressure units the instrument supports, and resets the dirty
 * flag. GetDeviceInformation reads the current choices and has _data turn them back into ID and
 * settings arrays. Its fallbacks use the starting values, which only SetDeviceInformation fills.
 * Change handlers mark the control dirty, and read-only mode locks the editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.UniversalControl.Types;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.CBM20A.AutoConfiguration.Properties;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    public class PostAutoConfigUI : UserControl, IUCUIPostAutoConfig
    {
        #region fields

        /// <summary>
        /// 装着可能なポンプのタイプ一覧です。
        /// </summary>
        private PumpMode[] _pumpModes;

        /// <summary>
        /// オートコンフィグレーション開始時に設定されているポンプモードです。
        /// </summary>
        private PumpMode _initialPumpMode;

        /// <summary>
        /// オートコンフィグレーション開始時に設定されている単位です。
        /// </summary>
        private EnumPressureUnitType _initialUnit;

        /// <summary>
        /// オートコンフィグレーション開始時に設定されているFastLCです。
        /// </summary>
        private bool _initialFastLC;

        /// <summary>
        /// コントロールが変更された場合はTrueとする変数です。
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// ReadOnlyモードかどうかを示す変数です。
        /// </summary>
        private bool _isReadOnly;

        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPumpMode;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPressureUnit;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckFastLC;

        /// <summary>
        /// Converts between the string arrays exchanged with the host and the typed pump mode, unit
        /// and FastLC values shown here; both public data methods go through it.
        /// </summary>
        private IPostAutoConfig _data = new PostAutoConfigData();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public PostAutoConfigUI()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Gets the list of all the IPostAutoConfig devices.
        /// </summary>
        /// <param name="deviceID">device ID of IPostAutoConfig devices.</param>
        /// <param name="autoConfigSettings">List of auto config settings.</param>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            // An empty combo falls back to the value loaded by SetDeviceInformation, so a mode and
            // a unit are always passed on.
            PumpMode selectedPump = this._initialPumpMode;

            if (this._ultraComboPumpMode.Value != null)
            {
                selectedPump = (PumpMode)this._ultraComboPumpMode.Value;
            }

            EnumPressureUnitType selectedPressureUnit = this._initialUnit;

            if (this._ultraComboPressureUnit.Value != null)
            {
                selectedPressureUnit = (EnumPressureUnitType)this._ultraComboPressureUnit.Value;
            }

            // The checkbox always has a state, so no fallback is needed. The pump-mode handler
            // clears it for modes other than BGE and BGEx2.
            var fastLC =this._ultraCheckFastLC.Checked;

            _data.GetDeviceInformation(selectedPump, selectedPressureUnit, fastLC, out deviceID, out autoConfigSettings);
        }

        /// <summary>
        /// SetDeviceInformation.
        /// </summary>
        /// <param name="deviceID">deviceID.</param>
        /// <param name="autoConfigSettings">autoConfigSettings.</param>
        public void SetDeviceInformation(string[] deviceID, string[] autoConfigSettings)
        {
            // Overwrites every starting value and the mode list, so the combos below must be
            // filled only after this call.
            this._data.SetDeviceInformation(deviceID, autoConfigSettings, out this._pumpModes, out this._initialPumpMode, out this._initialUnit, out this._initialFastLC);

            // Set the comboboxes
            this._ultraComboPumpMode.Items.Clear();
            // Each item's data value is the enum itself, which lets the handlers and
            // GetDeviceInformation cast Value straight back to PumpMode.
            foreach (PumpMode mode in this._pumpModes)
            {
                this._ultraComboPumpMode.Items.Add(mode, GetPumpModeText(mode));
            }

            // If assigning the starting mode throws NullReferenceException, the error is logged
            // and the first listed mode is shown instead.
            try
            {
                this._ultraComboPumpMode.Value = this._initialPumpMode;
            }
            catch (NullReferenceException ex)
            {
                NotifyLogEntry(ex.Message, ex.Message);
                this._ultraComboPumpMode.SelectedIndex = 0;
            }

            // Applied after the pump mode so that its value is the loaded flag. This also holds
            // when the mode handler has just cleared the box.
            this._ultraCheckFastLC.Checked = this._initialFastLC;

            // Must run before the unit is assigned below, because it may replace _initialUnit with
            // a supported unit when the loaded one is not supported.
            SetComboPressureUnit();

            var needRaiseDirtyEvent = false;

            try
            {
                this._ultraComboPressureUnit.Value = this._initialUnit;
            }
            catch (NullReferenceException ex)
            {
                NotifyLogEntry(ex.Message, ex.Message);
                this._ultraComboPressureUnit.SelectedIndex = 0;
                // Showing the first unit instead of the loaded one is a real change, so the
                // control is left dirty and IsDirty reports it.
                needRaiseDirtyEvent = true;
            }

            // In read-only mode the pump combo stays locked. Otherwise it is locked only when
            // exactly one mode can be chosen: with one item there is nothing to pick.
            if (this._isReadOnly == true)
            {
                this._ultraComboPumpMode.ReadOnly = true;
            }
            else
            {
                if (this._ultraComboPumpMode.Items.Count == 1)
                {
                    this._ultraComboPumpMode.ReadOnly = true;
                }
                else
                {
                    this._ultraComboPumpMode.ReadOnly = false;
                }
            }

            // Assigning Value and Checked above can run the change handlers, which set _isDirty.
            // This resets the flag so that loading alone does not count as an edit, except after
            // the unit fallback.
            this._isDirty = needRaiseDirtyEvent;
        }

        /// <summary>
        /// ShowHelp.
        /// </summary>
        public void ShowHelp()
        {
            // Opens the system-setting help topic with this control as the parent.
            this.ShowHelp(this);
        }

        /// <summary>
        /// IsDirty.
        /// </summary>
        /// <returns>A boolean that indicates if the state is dirty.</returns>
        public bool IsDirty()
        {
            return this._isDirty;
        }

        /// <summary>
        /// Set this user control to ReadOnly mode.
        /// </summary>
        /// <param name="readOnly">True if we want to set the control to ReadOnly mode.</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Remembered so that SetDeviceInformation and the checkbox validation follow the mode
            // later. A later SetDeviceInformation call may unlock the pump combo again when the
            // control is not read-only and several modes exist.
            this._isReadOnly = readOnly;

            // Only the two combos get ReadOnly. The FastLC checkbox is held instead through
            // _ultraCheck_ValidateCheckState.
            this._ultraComboPumpMode.ReadOnly = readOnly;
            this._ultraComboPressureUnit.ReadOnly = readOnly;
        }

        #region サポート対象外メソッド

        /// <summary>
        /// サポート対象外メソッドです。
        /// </summary>
        /// <param name="xmlConfigSettings">dummy.</param>
        [Obsolete("This method don't support")]
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // All of these unsupported interface members throw the exception built by
            // ExceptionHelper and do nothing else.
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// サポート対象外メソッドです。
        /// </summary>
        /// <param name="connectionInfo">dummy.</param>
        [Obsolete("This method don't support")]
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// サポート対象外メソッドです。
        /// </summary>
        /// <param name="xmlConfigSettings">dummy.</param>
        [Obsolete("This method don't support")]
        public void SetConfigSettings(string xmlConfigSettings)
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// サポート対象外メソッドです。
        /// </summary>
        /// <param name="connectionInfo">dummy.</param>
        [Obsolete("This method don't support")]
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// サポート対象外メソッドです。
        /// </summary>
        /// <returns>dummy.</returns>
        [Obsolete("This method don't support")]
        public bool ValidateConfigSettings()
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        #endregion

        #endregion

        #region event

        #region サポート対象外イベント
        /// <summary>
        /// ドライバー要求のイベントです。
        /// </summary>
        [Obsolete("This event don't support")]
        public event DriverRequestEventHandler DriverRequest;


        #endregion
        /// <summary>
        /// ログ記録のイベントです。
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// ドライバー要求をディスパッチします。
        /// </summary>
        /// <param name="identifiers">デバイスIDのコレクション</param>
        /// <param name="driverRequestList">ドライバー要求</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Raised only when a handler is attached. The list is passed by ref, so a handler may
            // replace the array the caller sees.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// コントロールが変更されるとき、発火するイベントです。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// UserControlが変更されると発火するイベントを実装します。
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // The flag is set before subscribers run, so a handler that calls IsDirty already sees
            // true.
            this._isDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// ReadOnlyモードでのCheckedChangedでチェックなしに変更できないように制御します。
        /// </summary>
        private void _ultraCheck_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // In read-only mode the new state is replaced by the current one, so a click leaves
            // the box as it was.
            if (_isReadOnly == true)
            {
                UltraCheckEditor check = sender as UltraCheckEditor;

                if (check != null)
                {
                    e.NewCheckState = check.CheckState;
                }
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// UltraComboの表示文字列を返します。
        /// </summary>
        /// <param name="pumpMode">pumpMode.</param>
        /// <returns>表示文字列です。</returns>
        private string GetPumpModeText(PumpMode pumpMode)
        {
            // Each mode maps to a localized resource string. A mode without a case gets an empty
            // label in the combo.
            string text = string.Empty;
            switch (pumpMode)
            {
                case PumpMode.ISO:
                    text = Properties.Resources.PumpMode_Isocratic;
                    break;

                case PumpMode.BGE:
                    text = Properties.Resources.PumpMode_BinaryGradient;
                    break;

                case PumpMode.TGE:
                    text = Properties.Resources.PumpMode_TernaryGradient;
                    break;

                case PumpMode.LPGE:
                    text = Properties.Resources.PumpMode_LowPressureGradient;
                    break;

                case PumpMode.BGEx2:
                    text = Properties.Resources.PumpMode_BinaryGradientx2;
                    break;

                default:
                    text = string.Empty;
                    break;
            }

            return text;
        }

        /// <summary>
        /// コントロールでヘルプ要求があった場合に、ヘルプ処理の呼出を行います。
        /// </summary>
        /// <param name="parent">ヘルプ要求Controlです。</param>
        private bool ShowHelp(Control parent)
        {
            // Returns whatever the shared help procedure returns. Both the public ShowHelp and the
            // HelpRequested handler go through here.
            return UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.RC_Config_Modules_SystemSetting);
        }

        /// <summary>
        /// ログ表示用のイベントを発生します。
        /// </summary>
        /// <param name="localizedMessage">プレーンテキスト形式のメッセージです。</param>
        /// <param name="enMessage">英語のメッセージです。</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // Always written to the driver log at error level with the English text, even when
            // nobody listens to LogEntry. In this control both texts are the same exception
            // message.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            
            // With no subscriber, only the driver log entry is made.
            if (LogEntry == null)
            {
                return;
            }

            LogEntry(localizedMessage, enMessage);
        }

        /// <summary>
        /// _ultraComboPumpModeのValueChangedイベントです。
        /// </summary>
        private void _ultraComboPumpMode_ValueChanged(object sender, EventArgs e)
        {
            // Any change of selection marks the control dirty first, including ones made by
            // SetDeviceInformation.
            this.UserControlUI_DirtyEvent();

            // Value holds a PumpMode because the items are added with the enum as their data
            // value.
            var selected = (PumpMode)this._ultraComboPumpMode.Value;

            switch (selected)
            {
                // FastLC can be chosen only for BGE and BGEx2. Every other mode, including an
                // unknown one, disables the box and clears it. Clearing a checked box also raises
                // CheckedChanged, which marks the control dirty again.
                case PumpMode.ISO:
                    this._ultraCheckFastLC.Enabled = false;
                    this._ultraCheckFastLC.Checked = false;
                    break;

                // BGE and BGEx2 enable the box but keep its current state, so the user's earlier
                // choice survives.
                case PumpMode.BGE:
                    this._ultraCheckFastLC.Enabled = true;
                    break;

                case PumpMode.TGE:
                    this._ultraCheckFastLC.Enabled = false;
                    this._ultraCheckFastLC.Checked = false;
                    break;

                case PumpMode.LPGE:
                    this._ultraCheckFastLC.Enabled = false;
                    this._ultraCheckFastLC.Checked = false;
                    break;

                case PumpMode.BGEx2:
                    this._ultraCheckFastLC.Enabled = true;
                    break;

                default:
                    this._ultraCheckFastLC.Enabled = false;
                    this._ultraCheckFastLC.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// _ultraCheckFastLCのCheckedChangedイベントです。
        /// </summary>
        private void _ultraCheckFastLC_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or clearing FastLC, whether by the user or by the pump-mode handler, counts
            // as a change.
            this.UserControlUI_DirtyEvent();
        }

        private void PostAutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The sender is passed as the help parent, so help opens against the control that
            // asked for it.
            Control parent = sender as Control;
            this.ShowHelp(parent);
        }

        /// <summary>
        /// PressureUnitのチェックをし表示を行います
        /// チェックするのは以下の通りです
        /// 1.実装機種がサポートしているユニットだけを表示する
        /// 2.サポートしているユニットに初期値が存在しない場合は別の単位を表示する
        /// </summary>
        private void SetComboPressureUnit()
        {
            // Rebuilt from nothing on each call, so repeated SetDeviceInformation calls never
            // leave duplicate units.
            this._ultraComboPressureUnit.Items.Clear();

            // 実装機種がサポートしているユニットだけを表示する
            var comboItem = Calvetix.BELRARO.CBM20A.CommonData.OptionalSettings.Settings.SupportedPressureUnitTypes;

            // Only units in the supported set are listed, always in the order MPa, bar,
            // psi, kgf/cm2.
            if (comboItem.Contains(EnumPressureUnitType.Unit_MPa))
            {
                // Each item stores the enum as its value and the text from UnitConverter as its
                // label.
                this._ultraComboPressureUnit.Items.Add(
                EnumPressureUnitType.Unit_MPa,
                UnitConverter.GetPressureUnitType(EnumPressureUnitType.Unit_MPa));
            }

            if (comboItem.Contains(EnumPressureUnitType.Unit_bar))
            {
                this._ultraComboPressureUnit.Items.Add(
                    EnumPressureUnitType.Unit_bar,
                    UnitConverter.GetPressureUnitType(EnumPressureUnitType.Unit_bar));
            }

            if (comboItem.Contains(EnumPressureUnitType.Unit_psi))
            {
                this._ultraComboPressureUnit.Items.Add(
                    EnumPressureUnitType.Unit_psi,
                    UnitConverter.GetPressureUnitType(EnumPressureUnitType.Unit_psi));
            }

            if (comboItem.Contains(EnumPressureUnitType.Unit_kgf))
            {
                this._ultraComboPressureUnit.Items.Add(
                    EnumPressureUnitType.Unit_kgf,
                    UnitConverter.GetPressureUnitType(EnumPressureUnitType.Unit_kgf));
            }

            // サポートしているユニットに初期値が存在しない場合は別の単位を表示する
            if (comboItem.Contains(this._initialUnit) == false)
            {
                // The fallback order is MPa, psi, bar, kgf, which differs from the listing order.
                // For example, with bar and psi supported and MPa loaded, psi is chosen although
                // bar is listed first.
                if (comboItem.Contains(EnumPressureUnitType.Unit_MPa))
                {
                    // Updating _initialUnit as well lets the later assignment in
                    // SetDeviceInformation find a listed unit, and gives GetDeviceInformation its
                    // fallback.
                    this._ultraComboPressureUnit.Value = EnumPressureUnitType.Unit_MPa;
                    this._initialUnit = EnumPressureUnitType.Unit_MPa;
                }
                else if (comboItem.Contains(EnumPressureUnitType.Unit_psi))
                {
                    this._ultraComboPressureUnit.Value = EnumPressureUnitType.Unit_psi;
                    this._initialUnit = EnumPressureUnitType.Unit_psi;
                }
                else if (comboItem.Contains(EnumPressureUnitType.Unit_bar))
                {
                    this._ultraComboPressureUnit.Value = EnumPressureUnitType.Unit_bar;
                    this._initialUnit = EnumPressureUnitType.Unit_bar;
                }
                else if (comboItem.Contains(EnumPressureUnitType.Unit_kgf))
                {
                    this._ultraComboPressureUnit.Value = EnumPressureUnitType.Unit_kgf;
                    this._initialUnit = EnumPressureUnitType.Unit_kgf;
                }
            }
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from managed code and when it has been
            // assigned.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the label, combo and checkbox layout from the resources and attaches the change,
        /// validation and help handlers that the rest of the control relies on.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostAutoConfigUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboPumpMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboPressureUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraCheckFastLC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            _ultraLabelPressureUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPumpMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPressureUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckFastLC)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelPressureUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelPressureUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelPressureUnit, "_ultraLabelPressureUnit");
            _ultraLabelPressureUnit.Name = "_ultraLabelPressureUnit";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // _ultraComboPumpMode
            // 
            this._ultraComboPumpMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPumpMode, "_ultraComboPumpMode");
            this._ultraComboPumpMode.Name = "_ultraComboPumpMode";
            this._ultraComboPumpMode.ValueChanged += new System.EventHandler(this._ultraComboPumpMode_ValueChanged);
            // 
            // _ultraComboPressureUnit
            // 
            this._ultraComboPressureUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPressureUnit, "_ultraComboPressureUnit");
            this._ultraComboPressureUnit.Name = "_ultraComboPressureUnit";
            this._ultraComboPressureUnit.ValueChanged += new System.EventHandler(this._ultraComboPumpMode_ValueChanged);
            // 
            // _ultraCheckFastLC
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckFastLC.Appearance = appearance3;
            resources.ApplyResources(this._ultraCheckFastLC, "_ultraCheckFastLC");
            this._ultraCheckFastLC.Name = "_ultraCheckFastLC";
            this._ultraCheckFastLC.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            this._ultraCheckFastLC.CheckedChanged += new System.EventHandler(this._ultraCheckFastLC_CheckedChanged);
            // 
            // PostAutoConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraCheckFastLC);
            this.Controls.Add(this._ultraComboPressureUnit);
            this.Controls.Add(_ultraLabelPressureUnit);
            this.Controls.Add(this._ultraComboPumpMode);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "PostAutoConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PostAutoConfigUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPumpMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPressureUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckFastLC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
