using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
    partial class L_InjNormalStatusUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region フィールド

        private GCDriver.GCUIControl.IndicateControlParameterUI _indicateTempParamCtrl;
        private GCDriver.GCUIControl.IndicateControlParameterUI _indicatePressParamCtrl;
        private GCDriver.GCUIControl.IndicateControlParameterUI _indicateRefGasParamCtrl;
        private GCDriver.GCUIControl.IndicateControlParameterUI _indicateTotalFlowParamCtrl;
        private GCDriver.GCUIControl.IndicateControlParameterUI _indicateColumnFlowParamCtrl;

        #endregion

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            _indicateTempParamCtrl = new GCDriver.GCUIControl.IndicateControlParameterUI();
            _indicatePressParamCtrl = new GCDriver.GCUIControl.IndicateControlParameterUI();
            _indicateColumnFlowParamCtrl = new GCDriver.GCUIControl.IndicateControlParameterUI();
            _indicateRefGasParamCtrl = new GCDriver.GCUIControl.IndicateControlParameterUI();
            _indicateTotalFlowParamCtrl = new GCDriver.GCUIControl.IndicateControlParameterUI();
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
            _devicePanel.Size = new System.Drawing.Size(283, 45);
            // 
            // _deviceInfoControl
            // 
            _deviceInfoControl.DeviceIcon = Properties.Resources.InjIcon_L;
            _deviceInfoControl.Size = new System.Drawing.Size(266, 45);
            _deviceInfoControl.StatusUISize = GCUCDriverUI.EUISizeMode.Small;
            // 
            // _contentsPanel
            // 
            _contentsPanel.Size = new System.Drawing.Size(283, 205);
            // 
            // _statusPanel.ClientArea
            // 
            _statusPanel.ClientArea.Controls.Add(_indicateRefGasParamCtrl);
            _statusPanel.ClientArea.Controls.Add(_indicateTotalFlowParamCtrl);
            _statusPanel.ClientArea.Controls.Add(_indicateColumnFlowParamCtrl);
            _statusPanel.ClientArea.Controls.Add(_indicatePressParamCtrl);
            _statusPanel.ClientArea.Controls.Add(_indicateTempParamCtrl);
            _statusPanel.Location = new System.Drawing.Point(0, 45);
            _statusPanel.Size = new System.Drawing.Size(283, 160);
            // 
            // _indicateLineNoUI
            // 
            _indicateLineNoUI.Location = new System.Drawing.Point(234, 1);
            // 
            // _indicateTempParamCtrl
            // 
            _indicateTempParamCtrl.CustomButtonCaption = null;
            _indicateTempParamCtrl.DisconnectStatusSumamry = null;
            _indicateTempParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            _indicateTempParamCtrl.EnableMonitorValue = true;
            _indicateTempParamCtrl.EnableSettingsValue = true;
            _indicateTempParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _indicateTempParamCtrl.ID_CMD_Set = null;
            _indicateTempParamCtrl.ID_Monitor = null;
            _indicateTempParamCtrl.ID_Ready = null;
            _indicateTempParamCtrl.ID_Settings = null;
            _indicateTempParamCtrl.ID_StatusSummary = null;
            _indicateTempParamCtrl.IsEnabled = true;
            _indicateTempParamCtrl.IsReady = true;
            _indicateTempParamCtrl.Location = new System.Drawing.Point(0, 0);
            _indicateTempParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            _indicateTempParamCtrl.MonitorValue = "";
            _indicateTempParamCtrl.Name = "_indicateTempParamCtrl";
            _indicateTempParamCtrl.SettingDialogCaption = "";
            _indicateTempParamCtrl.SettingsValue = "";
            _indicateTempParamCtrl.Size = new System.Drawing.Size(266, 35);
            _indicateTempParamCtrl.StatusSummary = null;
            _indicateTempParamCtrl.TabIndex = 17;
            // 
            // _indicatePressParamCtrl
            // 
            _indicatePressParamCtrl.CustomButtonCaption = null;
            _indicatePressParamCtrl.DisconnectStatusSumamry = null;
            _indicatePressParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            _indicatePressParamCtrl.EnableMonitorValue = true;
            _indicatePressParamCtrl.EnableSettingsValue = true;
            _indicatePressParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _indicatePressParamCtrl.ID_CMD_Set = null;
            _indicatePressParamCtrl.ID_Monitor = null;
            _indicatePressParamCtrl.ID_Ready = null;
            _indicatePressParamCtrl.ID_Settings = null;
            _indicatePressParamCtrl.ID_StatusSummary = null;
            _indicatePressParamCtrl.IsEnabled = true;
            _indicatePressParamCtrl.IsReady = true;
            _indicatePressParamCtrl.Location = new System.Drawing.Point(0, 35);
            _indicatePressParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            _indicatePressParamCtrl.MonitorValue = "";
            _indicatePressParamCtrl.Name = "_indicatePressParamCtrl";
            _indicatePressParamCtrl.SettingDialogCaption = "";
            _indicatePressParamCtrl.SettingsValue = "";
            _indicatePressParamCtrl.Size = new System.Drawing.Size(266, 35);
            _indicatePressParamCtrl.StatusSummary = null;
            _indicatePressParamCtrl.TabIndex = 28;
            // 
            // _indicateColumnFlowParamCtrl
            // 
            _indicateColumnFlowParamCtrl.CustomButtonCaption = null;
            _indicateColumnFlowParamCtrl.DisconnectStatusSumamry = null;
            _indicateColumnFlowParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            _indicateColumnFlowParamCtrl.EnableMonitorValue = true;
            _indicateColumnFlowParamCtrl.EnableSettingsValue = true;
            _indicateColumnFlowParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _indicateColumnFlowParamCtrl.ID_CMD_Set = null;
            _indicateColumnFlowParamCtrl.ID_Monitor = null;
            _indicateColumnFlowParamCtrl.ID_Ready = null;
            _indicateColumnFlowParamCtrl.ID_Settings = null;
            _indicateColumnFlowParamCtrl.ID_StatusSummary = null;
            _indicateColumnFlowParamCtrl.IsEnabled = true;
            _indicateColumnFlowParamCtrl.IsReady = true;
            _indicateColumnFlowParamCtrl.Location = new System.Drawing.Point(0, 70);
            _indicateColumnFlowParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            _indicateColumnFlowParamCtrl.MonitorValue = "";
            _indicateColumnFlowParamCtrl.Name = "_indicateColumnFlowParamCtrl";
            _indicateColumnFlowParamCtrl.SettingDialogCaption = "";
            _indicateColumnFlowParamCtrl.SettingsValue = "";
            _indicateColumnFlowParamCtrl.Size = new System.Drawing.Size(266, 35);
            _indicateColumnFlowParamCtrl.StatusSummary = null;
            _indicateColumnFlowParamCtrl.TabIndex = 31;
            // 
            // _indicateRefGasParamCtrl
            // 
            _indicateRefGasParamCtrl.CustomButtonCaption = null;
            _indicateRefGasParamCtrl.DisconnectStatusSumamry = null;
            _indicateRefGasParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            _indicateRefGasParamCtrl.EnableMonitorValue = true;
            _indicateRefGasParamCtrl.EnableSettingsValue = true;
            _indicateRefGasParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _indicateRefGasParamCtrl.ID_CMD_Set = null;
            _indicateRefGasParamCtrl.ID_Monitor = null;
            _indicateRefGasParamCtrl.ID_Ready = null;
            _indicateRefGasParamCtrl.ID_Settings = null;
            _indicateRefGasParamCtrl.ID_StatusSummary = null;
            _indicateRefGasParamCtrl.IsEnabled = true;
            _indicateRefGasParamCtrl.IsReady = true;
            _indicateRefGasParamCtrl.Location = new System.Drawing.Point(0, 140);
            _indicateRefGasParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            _indicateRefGasParamCtrl.MonitorValue = "";
            _indicateRefGasParamCtrl.Name = "_indicateRefGasParamCtrl";
            _indicateRefGasParamCtrl.SettingDialogCaption = "";
            _indicateRefGasParamCtrl.SettingsValue = "";
            _indicateRefGasParamCtrl.Size = new System.Drawing.Size(266, 35);
            _indicateRefGasParamCtrl.StatusSummary = null;
            _indicateRefGasParamCtrl.TabIndex = 33;
            // 
            // _indicateTotalFlowParamCtrl
            // 
            _indicateTotalFlowParamCtrl.CustomButtonCaption = null;
            _indicateTotalFlowParamCtrl.DisconnectStatusSumamry = null;
            _indicateTotalFlowParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            _indicateTotalFlowParamCtrl.EnableMonitorValue = true;
            _indicateTotalFlowParamCtrl.EnableSettingsValue = true;
            _indicateTotalFlowParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _indicateTotalFlowParamCtrl.ID_CMD_Set = null;
            _indicateTotalFlowParamCtrl.ID_Monitor = null;
            _indicateTotalFlowParamCtrl.ID_Ready = null;
            _indicateTotalFlowParamCtrl.ID_Settings = null;
            _indicateTotalFlowParamCtrl.ID_StatusSummary = null;
            _indicateTotalFlowParamCtrl.IsEnabled = true;
            _indicateTotalFlowParamCtrl.IsReady = true;
            _indicateTotalFlowParamCtrl.Location = new System.Drawing.Point(0, 105);
            _indicateTotalFlowParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            _indicateTotalFlowParamCtrl.MonitorValue = "";
            _indicateTotalFlowParamCtrl.Name = "_indicateTotalFlowParamCtrl";
            _indicateTotalFlowParamCtrl.SettingDialogCaption = "";
            _indicateTotalFlowParamCtrl.SettingsValue = "";
            _indicateTotalFlowParamCtrl.Size = new System.Drawing.Size(266, 35);
            _indicateTotalFlowParamCtrl.StatusSummary = null;
            _indicateTotalFlowParamCtrl.TabIndex = 32;
            // 
            // L_InjNormalStatusUI
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Name = "L_InjNormalStatusUI";
            Size = new System.Drawing.Size(283, 205);
            _devicePanel.ClientArea.ResumeLayout(false);
            _devicePanel.ResumeLayout(false);
            _contentsPanel.ClientArea.ResumeLayout(false);
            _contentsPanel.ResumeLayout(false);
            _statusPanel.ClientArea.ResumeLayout(false);
            _statusPanel.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

    }
}
