using Calvetix.GCDriver.GC2030UI.Status.UIControl;

namespace Calvetix.GCDriver.GC2030UI.Status.Det
{
    public partial class S_DetAdvanceStatusUI
    {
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._leftContentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._indicatePreTempParamUI = new GCUIControl.IndicateControlParameterUI();
            this._indicateTempParameterUI = new GCUIControl.IndicateControlParameterUI();
            this._indicateStrengthParameterUI = new GCUIControl.IndicateControlParameterUI();
            this._rightContentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._indicateECDGasParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
            this._indicateRefGasParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
            this._indicateDischargeGasParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
            this._indicateAirFlowParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
            this._indicateH2FlowParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
            this._indicateMakupFlowParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
            this._zeroFreeButton = new GCUIControl.NoArgCommandButton();
            this._zeroButton = new GCUIControl.NoArgCommandButton();
            this._commandBtnPanel = new Infragistics.Win.Misc.UltraPanel();
            this._plazmaBtnPanel = new Infragistics.Win.Misc.UltraPanel();
            this._plazmaOnOffButton = new GCUIControl.OnOffBoolStateButton();
            this._adjustBtnPanel = new Infragistics.Win.Misc.UltraPanel();
            this._adjustButton = new GCUIControl.OnOffBoolStateButton();
            this._powCtrlBtnPanel = new Infragistics.Win.Misc.UltraPanel();
            this._powerControlButton = new GCUIControl.OnOffBoolStateButton();
            this._flameBtnPanel = new Infragistics.Win.Misc.UltraPanel();
            this._flameOnOffButton = new GCUIControl.OnOffBoolStateButton();
            this._detOnOffBtnPanel = new Infragistics.Win.Misc.UltraPanel();
            this._detOnfOffButton = new GCUIControl.OnOffBoolStateButton();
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
            this._commandBtnPanel.ClientArea.SuspendLayout();
            this._commandBtnPanel.SuspendLayout();
            this._plazmaBtnPanel.ClientArea.SuspendLayout();
            this._plazmaBtnPanel.SuspendLayout();
            this._adjustBtnPanel.ClientArea.SuspendLayout();
            this._adjustBtnPanel.SuspendLayout();
            this._powCtrlBtnPanel.ClientArea.SuspendLayout();
            this._powCtrlBtnPanel.SuspendLayout();
            this._flameBtnPanel.ClientArea.SuspendLayout();
            this._flameBtnPanel.SuspendLayout();
            this._detOnOffBtnPanel.ClientArea.SuspendLayout();
            this._detOnOffBtnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            this._devicePanel.ClientArea.Controls.Add(this._commandBtnPanel);
            this._devicePanel.ClientArea.Controls.Add(this._zeroFreeButton);
            this._devicePanel.ClientArea.Controls.Add(this._zeroButton);
            this._devicePanel.Size = new System.Drawing.Size(445, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Calvetix.GCDriver.GC2030UI.Properties.Resources.DetIcon;
            this._deviceInfoControl.Size = new System.Drawing.Size(112, 35);
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(445, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._rightContentsPanel);
            this._statusPanel.ClientArea.Controls.Add(this._leftContentsPanel);
            this._statusPanel.Size = new System.Drawing.Size(445, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(396, 1);
            // 
            // _leftContentsPanel
            // 
            this._leftContentsPanel.ClientArea.Controls.Add(this._indicatePreTempParamUI);
            this._leftContentsPanel.ClientArea.Controls.Add(this._indicateTempParameterUI);
            this._leftContentsPanel.ClientArea.Controls.Add(this._indicateStrengthParameterUI);
            this._leftContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._leftContentsPanel.Location = new System.Drawing.Point(0, 0);
            this._leftContentsPanel.Name = "_leftContentsPanel";
            this._leftContentsPanel.Size = new System.Drawing.Size(220, 116);
            this._leftContentsPanel.TabIndex = 1;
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
            this._indicatePreTempParamUI.Size = new System.Drawing.Size(220, 35);
            this._indicatePreTempParamUI.StatusSummary = null;
            this._indicatePreTempParamUI.TabIndex = 11;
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
            this._indicateTempParameterUI.Size = new System.Drawing.Size(220, 35);
            this._indicateTempParameterUI.StatusSummary = null;
            this._indicateTempParameterUI.TabIndex = 10;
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
            this._indicateStrengthParameterUI.Size = new System.Drawing.Size(220, 35);
            this._indicateStrengthParameterUI.StatusSummary = null;
            this._indicateStrengthParameterUI.TabIndex = 9;
            // 
            // _rightContentsPanel
            // 
            this._rightContentsPanel.AutoScroll = true;
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateECDGasParamUI);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateRefGasParamUI);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateDischargeGasParamUI);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateAirFlowParamUI);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateH2FlowParamUI);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateMakupFlowParamUI);
            this._rightContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._rightContentsPanel.Location = new System.Drawing.Point(220, 0);
            this._rightContentsPanel.Name = "_rightContentsPanel";
            this._rightContentsPanel.Size = new System.Drawing.Size(225, 116);
            this._rightContentsPanel.TabIndex = 2;
            // 
            // _indicateECDGasParamUI
            // 
            this._indicateECDGasParamUI.Btn_ID_CMD_Set = null;
            this._indicateECDGasParamUI.Btn_ID_Monitor = null;
            this._indicateECDGasParamUI.CustomButtonCaption = null;
            this._indicateECDGasParamUI.DisconnectStatusSumamry = null;
            this._indicateECDGasParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateECDGasParamUI.ID_CMD_Set = null;
            this._indicateECDGasParamUI.ID_Monitor = null;
            this._indicateECDGasParamUI.ID_Ready = null;
            this._indicateECDGasParamUI.ID_Settings = null;
            this._indicateECDGasParamUI.ID_StatusSummary = null;
            this._indicateECDGasParamUI.IsEnabled = true;
            this._indicateECDGasParamUI.IsReady = true;
            this._indicateECDGasParamUI.Location = new System.Drawing.Point(0, 225);
            this._indicateECDGasParamUI.MonitorValue = "";
            this._indicateECDGasParamUI.Name = "_indicateECDGasParamUI";
            this._indicateECDGasParamUI.SettingDialogCaption = "";
            this._indicateECDGasParamUI.SettingsValue = "";
            this._indicateECDGasParamUI.Size = new System.Drawing.Size(208, 45);
            this._indicateECDGasParamUI.StatusSummary = null;
            this._indicateECDGasParamUI.TabIndex = 18;
            // 
            // _indicateRefGasParamUI
            // 
            this._indicateRefGasParamUI.Btn_ID_CMD_Set = null;
            this._indicateRefGasParamUI.Btn_ID_Monitor = null;
            this._indicateRefGasParamUI.CustomButtonCaption = null;
            this._indicateRefGasParamUI.DisconnectStatusSumamry = null;
            this._indicateRefGasParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateRefGasParamUI.ID_CMD_Set = null;
            this._indicateRefGasParamUI.ID_Monitor = null;
            this._indicateRefGasParamUI.ID_Ready = null;
            this._indicateRefGasParamUI.ID_Settings = null;
            this._indicateRefGasParamUI.ID_StatusSummary = null;
            this._indicateRefGasParamUI.IsEnabled = true;
            this._indicateRefGasParamUI.IsReady = true;
            this._indicateRefGasParamUI.Location = new System.Drawing.Point(0, 180);
            this._indicateRefGasParamUI.MonitorValue = "";
            this._indicateRefGasParamUI.Name = "_indicateRefGasParamUI";
            this._indicateRefGasParamUI.SettingDialogCaption = "";
            this._indicateRefGasParamUI.SettingsValue = "";
            this._indicateRefGasParamUI.Size = new System.Drawing.Size(208, 45);
            this._indicateRefGasParamUI.StatusSummary = null;
            this._indicateRefGasParamUI.TabIndex = 17;
            // 
            // _indicateDischargeGasParamUI
            // 
            this._indicateDischargeGasParamUI.Btn_ID_CMD_Set = null;
            this._indicateDischargeGasParamUI.Btn_ID_Monitor = null;
            this._indicateDischargeGasParamUI.CustomButtonCaption = null;
            this._indicateDischargeGasParamUI.DisconnectStatusSumamry = null;
            this._indicateDischargeGasParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateDischargeGasParamUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateDischargeGasParamUI.ID_CMD_Set = null;
            this._indicateDischargeGasParamUI.ID_Monitor = null;
            this._indicateDischargeGasParamUI.ID_Ready = null;
            this._indicateDischargeGasParamUI.ID_Settings = null;
            this._indicateDischargeGasParamUI.ID_StatusSummary = null;
            this._indicateDischargeGasParamUI.IsEnabled = false;
            this._indicateDischargeGasParamUI.IsReady = true;
            this._indicateDischargeGasParamUI.Location = new System.Drawing.Point(0, 135);
            this._indicateDischargeGasParamUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateDischargeGasParamUI.MonitorValue = "";
            this._indicateDischargeGasParamUI.Name = "_indicateDischargeGasParamUI";
            this._indicateDischargeGasParamUI.SettingDialogCaption = "";
            this._indicateDischargeGasParamUI.SettingsValue = "";
            this._indicateDischargeGasParamUI.Size = new System.Drawing.Size(208, 45);
            this._indicateDischargeGasParamUI.StatusSummary = null;
            this._indicateDischargeGasParamUI.TabIndex = 16;
            // 
            // _indicateAirFlowParamUI
            // 
            this._indicateAirFlowParamUI.Btn_ID_CMD_Set = null;
            this._indicateAirFlowParamUI.Btn_ID_Monitor = null;
            this._indicateAirFlowParamUI.CustomButtonCaption = null;
            this._indicateAirFlowParamUI.DisconnectStatusSumamry = null;
            this._indicateAirFlowParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateAirFlowParamUI.ID_CMD_Set = null;
            this._indicateAirFlowParamUI.ID_Monitor = null;
            this._indicateAirFlowParamUI.ID_Ready = null;
            this._indicateAirFlowParamUI.ID_Settings = null;
            this._indicateAirFlowParamUI.ID_StatusSummary = null;
            this._indicateAirFlowParamUI.IsEnabled = true;
            this._indicateAirFlowParamUI.IsReady = true;
            this._indicateAirFlowParamUI.Location = new System.Drawing.Point(0, 90);
            this._indicateAirFlowParamUI.MonitorValue = "";
            this._indicateAirFlowParamUI.Name = "_indicateAirFlowParamUI";
            this._indicateAirFlowParamUI.SettingDialogCaption = "";
            this._indicateAirFlowParamUI.SettingsValue = "";
            this._indicateAirFlowParamUI.Size = new System.Drawing.Size(208, 45);
            this._indicateAirFlowParamUI.StatusSummary = null;
            this._indicateAirFlowParamUI.TabIndex = 15;
            // 
            // _indicateH2FlowParamUI
            // 
            this._indicateH2FlowParamUI.Btn_ID_CMD_Set = null;
            this._indicateH2FlowParamUI.Btn_ID_Monitor = null;
            this._indicateH2FlowParamUI.CustomButtonCaption = null;
            this._indicateH2FlowParamUI.DisconnectStatusSumamry = null;
            this._indicateH2FlowParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateH2FlowParamUI.ID_CMD_Set = null;
            this._indicateH2FlowParamUI.ID_Monitor = null;
            this._indicateH2FlowParamUI.ID_Ready = null;
            this._indicateH2FlowParamUI.ID_Settings = null;
            this._indicateH2FlowParamUI.ID_StatusSummary = null;
            this._indicateH2FlowParamUI.IsEnabled = true;
            this._indicateH2FlowParamUI.IsReady = true;
            this._indicateH2FlowParamUI.Location = new System.Drawing.Point(0, 45);
            this._indicateH2FlowParamUI.MonitorValue = "";
            this._indicateH2FlowParamUI.Name = "_indicateH2FlowParamUI";
            this._indicateH2FlowParamUI.SettingDialogCaption = "";
            this._indicateH2FlowParamUI.SettingsValue = "";
            this._indicateH2FlowParamUI.Size = new System.Drawing.Size(208, 45);
            this._indicateH2FlowParamUI.StatusSummary = null;
            this._indicateH2FlowParamUI.TabIndex = 14;
            // 
            // _indicateMakupFlowParamUI
            // 
            this._indicateMakupFlowParamUI.Btn_ID_CMD_Set = null;
            this._indicateMakupFlowParamUI.Btn_ID_Monitor = null;
            this._indicateMakupFlowParamUI.CustomButtonCaption = null;
            this._indicateMakupFlowParamUI.DisconnectStatusSumamry = null;
            this._indicateMakupFlowParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateMakupFlowParamUI.ID_CMD_Set = null;
            this._indicateMakupFlowParamUI.ID_Monitor = null;
            this._indicateMakupFlowParamUI.ID_Ready = null;
            this._indicateMakupFlowParamUI.ID_Settings = null;
            this._indicateMakupFlowParamUI.ID_StatusSummary = null;
            this._indicateMakupFlowParamUI.IsEnabled = true;
            this._indicateMakupFlowParamUI.IsReady = true;
            this._indicateMakupFlowParamUI.Location = new System.Drawing.Point(0, 0);
            this._indicateMakupFlowParamUI.MonitorValue = "";
            this._indicateMakupFlowParamUI.Name = "_indicateMakupFlowParamUI";
            this._indicateMakupFlowParamUI.SettingDialogCaption = "";
            this._indicateMakupFlowParamUI.SettingsValue = "";
            this._indicateMakupFlowParamUI.Size = new System.Drawing.Size(208, 45);
            this._indicateMakupFlowParamUI.StatusSummary = null;
            this._indicateMakupFlowParamUI.TabIndex = 13;
            // 
            // _zeroFreeButton
            // 
            this._zeroFreeButton.ID_CMD_Set = "";
            this._zeroFreeButton.ID_Monitor = "";
            this._zeroFreeButton.Image = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetZeroOFF;
            this._zeroFreeButton.Image_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetZeroOFF_L;
            this._zeroFreeButton.IsEnabled = true;
            this._zeroFreeButton.Location = new System.Drawing.Point(159, 2);
            this._zeroFreeButton.Margin = new System.Windows.Forms.Padding(0);
            this._zeroFreeButton.Name = "_zeroFreeButton";
            this._zeroFreeButton.Size = new System.Drawing.Size(32, 32);
            this._zeroFreeButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._zeroFreeButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._zeroFreeButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._zeroFreeButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._zeroFreeButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._zeroFreeButton.TabIndex = 10;
            // 
            // _zeroButton
            // 
            this._zeroButton.ID_CMD_Set = "";
            this._zeroButton.ID_Monitor = "";
            this._zeroButton.Image = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetZero;
            this._zeroButton.Image_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetZero_L;
            this._zeroButton.IsEnabled = true;
            this._zeroButton.Location = new System.Drawing.Point(121, 2);
            this._zeroButton.Margin = new System.Windows.Forms.Padding(0);
            this._zeroButton.Name = "_zeroButton";
            this._zeroButton.Size = new System.Drawing.Size(32, 32);
            this._zeroButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._zeroButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._zeroButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._zeroButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._zeroButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._zeroButton.TabIndex = 11;
            // 
            // _commandBtnPanel
            // 
            this._commandBtnPanel.ClientArea.Controls.Add(this._plazmaBtnPanel);
            this._commandBtnPanel.ClientArea.Controls.Add(this._adjustBtnPanel);
            this._commandBtnPanel.ClientArea.Controls.Add(this._powCtrlBtnPanel);
            this._commandBtnPanel.ClientArea.Controls.Add(this._flameBtnPanel);
            this._commandBtnPanel.ClientArea.Controls.Add(this._detOnOffBtnPanel);
            this._commandBtnPanel.Location = new System.Drawing.Point(197, 0);
            this._commandBtnPanel.Name = "_commandBtnPanel";
            this._commandBtnPanel.Size = new System.Drawing.Size(197, 35);
            this._commandBtnPanel.TabIndex = 12;
            // 
            // _plazmaBtnPanel
            // 
            this._plazmaBtnPanel.ClientArea.Controls.Add(this._plazmaOnOffButton);
            this._plazmaBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._plazmaBtnPanel.Location = new System.Drawing.Point(152, 0);
            this._plazmaBtnPanel.Margin = new System.Windows.Forms.Padding(0);
            this._plazmaBtnPanel.Name = "_plazmaBtnPanel";
            this._plazmaBtnPanel.Size = new System.Drawing.Size(38, 35);
            this._plazmaBtnPanel.TabIndex = 4;
            // 
            // _plazmaOnOffButton
            // 
            this._plazmaOnOffButton.ID_CMD_Set = "";
            this._plazmaOnOffButton.ID_Monitor = "";
            this._plazmaOnOffButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PlasmaOFF;
            this._plazmaOnOffButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PlasmaOFF_L;
            this._plazmaOnOffButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PlasmaON;
            this._plazmaOnOffButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PlasmaON_L;
            this._plazmaOnOffButton.IsEnabled = true;
            this._plazmaOnOffButton.Location = new System.Drawing.Point(0, 2);
            this._plazmaOnOffButton.Margin = new System.Windows.Forms.Padding(0);
            this._plazmaOnOffButton.Name = "_plazmaOnOffButton";
            this._plazmaOnOffButton.OnOffState = true;
            this._plazmaOnOffButton.Size = new System.Drawing.Size(32, 32);
            this._plazmaOnOffButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._plazmaOnOffButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._plazmaOnOffButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._plazmaOnOffButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._plazmaOnOffButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._plazmaOnOffButton.TabIndex = 12;
            // 
            // _adjustBtnPanel
            // 
            this._adjustBtnPanel.ClientArea.Controls.Add(this._adjustButton);
            this._adjustBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._adjustBtnPanel.Location = new System.Drawing.Point(114, 0);
            this._adjustBtnPanel.Margin = new System.Windows.Forms.Padding(0);
            this._adjustBtnPanel.Name = "_adjustBtnPanel";
            this._adjustBtnPanel.Size = new System.Drawing.Size(38, 35);
            this._adjustBtnPanel.TabIndex = 3;
            // 
            // _adjustButton
            // 
            this._adjustButton.ID_CMD_Set = "";
            this._adjustButton.ID_Monitor = "";
            this._adjustButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AdjustOff;
            this._adjustButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AdjustOff_L;
            this._adjustButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AdjustOn;
            this._adjustButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AdjustOn_L;
            this._adjustButton.IsEnabled = true;
            this._adjustButton.Location = new System.Drawing.Point(0, 2);
            this._adjustButton.Margin = new System.Windows.Forms.Padding(0);
            this._adjustButton.Name = "_adjustButton";
            this._adjustButton.OnOffState = true;
            this._adjustButton.Size = new System.Drawing.Size(32, 32);
            this._adjustButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._adjustButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._adjustButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._adjustButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._adjustButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._adjustButton.TabIndex = 12;
            // 
            // _powCtrlBtnPanel
            // 
            this._powCtrlBtnPanel.ClientArea.Controls.Add(this._powerControlButton);
            this._powCtrlBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._powCtrlBtnPanel.Location = new System.Drawing.Point(76, 0);
            this._powCtrlBtnPanel.Margin = new System.Windows.Forms.Padding(0);
            this._powCtrlBtnPanel.Name = "_powCtrlBtnPanel";
            this._powCtrlBtnPanel.Size = new System.Drawing.Size(38, 35);
            this._powCtrlBtnPanel.TabIndex = 2;
            // 
            // _powerControlButton
            // 
            this._powerControlButton.ID_CMD_Set = "";
            this._powerControlButton.ID_Monitor = "";
            this._powerControlButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PowerCtrlOFF;
            this._powerControlButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PowerCtrlOFF_L;
            this._powerControlButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PowerCtrlON;
            this._powerControlButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PowerCtrlON_L;
            this._powerControlButton.IsEnabled = true;
            this._powerControlButton.Location = new System.Drawing.Point(0, 2);
            this._powerControlButton.Margin = new System.Windows.Forms.Padding(0);
            this._powerControlButton.Name = "_powerControlButton";
            this._powerControlButton.OnOffState = true;
            this._powerControlButton.Size = new System.Drawing.Size(32, 32);
            this._powerControlButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._powerControlButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._powerControlButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._powerControlButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._powerControlButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._powerControlButton.TabIndex = 12;
            // 
            // _flameBtnPanel
            // 
            this._flameBtnPanel.ClientArea.Controls.Add(this._flameOnOffButton);
            this._flameBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._flameBtnPanel.Location = new System.Drawing.Point(38, 0);
            this._flameBtnPanel.Margin = new System.Windows.Forms.Padding(0);
            this._flameBtnPanel.Name = "_flameBtnPanel";
            this._flameBtnPanel.Size = new System.Drawing.Size(38, 35);
            this._flameBtnPanel.TabIndex = 1;
            // 
            // _flameOnOffButton
            // 
            this._flameOnOffButton.ID_CMD_Set = "";
            this._flameOnOffButton.ID_Monitor = "";
            this._flameOnOffButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.FlameOFF;
            this._flameOnOffButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.FlameOFF_L;
            this._flameOnOffButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.FlameON;
            this._flameOnOffButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.FlameON_L;
            this._flameOnOffButton.IsEnabled = true;
            this._flameOnOffButton.Location = new System.Drawing.Point(0, 2);
            this._flameOnOffButton.Margin = new System.Windows.Forms.Padding(0);
            this._flameOnOffButton.Name = "_flameOnOffButton";
            this._flameOnOffButton.OnOffState = true;
            this._flameOnOffButton.Size = new System.Drawing.Size(32, 32);
            this._flameOnOffButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._flameOnOffButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._flameOnOffButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._flameOnOffButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._flameOnOffButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._flameOnOffButton.TabIndex = 12;
            // 
            // _detOnOffBtnPanel
            // 
            this._detOnOffBtnPanel.ClientArea.Controls.Add(this._detOnfOffButton);
            this._detOnOffBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._detOnOffBtnPanel.Location = new System.Drawing.Point(0, 0);
            this._detOnOffBtnPanel.Margin = new System.Windows.Forms.Padding(0);
            this._detOnOffBtnPanel.Name = "_detOnOffBtnPanel";
            this._detOnOffBtnPanel.Size = new System.Drawing.Size(38, 35);
            this._detOnOffBtnPanel.TabIndex = 0;
            // 
            // _detOnfOffButton
            // 
            this._detOnfOffButton.ID_CMD_Set = "";
            this._detOnfOffButton.ID_Monitor = "";
            this._detOnfOffButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetOFF;
            this._detOnfOffButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetOFF_L;
            this._detOnfOffButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetON;
            this._detOnfOffButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetON_L;
            this._detOnfOffButton.IsEnabled = true;
            this._detOnfOffButton.Location = new System.Drawing.Point(0, 2);
            this._detOnfOffButton.Margin = new System.Windows.Forms.Padding(0);
            this._detOnfOffButton.Name = "_detOnfOffButton";
            this._detOnfOffButton.OnOffState = true;
            this._detOnfOffButton.Size = new System.Drawing.Size(32, 32);
            this._detOnfOffButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._detOnfOffButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._detOnfOffButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._detOnfOffButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._detOnfOffButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._detOnfOffButton.TabIndex = 12;
            // 
            // S_DetAdvanceStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_DetAdvanceStatusUI";
            this.Size = new System.Drawing.Size(445, 151);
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
            this._commandBtnPanel.ClientArea.ResumeLayout(false);
            this._commandBtnPanel.ResumeLayout(false);
            this._plazmaBtnPanel.ClientArea.ResumeLayout(false);
            this._plazmaBtnPanel.ResumeLayout(false);
            this._adjustBtnPanel.ClientArea.ResumeLayout(false);
            this._adjustBtnPanel.ResumeLayout(false);
            this._powCtrlBtnPanel.ClientArea.ResumeLayout(false);
            this._powCtrlBtnPanel.ResumeLayout(false);
            this._flameBtnPanel.ClientArea.ResumeLayout(false);
            this._flameBtnPanel.ResumeLayout(false);
            this._detOnOffBtnPanel.ClientArea.ResumeLayout(false);
            this._detOnOffBtnPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _leftContentsPanel;
        private Infragistics.Win.Misc.UltraPanel _rightContentsPanel;
        private GCUIControl.IndicateControlParameterUI _indicateTempParameterUI;
        private GCUIControl.IndicateControlParameterUI _indicateStrengthParameterUI;
        private GCUIControl.NoArgCommandButton _zeroFreeButton;
        private GCUIControl.NoArgCommandButton _zeroButton;
        private Infragistics.Win.Misc.UltraPanel _commandBtnPanel;
        private Infragistics.Win.Misc.UltraPanel _detOnOffBtnPanel;
        private GCUIControl.OnOffBoolStateButton _detOnfOffButton;
        private Infragistics.Win.Misc.UltraPanel _flameBtnPanel;
        private GCUIControl.OnOffBoolStateButton _flameOnOffButton;
        private Infragistics.Win.Misc.UltraPanel _powCtrlBtnPanel;
        private GCUIControl.OnOffBoolStateButton _powerControlButton;
        private Infragistics.Win.Misc.UltraPanel _adjustBtnPanel;
        private GCUIControl.OnOffBoolStateButton _adjustButton;
        private Infragistics.Win.Misc.UltraPanel _plazmaBtnPanel;
        private GCUIControl.OnOffBoolStateButton _plazmaOnOffButton;
        private IndicateControlParameterWithBtn _indicateRefGasParamUI;
        private IndicateControlParameterWithBtn _indicateDischargeGasParamUI;
        private IndicateControlParameterWithBtn _indicateAirFlowParamUI;
        private IndicateControlParameterWithBtn _indicateH2FlowParamUI;
        private IndicateControlParameterWithBtn _indicateMakupFlowParamUI;
        private GCUIControl.IndicateControlParameterUI _indicatePreTempParamUI;
        private IndicateControlParameterWithBtn _indicateECDGasParamUI;
    }
}
