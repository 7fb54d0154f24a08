namespace Calvetix.GCDriver.GC2030UI.Status.Det
{
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030DirectControl;
    using Calvetix.GCDriver.GC2030Method;
    using Calvetix.GCDriver.GC2030Status;
    using Calvetix.GCDriver.GCDriverExtension;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCGenericData;
    using Calvetix.GCGenericUI;
    public class L_DetSimpleStatusUI : DetStatusUIBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        IndicateControlParameterUI _indicatePreTempParamUI;
        IndicateControlParameterUI _indicateTempParameterUI;
        IndicateControlParameterUI _indicateStrengthParameterUI;
        public L_DetSimpleStatusUI(GCZStatusData refStatusData, DetStatus detStatusData, DetModuleConfig detConfigData, IViewModelStruct configViewModel, string deviceName)
            : base(refStatusData, detStatusData, detConfigData, deviceName)
        {
            this.InitializeComponent();
            this._indicateStrengthParameterUI.ID_Monitor = detStatusData.Intensity.GetID();
            this._indicateTempParameterUI.ID_Monitor = detStatusData.Temp.GetID();
            this._indicatePreTempParamUI.ID_Monitor = detStatusData.TempPre.GetID();
            SetupParamUI(refStatusData, this._indicateStrengthParameterUI);
            SetupParamUI(refStatusData, this._indicateTempParameterUI);
            SetupParamUI(refStatusData, this._indicatePreTempParamUI);
            foreach (System.Windows.Forms.Control contol in this._statusPanel.ClientArea.Controls)
            {
                this._displayControlList.Add(contol);
            }
            this.SetControlCommand();
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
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
        private void InitializeComponent()
        {
            this._indicateStrengthParameterUI = new IndicateControlParameterUI();
            this._indicatePreTempParamUI = new IndicateControlParameterUI();
            this._indicateTempParameterUI = new IndicateControlParameterUI();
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
            this._devicePanel.Size = new System.Drawing.Size(181, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Properties.Resources.DetIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(181, 205);
            // 
            // _statusPanel
            // 
            // 
            // _statusPanel.ClientArea
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicatePreTempParamUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateTempParameterUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateStrengthParameterUI);
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(181, 160);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(132, 1);
            // 
            // _indicateStrengthParameterUI
            // 
            this._indicateStrengthParameterUI.CustomButtonCaption = null;
            this._indicateStrengthParameterUI.DisconnectStatusSumamry = null;
            this._indicateStrengthParameterUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateStrengthParameterUI.EnableMonitorValue = true;
            this._indicateStrengthParameterUI.EnableSettingsValue = true;
            this._indicateStrengthParameterUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateStrengthParameterUI.ID_CMD_Set = null;
            this._indicateStrengthParameterUI.ID_Monitor = null;
            this._indicateStrengthParameterUI.ID_Ready = null;
            this._indicateStrengthParameterUI.ID_Settings = null;
            this._indicateStrengthParameterUI.ID_StatusSummary = null;
            this._indicateStrengthParameterUI.IsEnabled = false;
            this._indicateStrengthParameterUI.IsReady = true;
            this._indicateStrengthParameterUI.Location = new System.Drawing.Point(0, 0);
            this._indicateStrengthParameterUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateStrengthParameterUI.MonitorValue = "";
            this._indicateStrengthParameterUI.Name = "_indicateStrengthParameterUI";
            this._indicateStrengthParameterUI.SettingDialogCaption = "";
            this._indicateStrengthParameterUI.SettingsValue = "";
            this._indicateStrengthParameterUI.Size = new System.Drawing.Size(181, 35);
            this._indicateStrengthParameterUI.StatusSummary = null;
            this._indicateStrengthParameterUI.TabIndex = 15;
            // 
            // _indicatePreTempParamUI
            // 
            this._indicatePreTempParamUI.CustomButtonCaption = null;
            this._indicatePreTempParamUI.DisconnectStatusSumamry = null;
            this._indicatePreTempParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicatePreTempParamUI.EnableMonitorValue = true;
            this._indicatePreTempParamUI.EnableSettingsValue = true;
            this._indicatePreTempParamUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicatePreTempParamUI.ID_CMD_Set = null;
            this._indicatePreTempParamUI.ID_Monitor = null;
            this._indicatePreTempParamUI.ID_Ready = null;
            this._indicatePreTempParamUI.ID_Settings = null;
            this._indicatePreTempParamUI.ID_StatusSummary = null;
            this._indicatePreTempParamUI.IsEnabled = false;
            this._indicatePreTempParamUI.IsReady = true;
            this._indicatePreTempParamUI.Location = new System.Drawing.Point(0, 70);
            this._indicatePreTempParamUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicatePreTempParamUI.MonitorValue = "";
            this._indicatePreTempParamUI.Name = "_indicatePreTempParamUI";
            this._indicatePreTempParamUI.SettingDialogCaption = "";
            this._indicatePreTempParamUI.SettingsValue = "";
            this._indicatePreTempParamUI.Size = new System.Drawing.Size(181, 35);
            this._indicatePreTempParamUI.StatusSummary = null;
            this._indicatePreTempParamUI.TabIndex = 17;
            // 
            // _indicateTempParameterUI
            // 
            this._indicateTempParameterUI.CustomButtonCaption = null;
            this._indicateTempParameterUI.DisconnectStatusSumamry = null;
            this._indicateTempParameterUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateTempParameterUI.EnableMonitorValue = true;
            this._indicateTempParameterUI.EnableSettingsValue = true;
            this._indicateTempParameterUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateTempParameterUI.ID_CMD_Set = null;
            this._indicateTempParameterUI.ID_Monitor = null;
            this._indicateTempParameterUI.ID_Ready = null;
            this._indicateTempParameterUI.ID_Settings = null;
            this._indicateTempParameterUI.ID_StatusSummary = null;
            this._indicateTempParameterUI.IsEnabled = false;
            this._indicateTempParameterUI.IsReady = true;
            this._indicateTempParameterUI.Location = new System.Drawing.Point(0, 35);
            this._indicateTempParameterUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateTempParameterUI.MonitorValue = "";
            this._indicateTempParameterUI.Name = "_indicateTempParameterUI";
            this._indicateTempParameterUI.SettingDialogCaption = "";
            this._indicateTempParameterUI.SettingsValue = "";
            this._indicateTempParameterUI.Size = new System.Drawing.Size(181, 35);
            this._indicateTempParameterUI.StatusSummary = null;
            this._indicateTempParameterUI.TabIndex = 16;
            // 
            // L_DetSimpleStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_DetSimpleStatusUI";
            this.Size = new System.Drawing.Size(181, 205);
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
