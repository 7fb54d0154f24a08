namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
  partial class L_InjAdvanceStatusUI
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this._leftContentsPanel = new Infragistics.Win.Misc.UltraPanel();
      this._indicateRefGasParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._indicateTotalFlowParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._indicatePressParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._indicateTempParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._rightContentsPanel = new Infragistics.Win.Misc.UltraPanel();
      this._indicatePurgeParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._indicatePrimaPressParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._indicateSplitRatioParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._indicateLinerVerocityParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._indicateColumnFlowParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
      this._buttonCarrierGasOnOff = new Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton();
      this._buttonConsumableReset = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
      this._devicePanel.ClientArea.SuspendLayout();
      this._devicePanel.SuspendLayout();
      this._contentsPanel.ClientArea.SuspendLayout();
      this._contentsPanel.SuspendLayout();
      this._statusPanel.ClientArea.SuspendLayout();
      this._statusPanel.SuspendLayout();
      this._leftContentsPanel.ClientArea.SuspendLayout();
      this._leftContentsPanel.SuspendLayout();
      this._rightContentsPanel.ClientArea.SuspendLayout();
      this._rightContentsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _devicePanel
      // 
      // 
      // _devicePanel.ClientArea
      // 
      this._devicePanel.ClientArea.Controls.Add(this._buttonConsumableReset);
      this._devicePanel.ClientArea.Controls.Add(this._buttonCarrierGasOnOff);
      this._devicePanel.Size = new System.Drawing.Size(589, 45);
      // 
      // _deviceInfoControl
      // 
      this._deviceInfoControl.DeviceIcon = Properties.Resources.InjIcon_L;
      this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
      this._deviceInfoControl.StatusUISize = default(Calvetix.GCUCDriverUI.EUISizeMode);
      // 
      // _contentsPanel
      // 
      this._contentsPanel.Size = new System.Drawing.Size(589, 205);
      // 
      // _statusPanel
      // 
      // 
      // _statusPanel.ClientArea
      // 
      this._statusPanel.ClientArea.Controls.Add(this._rightContentsPanel);
      this._statusPanel.ClientArea.Controls.Add(this._leftContentsPanel);
      this._statusPanel.Location = new System.Drawing.Point(0, 45);
      this._statusPanel.Size = new System.Drawing.Size(589, 160);
      // 
      // _indicateLineNoUI
      // 
      this._indicateLineNoUI.Location = new System.Drawing.Point(540, 1);
      // 
      // _leftContentsPanel
      // 
      // 
      // _leftContentsPanel.ClientArea
      // 
      this._leftContentsPanel.ClientArea.Controls.Add(this._indicateRefGasParamCtrl);
      this._leftContentsPanel.ClientArea.Controls.Add(this._indicateTotalFlowParamCtrl);
      this._leftContentsPanel.ClientArea.Controls.Add(this._indicatePressParamCtrl);
      this._leftContentsPanel.ClientArea.Controls.Add(this._indicateTempParamCtrl);
      this._leftContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
      this._leftContentsPanel.Location = new System.Drawing.Point(0, 0);
      this._leftContentsPanel.Name = "_leftContentsPanel";
      this._leftContentsPanel.Size = new System.Drawing.Size(299, 160);
      this._leftContentsPanel.TabIndex = 3;
      // 
      // _indicateRefGasParamCtrl
      // 
      this._indicateRefGasParamCtrl.CustomButtonCaption = null;
      this._indicateRefGasParamCtrl.DisconnectStatusSumamry = null;
      this._indicateRefGasParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicateRefGasParamCtrl.EnableMonitorValue = true;
      this._indicateRefGasParamCtrl.EnableSettingsValue = true;
      this._indicateRefGasParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicateRefGasParamCtrl.ID_CMD_Set = null;
      this._indicateRefGasParamCtrl.ID_Monitor = null;
      this._indicateRefGasParamCtrl.ID_Ready = null;
      this._indicateRefGasParamCtrl.ID_Settings = null;
      this._indicateRefGasParamCtrl.ID_StatusSummary = null;
      this._indicateRefGasParamCtrl.IsEnabled = true;
      this._indicateRefGasParamCtrl.IsReady = true;
      this._indicateRefGasParamCtrl.Location = new System.Drawing.Point(0, 105);
      this._indicateRefGasParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicateRefGasParamCtrl.MonitorValue = "";
      this._indicateRefGasParamCtrl.Name = "_indicateRefGasParamCtrl";
      this._indicateRefGasParamCtrl.SettingDialogCaption = "";
      this._indicateRefGasParamCtrl.SettingsValue = "";
      this._indicateRefGasParamCtrl.Size = new System.Drawing.Size(299, 35);
      this._indicateRefGasParamCtrl.StatusSummary = null;
      this._indicateRefGasParamCtrl.TabIndex = 36;
      // 
      // _indicateTotalFlowParamCtrl
      // 
      this._indicateTotalFlowParamCtrl.CustomButtonCaption = null;
      this._indicateTotalFlowParamCtrl.DisconnectStatusSumamry = null;
      this._indicateTotalFlowParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicateTotalFlowParamCtrl.EnableMonitorValue = true;
      this._indicateTotalFlowParamCtrl.EnableSettingsValue = true;
      this._indicateTotalFlowParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicateTotalFlowParamCtrl.ID_CMD_Set = null;
      this._indicateTotalFlowParamCtrl.ID_Monitor = null;
      this._indicateTotalFlowParamCtrl.ID_Ready = null;
      this._indicateTotalFlowParamCtrl.ID_Settings = null;
      this._indicateTotalFlowParamCtrl.ID_StatusSummary = null;
      this._indicateTotalFlowParamCtrl.IsEnabled = true;
      this._indicateTotalFlowParamCtrl.IsReady = true;
      this._indicateTotalFlowParamCtrl.Location = new System.Drawing.Point(0, 70);
      this._indicateTotalFlowParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicateTotalFlowParamCtrl.MonitorValue = "";
      this._indicateTotalFlowParamCtrl.Name = "_indicateTotalFlowParamCtrl";
      this._indicateTotalFlowParamCtrl.SettingDialogCaption = "";
      this._indicateTotalFlowParamCtrl.SettingsValue = "";
      this._indicateTotalFlowParamCtrl.Size = new System.Drawing.Size(299, 35);
      this._indicateTotalFlowParamCtrl.StatusSummary = null;
      this._indicateTotalFlowParamCtrl.TabIndex = 34;
      // 
      // _indicatePressParamCtrl
      // 
      this._indicatePressParamCtrl.CustomButtonCaption = null;
      this._indicatePressParamCtrl.DisconnectStatusSumamry = null;
      this._indicatePressParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicatePressParamCtrl.EnableMonitorValue = true;
      this._indicatePressParamCtrl.EnableSettingsValue = true;
      this._indicatePressParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicatePressParamCtrl.ID_CMD_Set = null;
      this._indicatePressParamCtrl.ID_Monitor = null;
      this._indicatePressParamCtrl.ID_Ready = null;
      this._indicatePressParamCtrl.ID_Settings = null;
      this._indicatePressParamCtrl.ID_StatusSummary = null;
      this._indicatePressParamCtrl.IsEnabled = true;
      this._indicatePressParamCtrl.IsReady = true;
      this._indicatePressParamCtrl.Location = new System.Drawing.Point(0, 35);
      this._indicatePressParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicatePressParamCtrl.MonitorValue = "";
      this._indicatePressParamCtrl.Name = "_indicatePressParamCtrl";
      this._indicatePressParamCtrl.SettingDialogCaption = "";
      this._indicatePressParamCtrl.SettingsValue = "";
      this._indicatePressParamCtrl.Size = new System.Drawing.Size(299, 35);
      this._indicatePressParamCtrl.StatusSummary = null;
      this._indicatePressParamCtrl.TabIndex = 21;
      // 
      // _indicateTempParamCtrl
      // 
      this._indicateTempParamCtrl.CustomButtonCaption = null;
      this._indicateTempParamCtrl.DisconnectStatusSumamry = null;
      this._indicateTempParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicateTempParamCtrl.EnableMonitorValue = true;
      this._indicateTempParamCtrl.EnableSettingsValue = true;
      this._indicateTempParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicateTempParamCtrl.ID_CMD_Set = null;
      this._indicateTempParamCtrl.ID_Monitor = null;
      this._indicateTempParamCtrl.ID_Ready = null;
      this._indicateTempParamCtrl.ID_Settings = null;
      this._indicateTempParamCtrl.ID_StatusSummary = null;
      this._indicateTempParamCtrl.IsEnabled = true;
      this._indicateTempParamCtrl.IsReady = true;
      this._indicateTempParamCtrl.Location = new System.Drawing.Point(0, 0);
      this._indicateTempParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicateTempParamCtrl.MonitorValue = "";
      this._indicateTempParamCtrl.Name = "_indicateTempParamCtrl";
      this._indicateTempParamCtrl.SettingDialogCaption = "";
      this._indicateTempParamCtrl.SettingsValue = "";
      this._indicateTempParamCtrl.Size = new System.Drawing.Size(299, 35);
      this._indicateTempParamCtrl.StatusSummary = null;
      this._indicateTempParamCtrl.TabIndex = 20;
      // 
      // _rightContentsPanel
      // 
      this._rightContentsPanel.AutoScroll = true;
      // 
      // _rightContentsPanel.ClientArea
      // 
      this._rightContentsPanel.ClientArea.Controls.Add(this._indicatePurgeParamCtrl);
      this._rightContentsPanel.ClientArea.Controls.Add(this._indicatePrimaPressParamCtrl);
      this._rightContentsPanel.ClientArea.Controls.Add(this._indicateSplitRatioParamCtrl);
      this._rightContentsPanel.ClientArea.Controls.Add(this._indicateLinerVerocityParamCtrl);
      this._rightContentsPanel.ClientArea.Controls.Add(this._indicateColumnFlowParamCtrl);
      this._rightContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
      this._rightContentsPanel.Location = new System.Drawing.Point(299, 0);
      this._rightContentsPanel.Name = "_rightContentsPanel";
      this._rightContentsPanel.Size = new System.Drawing.Size(290, 160);
      this._rightContentsPanel.TabIndex = 4;
      // 
      // _indicatePurgeParamCtrl
      // 
      this._indicatePurgeParamCtrl.CustomButtonCaption = null;
      this._indicatePurgeParamCtrl.DisconnectStatusSumamry = null;
      this._indicatePurgeParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicatePurgeParamCtrl.EnableMonitorValue = true;
      this._indicatePurgeParamCtrl.EnableSettingsValue = true;
      this._indicatePurgeParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicatePurgeParamCtrl.ID_CMD_Set = null;
      this._indicatePurgeParamCtrl.ID_Monitor = null;
      this._indicatePurgeParamCtrl.ID_Ready = null;
      this._indicatePurgeParamCtrl.ID_Settings = null;
      this._indicatePurgeParamCtrl.ID_StatusSummary = null;
      this._indicatePurgeParamCtrl.IsEnabled = true;
      this._indicatePurgeParamCtrl.IsReady = true;
      this._indicatePurgeParamCtrl.Location = new System.Drawing.Point(0, 140);
      this._indicatePurgeParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicatePurgeParamCtrl.MonitorValue = "";
      this._indicatePurgeParamCtrl.Name = "_indicatePurgeParamCtrl";
      this._indicatePurgeParamCtrl.SettingDialogCaption = "";
      this._indicatePurgeParamCtrl.SettingsValue = "";
      this._indicatePurgeParamCtrl.Size = new System.Drawing.Size(273, 35);
      this._indicatePurgeParamCtrl.StatusSummary = null;
      this._indicatePurgeParamCtrl.TabIndex = 42;
      // 
      // _indicatePrimaPressParamCtrl
      // 
      this._indicatePrimaPressParamCtrl.CustomButtonCaption = null;
      this._indicatePrimaPressParamCtrl.DisconnectStatusSumamry = null;
      this._indicatePrimaPressParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicatePrimaPressParamCtrl.EnableMonitorValue = true;
      this._indicatePrimaPressParamCtrl.EnableSettingsValue = true;
      this._indicatePrimaPressParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicatePrimaPressParamCtrl.ID_CMD_Set = null;
      this._indicatePrimaPressParamCtrl.ID_Monitor = null;
      this._indicatePrimaPressParamCtrl.ID_Ready = null;
      this._indicatePrimaPressParamCtrl.ID_Settings = null;
      this._indicatePrimaPressParamCtrl.ID_StatusSummary = null;
      this._indicatePrimaPressParamCtrl.IsEnabled = true;
      this._indicatePrimaPressParamCtrl.IsReady = true;
      this._indicatePrimaPressParamCtrl.Location = new System.Drawing.Point(0, 105);
      this._indicatePrimaPressParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicatePrimaPressParamCtrl.MonitorValue = "";
      this._indicatePrimaPressParamCtrl.Name = "_indicatePrimaPressParamCtrl";
      this._indicatePrimaPressParamCtrl.SettingDialogCaption = "";
      this._indicatePrimaPressParamCtrl.SettingsValue = "";
      this._indicatePrimaPressParamCtrl.Size = new System.Drawing.Size(273, 35);
      this._indicatePrimaPressParamCtrl.StatusSummary = null;
      this._indicatePrimaPressParamCtrl.TabIndex = 41;
      // 
      // _indicateSplitRatioParamCtrl
      // 
      this._indicateSplitRatioParamCtrl.CustomButtonCaption = null;
      this._indicateSplitRatioParamCtrl.DisconnectStatusSumamry = null;
      this._indicateSplitRatioParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicateSplitRatioParamCtrl.EnableMonitorValue = true;
      this._indicateSplitRatioParamCtrl.EnableSettingsValue = true;
      this._indicateSplitRatioParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicateSplitRatioParamCtrl.ID_CMD_Set = null;
      this._indicateSplitRatioParamCtrl.ID_Monitor = null;
      this._indicateSplitRatioParamCtrl.ID_Ready = null;
      this._indicateSplitRatioParamCtrl.ID_Settings = null;
      this._indicateSplitRatioParamCtrl.ID_StatusSummary = null;
      this._indicateSplitRatioParamCtrl.IsEnabled = true;
      this._indicateSplitRatioParamCtrl.IsReady = true;
      this._indicateSplitRatioParamCtrl.Location = new System.Drawing.Point(0, 70);
      this._indicateSplitRatioParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicateSplitRatioParamCtrl.MonitorValue = "";
      this._indicateSplitRatioParamCtrl.Name = "_indicateSplitRatioParamCtrl";
      this._indicateSplitRatioParamCtrl.SettingDialogCaption = "";
      this._indicateSplitRatioParamCtrl.SettingsValue = "";
      this._indicateSplitRatioParamCtrl.Size = new System.Drawing.Size(273, 35);
      this._indicateSplitRatioParamCtrl.StatusSummary = null;
      this._indicateSplitRatioParamCtrl.TabIndex = 40;
      // 
      // _indicateLinerVerocityParamCtrl
      // 
      this._indicateLinerVerocityParamCtrl.CustomButtonCaption = null;
      this._indicateLinerVerocityParamCtrl.DisconnectStatusSumamry = null;
      this._indicateLinerVerocityParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicateLinerVerocityParamCtrl.EnableMonitorValue = true;
      this._indicateLinerVerocityParamCtrl.EnableSettingsValue = true;
      this._indicateLinerVerocityParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicateLinerVerocityParamCtrl.ID_CMD_Set = null;
      this._indicateLinerVerocityParamCtrl.ID_Monitor = null;
      this._indicateLinerVerocityParamCtrl.ID_Ready = null;
      this._indicateLinerVerocityParamCtrl.ID_Settings = null;
      this._indicateLinerVerocityParamCtrl.ID_StatusSummary = null;
      this._indicateLinerVerocityParamCtrl.IsEnabled = true;
      this._indicateLinerVerocityParamCtrl.IsReady = true;
      this._indicateLinerVerocityParamCtrl.Location = new System.Drawing.Point(0, 35);
      this._indicateLinerVerocityParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicateLinerVerocityParamCtrl.MonitorValue = "";
      this._indicateLinerVerocityParamCtrl.Name = "_indicateLinerVerocityParamCtrl";
      this._indicateLinerVerocityParamCtrl.SettingDialogCaption = "";
      this._indicateLinerVerocityParamCtrl.SettingsValue = "";
      this._indicateLinerVerocityParamCtrl.Size = new System.Drawing.Size(273, 35);
      this._indicateLinerVerocityParamCtrl.StatusSummary = null;
      this._indicateLinerVerocityParamCtrl.TabIndex = 39;
      // 
      // _indicateColumnFlowParamCtrl
      // 
      this._indicateColumnFlowParamCtrl.CustomButtonCaption = null;
      this._indicateColumnFlowParamCtrl.DisconnectStatusSumamry = null;
      this._indicateColumnFlowParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
      this._indicateColumnFlowParamCtrl.EnableMonitorValue = true;
      this._indicateColumnFlowParamCtrl.EnableSettingsValue = true;
      this._indicateColumnFlowParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this._indicateColumnFlowParamCtrl.ID_CMD_Set = null;
      this._indicateColumnFlowParamCtrl.ID_Monitor = null;
      this._indicateColumnFlowParamCtrl.ID_Ready = null;
      this._indicateColumnFlowParamCtrl.ID_Settings = null;
      this._indicateColumnFlowParamCtrl.ID_StatusSummary = null;
      this._indicateColumnFlowParamCtrl.IsEnabled = true;
      this._indicateColumnFlowParamCtrl.IsReady = true;
      this._indicateColumnFlowParamCtrl.Location = new System.Drawing.Point(0, 0);
      this._indicateColumnFlowParamCtrl.Margin = new System.Windows.Forms.Padding(0);
      this._indicateColumnFlowParamCtrl.MonitorValue = "";
      this._indicateColumnFlowParamCtrl.Name = "_indicateColumnFlowParamCtrl";
      this._indicateColumnFlowParamCtrl.SettingDialogCaption = "";
      this._indicateColumnFlowParamCtrl.SettingsValue = "";
      this._indicateColumnFlowParamCtrl.Size = new System.Drawing.Size(273, 35);
      this._indicateColumnFlowParamCtrl.StatusSummary = null;
      this._indicateColumnFlowParamCtrl.TabIndex = 38;
      // 
      // _buttonCarrierGasOnOff
      // 
      this._buttonCarrierGasOnOff.ID_CMD_Set = "";
      this._buttonCarrierGasOnOff.ID_Monitor = "";
      this._buttonCarrierGasOnOff.Image_Off = Properties.Resources.GasOFF;
      this._buttonCarrierGasOnOff.Image_Off_Large = Properties.Resources.GasOFF_L;
      this._buttonCarrierGasOnOff.Image_On = Properties.Resources.GasON;
      this._buttonCarrierGasOnOff.Image_On_Large = Properties.Resources.GasON_L;
      this._buttonCarrierGasOnOff.IsEnabled = true;
      this._buttonCarrierGasOnOff.Location = new System.Drawing.Point(163, 3);
      this._buttonCarrierGasOnOff.Margin = new System.Windows.Forms.Padding(0);
      this._buttonCarrierGasOnOff.Name = "_buttonCarrierGasOnOff";
      this._buttonCarrierGasOnOff.OnOffState = true;
      this._buttonCarrierGasOnOff.Size = new System.Drawing.Size(32, 32);
      this._buttonCarrierGasOnOff.Style_BorderColor = System.Drawing.Color.FromArgb(71, 71, 72);
      this._buttonCarrierGasOnOff.Style_DisableBackColor = System.Drawing.Color.FromArgb(200, 216, 236);
      this._buttonCarrierGasOnOff.Style_EnableBackColor = System.Drawing.Color.FromArgb(236, 237, 239);
      this._buttonCarrierGasOnOff.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(224, 225, 227);
      this._buttonCarrierGasOnOff.Style_PressBackColor = System.Drawing.Color.FromArgb(180, 194, 212);
      this._buttonCarrierGasOnOff.TabIndex = 12;
      // 
      // _buttonConsumableReset
      // 
      this._buttonConsumableReset.AbstructImage = Properties.Resources.Consumables;
      this._buttonConsumableReset.AbstructImage_Large = Properties.Resources.Consumables_L;
      this._buttonConsumableReset.AbstructSize = new System.Drawing.Size(30, 30);
      this._buttonConsumableReset.AbstructSize_Large = new System.Drawing.Size(40, 40);
      this._buttonConsumableReset.Image = Properties.Resources.Consumables;
      this._buttonConsumableReset.Image_Large = Properties.Resources.Consumables_L;
      this._buttonConsumableReset.Location = new System.Drawing.Point(221, 3);
      this._buttonConsumableReset.Margin = new System.Windows.Forms.Padding(0);
      this._buttonConsumableReset.Name = "_buttonConsumableReset";
      this._buttonConsumableReset.Size = new System.Drawing.Size(32, 32);
      this._buttonConsumableReset.Style_BorderColor = System.Drawing.Color.FromArgb(71, 71, 72);
      this._buttonConsumableReset.Style_DisableBackColor = System.Drawing.Color.FromArgb(200, 216, 236);
      this._buttonConsumableReset.Style_EnableBackColor = System.Drawing.Color.FromArgb(236, 237, 239);
      this._buttonConsumableReset.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(224, 225, 227);
      this._buttonConsumableReset.Style_PressBackColor = System.Drawing.Color.FromArgb(180, 194, 212);
      this._buttonConsumableReset.TabIndex = 13;
      // 
      // L_InjAdvanceStatusUI
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Name = "L_InjAdvanceStatusUI";
      this.Size = new System.Drawing.Size(589, 205);
      this._devicePanel.ClientArea.ResumeLayout(false);
      this._devicePanel.ResumeLayout(false);
      this._contentsPanel.ClientArea.ResumeLayout(false);
      this._contentsPanel.ResumeLayout(false);
      this._statusPanel.ClientArea.ResumeLayout(false);
      this._statusPanel.ResumeLayout(false);
      this._leftContentsPanel.ClientArea.ResumeLayout(false);
      this._leftContentsPanel.ResumeLayout(false);
      this._rightContentsPanel.ClientArea.ResumeLayout(false);
      this._rightContentsPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private Infragistics.Win.Misc.UltraPanel _leftContentsPanel;
    private Infragistics.Win.Misc.UltraPanel _rightContentsPanel;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicatePressParamCtrl;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateTempParamCtrl;
    private Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton _buttonCarrierGasOnOff;
    private Calvetix.GCDriver.GCUIControl.LaunchFormButton _buttonConsumableReset;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateTotalFlowParamCtrl;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateRefGasParamCtrl;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicatePurgeParamCtrl;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicatePrimaPressParamCtrl;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateSplitRatioParamCtrl;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateLinerVerocityParamCtrl;
    private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateColumnFlowParamCtrl;
  }
}
