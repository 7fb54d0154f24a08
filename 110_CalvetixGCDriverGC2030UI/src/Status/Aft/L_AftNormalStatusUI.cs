/*
 * Builds the large normal-status panel for one AFT unit, with two top-docked rows: a
 * differential-pressure row with an on/off button and a back-flush row. The constructor first runs
 * the designer setup. It then binds the pressure row's monitor, setting and ready IDs from
 * AFTStatus and builds its set and on/off command IDs from the AFT number in the module config.
 * The back-flush row gets only a monitor ID from BackFlushTime, and both rows go through
 * SetupParamUI.
 */
namespace Calvetix.GCDriver.GC2030UI.Status.Aft {
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Status;
    using Calvetix.GCDriver.GC2030DirectControl;
    using Calvetix.GCDriver.GC2030UI.Status.UIControl;
    using Calvetix.GCGenericData;
    using Calvetix.GCDriver.GCUIControl;
    using System.ComponentModel;

    /// <summary>
    /// L_AftNormalStatusUI
    /// </summary>
    public class L_AftNormalStatusUI : AftStatusUIBase {
        private IContainer components;
        private IndicateControlParameterUI _indicateBackFlashStartParamUI;
        private IndicateControlParameterWithBtn _indicateDivPressParamUI;

        /// <summary> Constructor. </summary>
        public L_AftNormalStatusUI(
            GCZStatusData refStatusData,
            AFTStatus aftRefData,
            AFTModuleConfig aftConfigModule,
            string deviceName)
            : base(refStatusData, deviceName) 
        {
            // Both row controls are created inside InitializeComponent, so it must run before any
            // ID is assigned to them.
            InitializeComponent();

            // ===============================
            // 〔差動圧 設定〕
            // ===============================
            _indicateDivPressParamUI.ID_Monitor   = ((DoubleData)aftRefData.Pressure).GetID();
            // Like the monitor value, the setpoint is cast to DoubleData for its ID, and the cast
            // throws if it holds another type.
            _indicateDivPressParamUI.ID_Settings  = ((DoubleData)aftRefData.PressureSet).GetID();
            _indicateDivPressParamUI.ID_Ready = aftRefData.PressureReady.GetID();
            // The AFT number is written as a plain decimal integer into the command template, so
            // an enum value of 2 fills the placeholder with "2".
            _indicateDivPressParamUI.ID_CMD_Set   = string.Format(
                GCZCommandProvider.ID_PRESS_SET_AFT,
                ((int)aftConfigModule.AFTNo.GetEnumValue()).ToString("D"));

            // The button tracks IsAPCOn, and its command uses the same AFT number as the set
            // command.
            _indicateDivPressParamUI.Btn_ID_Monitor = aftRefData.IsAPCOn.GetID();
            _indicateDivPressParamUI.Btn_ID_CMD_Set = string.Format(
                GCZCommandProvider.ID_PRESS_ONOFF_AFT,
                ((int)aftConfigModule.AFTNo.GetEnumValue()).ToString("D"));

            SetupParamUI(refStatusData, _indicateDivPressParamUI);

            // ===============================
            // 〔BacklushStart Signal〕
            // ===============================
            _indicateBackFlashStartParamUI.ID_Monitor = aftRefData.BackFlushTime.GetID();
            // Only the monitor ID is bound here; the settings and command IDs keep the null the
            // designer gave them, and the designer also leaves this row disabled.
            SetupParamUI(refStatusData, _indicateBackFlashStartParamUI);
        }

        #region オートジェネレートコード
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // components is released only on an explicit dispose and only if it exists, and
            // base.Dispose always runs afterwards.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer支援のためのメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this._indicateBackFlashStartParamUI = new IndicateControlParameterUI();
            this._indicateDivPressParamUI = new IndicateControlParameterWithBtn();

            // Suspend
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.ClientArea.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            this._devicePanel.Size = new System.Drawing.Size(283, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Calvetix.GCDriver.GC2030UI.Properties.Resources.AftIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = GCUCDriverUI.EUISizeMode.Large;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(283, 205);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(_indicateBackFlashStartParamUI);
            this._statusPanel.ClientArea.Controls.Add(_indicateDivPressParamUI);
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(283, 160);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(234, 1);
            // 
            // _indicateBackFlashStartParamUI
            // 
            this._indicateBackFlashStartParamUI.CustomButtonCaption = null;
            this._indicateBackFlashStartParamUI.DisconnectStatusSumamry = null;
            this._indicateBackFlashStartParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateBackFlashStartParamUI.EnableMonitorValue = true;
            this._indicateBackFlashStartParamUI.EnableSettingsValue = true;
            this._indicateBackFlashStartParamUI.Font = new System.Drawing.Font("Segoe UI", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateBackFlashStartParamUI.ID_CMD_Set = null;
            this._indicateBackFlashStartParamUI.ID_Monitor = null;
            this._indicateBackFlashStartParamUI.ID_Ready = null;
            this._indicateBackFlashStartParamUI.ID_Settings = null;
            this._indicateBackFlashStartParamUI.ID_StatusSummary = null;
            this._indicateBackFlashStartParamUI.IsEnabled = false;
            this._indicateBackFlashStartParamUI.IsReady = true;
            this._indicateBackFlashStartParamUI.Location = new System.Drawing.Point(0, 45);
            this._indicateBackFlashStartParamUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateBackFlashStartParamUI.MonitorValue = "";
            this._indicateBackFlashStartParamUI.Name = "_indicateBackFlashStartParamUI";
            this._indicateBackFlashStartParamUI.SettingDialogCaption = "";
            this._indicateBackFlashStartParamUI.SettingsValue = "";
            this._indicateBackFlashStartParamUI.Size = new System.Drawing.Size(283, 45);
            this._indicateBackFlashStartParamUI.StatusSummary = null;
            this._indicateBackFlashStartParamUI.TabIndex = 3;
            // 
            // _indicateDivPressParamUI
            // 
            this._indicateDivPressParamUI.Btn_ID_CMD_Set = null;
            this._indicateDivPressParamUI.Btn_ID_Monitor = null;
            this._indicateDivPressParamUI.CustomButtonCaption = null;
            this._indicateDivPressParamUI.DisconnectStatusSumamry = null;
            this._indicateDivPressParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateDivPressParamUI.ID_CMD_Set = null;
            this._indicateDivPressParamUI.ID_Monitor = null;
            this._indicateDivPressParamUI.ID_Ready = null;
            this._indicateDivPressParamUI.ID_Settings = null;
            this._indicateDivPressParamUI.ID_StatusSummary = null;
            this._indicateDivPressParamUI.IsEnabled = true;
            this._indicateDivPressParamUI.IsReady = true;
            this._indicateDivPressParamUI.Location = new System.Drawing.Point(0, 0);
            this._indicateDivPressParamUI.MonitorValue = "";
            this._indicateDivPressParamUI.Name = "_indicateDivPressParamUI";
            this._indicateDivPressParamUI.SettingDialogCaption = "";
            this._indicateDivPressParamUI.SettingsValue = "";
            this._indicateDivPressParamUI.Size = new System.Drawing.Size(283, 45);
            this._indicateDivPressParamUI.StatusSummary = null;
            this._indicateDivPressParamUI.TabIndex = 2;
            // 
            // L_AftNormalStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_AftNormalStatusUI";
            this.Size = new System.Drawing.Size(283, 205);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
