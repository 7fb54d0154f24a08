namespace Calvetix.GCDriver.GC2030UI.Status.Aft
{
    using Calvetix.GCDriver.GC2030DirectControl;
    using Calvetix.GCDriver.GC2030Status;
    using Calvetix.GCDriver.GC2030UI.Properties;
    using Calvetix.GCDriver.GC2030UI.Status.UIControl;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCGenericData;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class S_AftAdvanceStatusUI : AftStatusUIBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private IndicateControlParameterUI _indicateBackFlashStartParamUI;
        private IndicateControlParameterWithBtn _indicateDivPressParamUI;

        /// <summary>
        /// Constructor
        /// </summary>
        public S_AftAdvanceStatusUI(
            GCZStatusData refStatusData, AFTStatus aftRefData, Calvetix.GCDriver.GC2030Config.AFTModuleConfig aftConfigModule, string deviceName)
            : base(refStatusData, deviceName)
        {
            // コンポーネントの初期化
            this.InitializeComponent();


            // 分岐圧力用入力UI初期化
            this._indicateDivPressParamUI.ID_Monitor = aftRefData.Pressure.GetID();
            this._indicateDivPressParamUI.ID_Settings = aftRefData.PressureSet.GetID();
            this._indicateDivPressParamUI.ID_Ready = aftRefData.PressureReady.GetID();
            this._indicateDivPressParamUI.ID_CMD_Set = string.Format(GCZCommandProvider.ID_PRESS_SET_AFT, aftConfigModule.AFTNo.GetEnumValue().ToString("D"));
            this._indicateDivPressParamUI.Btn_ID_Monitor = aftRefData.IsAPCOn.GetID();
            this._indicateDivPressParamUI.Btn_ID_CMD_Set = string.Format(GCZCommandProvider.ID_PRESS_ONOFF_AFT, aftConfigModule.AFTNo.GetEnumValue().ToString("D"));
            
            this.SetupParamUI(refStatusData, this._indicateDivPressParamUI);

            // バックフラッシュ開始時間入力UI初期化
            this._indicateBackFlashStartParamUI.ID_Monitor = aftRefData.BackFlushTime.GetID();
            this.SetupParamUI(refStatusData, this._indicateBackFlashStartParamUI);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポ−ネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._indicateBackFlashStartParamUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicateDivPressParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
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
            this._devicePanel.Size = new System.Drawing.Size(445, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Calvetix.GCDriver.GC2030UI.Properties.Resources.AftIcon;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(445, 151);
            // 
            // _statusPanel.ClientArea
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateBackFlashStartParamUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateDivPressParamUI);
            this._statusPanel.Size = new System.Drawing.Size(445, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(396, 1);
            // 
            // _indicateBackFlashStartParamUI
            // 
            this._indicateBackFlashStartParamUI.CustomButtonCaption = null;
            this._indicateBackFlashStartParamUI.DisconnectStatusSumamry = null;
            this._indicateBackFlashStartParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateBackFlashStartParamUI.EnableMonitorValue = true;
            this._indicateBackFlashStartParamUI.EnableSettingsValue = true;
            this._indicateBackFlashStartParamUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateBackFlashStartParamUI.ID_CMD_Set = null;
            this._indicateBackFlashStartParamUI.ID_Monitor = null;
            this._indicateBackFlashStartParamUI.ID_Ready = null;
            this._indicateBackFlashStartParamUI.ID_Settings = null;
            this._indicateBackFlashStartParamUI.ID_StatusSummary = null;
            this._indicateBackFlashStartParamUI.IsEnabled = false;
            this._indicateBackFlashStartParamUI.IsReady = true;
            this._indicateBackFlashStartParamUI.Location = new System.Drawing.Point(0, 35);
            this._indicateBackFlashStartParamUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateBackFlashStartParamUI.MonitorValue = "";
            this._indicateBackFlashStartParamUI.Name = "_indicateBackFlashStartParamUI";
            this._indicateBackFlashStartParamUI.SettingDialogCaption = "";
            this._indicateBackFlashStartParamUI.SettingsValue = "";
            this._indicateBackFlashStartParamUI.Size = new System.Drawing.Size(445, 35);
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
            this._indicateDivPressParamUI.Size = new System.Drawing.Size(445, 35);
            this._indicateDivPressParamUI.StatusSummary = null;
            this._indicateDivPressParamUI.TabIndex = 2;
            // 
            // S_AftAdvanceStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_AftAdvanceStatusUI";
            this.Size = new System.Drawing.Size(445, 151);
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
