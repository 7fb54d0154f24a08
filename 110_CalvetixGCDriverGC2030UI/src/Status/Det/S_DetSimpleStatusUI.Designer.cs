namespace Calvetix.GCDriver.GC2030UI.Status.Det
{
    partial class S_DetSimpleStatusUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region Component Designer generated code

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            _indicateStrengthParameterUI = new GCDriver.GCUIControl.IndicateControlParameterUI();
            _indicatePreTempParamUI = new GCDriver.GCUIControl.IndicateControlParameterUI();
            _indicateTempParameterUI = new GCDriver.GCUIControl.IndicateControlParameterUI();
            _devicePanel.ClientArea.SuspendLayout();
            _devicePanel.SuspendLayout();
            _contentsPanel.ClientArea.SuspendLayout();
            _contentsPanel.SuspendLayout();
            _statusPanel.ClientArea.SuspendLayout();
            _statusPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _devicePanel
            // 
            _devicePanel.Size = new System.Drawing.Size(145, 35);
            // 
            // _deviceInfoControl
            // 
            _deviceInfoControl.DeviceIcon = Properties.Resources.DetIcon;
            _deviceInfoControl.Size = new System.Drawing.Size(76, 35);
            // 
            // _contentsPanel
            // 
            _contentsPanel.Size = new System.Drawing.Size(145, 151);
            // 
            // _statusPanel.ClientArea
            // 
            _statusPanel.ClientArea.Controls.Add(_indicatePreTempParamUI);
            _statusPanel.ClientArea.Controls.Add(_indicateTempParameterUI);
            _statusPanel.ClientArea.Controls.Add(_indicateStrengthParameterUI);
            _statusPanel.Size = new System.Drawing.Size(145, 116);
            // 
            // _indicateLineNoUI
            // 
            _indicateLineNoUI.Location = new System.Drawing.Point(96, 1);
            // 
            // _indicateStrengthParameterUI
            // 
            _indicateStrengthParameterUI.CustomButtonCaption = null;
            _indicateStrengthParameterUI.DisconnectStatusSumamry = null;
            _indicateStrengthParameterUI.Dock = System.Windows.Forms.DockStyle.Top;
            _indicateStrengthParameterUI.EnableMonitorValue = true;
            _indicateStrengthParameterUI.EnableSettingsValue = true;
            _indicateStrengthParameterUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _indicateStrengthParameterUI.ID_CMD_Set = null;
            _indicateStrengthParameterUI.ID_Monitor = null;
            _indicateStrengthParameterUI.ID_Ready = null;
            _indicateStrengthParameterUI.ID_Settings = null;
            _indicateStrengthParameterUI.ID_StatusSummary = null;
            _indicateStrengthParameterUI.IsEnabled = false;
            _indicateStrengthParameterUI.IsReady = true;
            _indicateStrengthParameterUI.Location = new System.Drawing.Point(0, 0);
            _indicateStrengthParameterUI.Margin = new System.Windows.Forms.Padding(0);
            _indicateStrengthParameterUI.MonitorValue = "";
            _indicateStrengthParameterUI.Name = "_indicateStrengthParameterUI";
            _indicateStrengthParameterUI.SettingDialogCaption = "";
            _indicateStrengthParameterUI.SettingsValue = "";
            _indicateStrengthParameterUI.Size = new System.Drawing.Size(145, 35);
            _indicateStrengthParameterUI.StatusSummary = null;
            _indicateStrengthParameterUI.TabIndex = 11;
            // 
            // _indicatePreTempParamUI
            // 
            _indicatePreTempParamUI.CustomButtonCaption = null;
            _indicatePreTempParamUI.DisconnectStatusSumamry = null;
            _indicatePreTempParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            _indicatePreTempParamUI.EnableMonitorValue = true;
            _indicatePreTempParamUI.EnableSettingsValue = true;
            _indicatePreTempParamUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _indicatePreTempParamUI.ID_CMD_Set = null;
            _indicatePreTempParamUI.ID_Monitor = null;
            _indicatePreTempParamUI.ID_Ready = null;
            _indicatePreTempParamUI.ID_Settings = null;
            _indicatePreTempParamUI.ID_StatusSummary = null;
            _indicatePreTempParamUI.IsEnabled = false;
            _indicatePreTempParamUI.IsReady = true;
            _indicatePreTempParamUI.Location = new System.Drawing.Point(0, 70);
            _indicatePreTempParamUI.Margin = new System.Windows.Forms.Padding(0);
            _indicatePreTempParamUI.MonitorValue = "";
            _indicatePreTempParamUI.Name = "_indicatePreTempParamUI";
            _indicatePreTempParamUI.SettingDialogCaption = "";
            _indicatePreTempParamUI.SettingsValue = "";
            _indicatePreTempParamUI.Size = new System.Drawing.Size(145, 35);
            _indicatePreTempParamUI.StatusSummary = null;
            _indicatePreTempParamUI.TabIndex = 13;
            // 
            // _indicateTempParameterUI
            // 
            _indicateTempParameterUI.CustomButtonCaption = null;
            _indicateTempParameterUI.DisconnectStatusSumamry = null;
            _indicateTempParameterUI.Dock = System.Windows.Forms.DockStyle.Top;
            _indicateTempParameterUI.EnableMonitorValue = true;
            _indicateTempParameterUI.EnableSettingsValue = true;
            _indicateTempParameterUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _indicateTempParameterUI.ID_CMD_Set = null;
            _indicateTempParameterUI.ID_Monitor = null;
            _indicateTempParameterUI.ID_Ready = null;
            _indicateTempParameterUI.ID_Settings = null;
            _indicateTempParameterUI.ID_StatusSummary = null;
            _indicateTempParameterUI.IsEnabled = false;
            _indicateTempParameterUI.IsReady = true;
            _indicateTempParameterUI.Location = new System.Drawing.Point(0, 35);
            _indicateTempParameterUI.Margin = new System.Windows.Forms.Padding(0);
            _indicateTempParameterUI.MonitorValue = "";
            _indicateTempParameterUI.Name = "_indicateTempParameterUI";
            _indicateTempParameterUI.SettingDialogCaption = "";
            _indicateTempParameterUI.SettingsValue = "";
            _indicateTempParameterUI.Size = new System.Drawing.Size(145, 35);
            _indicateTempParameterUI.StatusSummary = null;
            _indicateTempParameterUI.TabIndex = 12;
            // 
            // S_DetSimpleStatusUI
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Name = "S_DetSimpleStatusUI";
            Size = new System.Drawing.Size(145, 151);
            _devicePanel.ClientArea.ResumeLayout(false);
            _devicePanel.ResumeLayout(false);
            _contentsPanel.ClientArea.ResumeLayout(false);
            _contentsPanel.ResumeLayout(false);
            _statusPanel.ClientArea.ResumeLayout(false);
            _statusPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region field

        private GCDriver.GCUIControl.IndicateControlParameterUI _indicateStrengthParameterUI;

        private GCDriver.GCUIControl.IndicateControlParameterUI _indicatePreTempParamUI;
        private GCDriver.GCUIControl.IndicateControlParameterUI _indicateTempParameterUI;
        #endregion
    }
}
