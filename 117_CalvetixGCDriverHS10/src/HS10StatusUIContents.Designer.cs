namespace Calvetix.GCDriver.HS10
{
    partial class HS10StatusUIContents
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _ovenTemp;
        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _sampleLineTemp;
        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _transferLineTemp;
        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _pressure;
        private Calvetix.GCDriver.GCUIControl.IndicateLineNoUI _lineIndicator;
        private Calvetix.GCDriver.GCUIControl.LaunchFormButton _valveSettingsButton;
        private Calvetix.GCDriver.GCUIControl.LaunchFormButton _consumablesButton;
        private IndicateVialUI _vialIndicator;
        private Infragistics.Win.Misc.UltraPanel _pnlLine;
        private Calvetix.GCDriver.GCUIControl.OnOffStringStateButton _ovenOn;
        private Calvetix.GCDriver.GCUIControl.NoArgCommandButton _turnTray;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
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
            this._lineIndicator = new Calvetix.GCDriver.GCUIControl.IndicateLineNoUI();
            this._pressure = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._transferLineTemp = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._sampleLineTemp = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._ovenTemp = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._pnlLine = new Infragistics.Win.Misc.UltraPanel();
            this._vialIndicator = new Calvetix.GCDriver.HS10.IndicateVialUI();
            this._ovenOn = new Calvetix.GCDriver.GCUIControl.OnOffStringStateButton();
            this._consumablesButton = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
            this._valveSettingsButton = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
            this._turnTray = new Calvetix.GCDriver.GCUIControl.NoArgCommandButton();
            this._pnlLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lineIndicator
            // 
            this._lineIndicator.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lineIndicator.ID_Monitor = "LineNo";
            this._lineIndicator.Location = new System.Drawing.Point(391, 1);
            this._lineIndicator.Margin = new System.Windows.Forms.Padding(1);
            this._lineIndicator.Name = "_lineIndicator";
            this._lineIndicator.Size = new System.Drawing.Size(48, 16);
            this._lineIndicator.TabIndex = 8;
            // 
            // _pressure
            // 
            this._pressure.CustomButtonCaption = null;
            this._pressure.DisconnectStatusSumamry = "NotConnected";
            this._pressure.EnableMonitorValue = true;
            this._pressure.EnableSettingsValue = true;
            this._pressure.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pressure.ID_CMD_Set = null;
            this._pressure.ID_Monitor = "PressureProfileMonitor";
            this._pressure.ID_Ready = "";
            this._pressure.ID_Settings = "";
            this._pressure.ID_StatusSummary = "HS10StatusSummary";
            this._pressure.IsEnabled = true;
            this._pressure.IsReady = true;
            this._pressure.Location = new System.Drawing.Point(222, 38);
            this._pressure.Margin = new System.Windows.Forms.Padding(0);
            this._pressure.MonitorValue = "";
            this._pressure.Name = "_pressure";
            this._pressure.SettingDialogCaption = "";
            this._pressure.SettingsValue = "";
            this._pressure.Size = new System.Drawing.Size(165, 36);
            this._pressure.StatusSummary = null;
            this._pressure.TabIndex = 5;
            // 
            // _transferLineTemp
            // 
            this._transferLineTemp.CustomButtonCaption = null;
            this._transferLineTemp.DisconnectStatusSumamry = "NotConnected";
            this._transferLineTemp.EnableMonitorValue = true;
            this._transferLineTemp.EnableSettingsValue = true;
            this._transferLineTemp.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._transferLineTemp.ID_CMD_Set = "SetTransferLineTemp";
            this._transferLineTemp.ID_Monitor = "TransferLineTempMonitor";
            this._transferLineTemp.ID_Ready = "TransferLineTempReady";
            this._transferLineTemp.ID_Settings = "TransferLineTempSettings";
            this._transferLineTemp.ID_StatusSummary = "HS10StatusSummary";
            this._transferLineTemp.IsEnabled = true;
            this._transferLineTemp.IsReady = true;
            this._transferLineTemp.Location = new System.Drawing.Point(0, 114);
            this._transferLineTemp.Margin = new System.Windows.Forms.Padding(0);
            this._transferLineTemp.MonitorValue = "";
            this._transferLineTemp.Name = "_transferLineTemp";
            this._transferLineTemp.SettingDialogCaption = "";
            this._transferLineTemp.SettingsValue = "";
            this._transferLineTemp.Size = new System.Drawing.Size(165, 38);
            this._transferLineTemp.StatusSummary = null;
            this._transferLineTemp.TabIndex = 2;
            // 
            // _sampleLineTemp
            // 
            this._sampleLineTemp.CustomButtonCaption = null;
            this._sampleLineTemp.DisconnectStatusSumamry = "NotConnected";
            this._sampleLineTemp.EnableMonitorValue = true;
            this._sampleLineTemp.EnableSettingsValue = true;
            this._sampleLineTemp.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._sampleLineTemp.ID_CMD_Set = "SetSampleLineTemp";
            this._sampleLineTemp.ID_Monitor = "SampleLineTempMonitor";
            this._sampleLineTemp.ID_Ready = "SampleLineTempReady";
            this._sampleLineTemp.ID_Settings = "SampleLineTempSettings";
            this._sampleLineTemp.ID_StatusSummary = "HS10StatusSummary";
            this._sampleLineTemp.IsEnabled = true;
            this._sampleLineTemp.IsReady = true;
            this._sampleLineTemp.Location = new System.Drawing.Point(0, 76);
            this._sampleLineTemp.Margin = new System.Windows.Forms.Padding(0);
            this._sampleLineTemp.MonitorValue = "";
            this._sampleLineTemp.Name = "_sampleLineTemp";
            this._sampleLineTemp.SettingDialogCaption = "";
            this._sampleLineTemp.SettingsValue = "";
            this._sampleLineTemp.Size = new System.Drawing.Size(165, 38);
            this._sampleLineTemp.StatusSummary = null;
            this._sampleLineTemp.TabIndex = 1;
            // 
            // _ovenTemp
            // 
            this._ovenTemp.CustomButtonCaption = null;
            this._ovenTemp.DisconnectStatusSumamry = "NotConnected";
            this._ovenTemp.EnableMonitorValue = true;
            this._ovenTemp.EnableSettingsValue = true;
            this._ovenTemp.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ovenTemp.ID_CMD_Set = "SetOvenTemp";
            this._ovenTemp.ID_Monitor = "OvenTempMonitor";
            this._ovenTemp.ID_Ready = "OvenTempReady";
            this._ovenTemp.ID_Settings = "OvenTempSettings";
            this._ovenTemp.ID_StatusSummary = "HS10StatusSummary";
            this._ovenTemp.IsEnabled = true;
            this._ovenTemp.IsReady = true;
            this._ovenTemp.Location = new System.Drawing.Point(0, 38);
            this._ovenTemp.Margin = new System.Windows.Forms.Padding(0);
            this._ovenTemp.MonitorValue = "";
            this._ovenTemp.Name = "_ovenTemp";
            this._ovenTemp.SettingDialogCaption = "";
            this._ovenTemp.SettingsValue = "";
            this._ovenTemp.Size = new System.Drawing.Size(165, 36);
            this._ovenTemp.StatusSummary = null;
            this._ovenTemp.TabIndex = 0;
            // 
            // _pnlLine
            // 
            this._pnlLine.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._pnlLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._pnlLine.Location = new System.Drawing.Point(220, 5);
            this._pnlLine.Name = "_pnlLine";
            this._pnlLine.Size = new System.Drawing.Size(1, 144);
            this._pnlLine.TabIndex = 14;
            // 
            // _vialIndicator
            // 
            this._vialIndicator.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._vialIndicator.ID_Monitor = "VialStatusCollection";
            this._vialIndicator.Location = new System.Drawing.Point(0, 0);
            this._vialIndicator.Margin = new System.Windows.Forms.Padding(0);
            this._vialIndicator.Name = "_vialIndicator";
            this._vialIndicator.Size = new System.Drawing.Size(120, 38);
            this._vialIndicator.TabIndex = 13;
            // 
            // _ovenOn
            // 
            this._ovenOn.ID_CMD_Set = "HeaterOn";
            this._ovenOn.ID_Monitor = "HeaterState";
            this._ovenOn.Image_Off = global::Calvetix.GCDriver.HS10.Properties.Resources.OFF;
            this._ovenOn.Image_Off_Large = global::Calvetix.GCDriver.HS10.Properties.Resources.OFF_L;
            this._ovenOn.Image_On = global::Calvetix.GCDriver.HS10.Properties.Resources.ON;
            this._ovenOn.Image_On_Large = global::Calvetix.GCDriver.HS10.Properties.Resources.ON_L;
            this._ovenOn.IsEnabled = true;
            this._ovenOn.Location = new System.Drawing.Point(120, 6);
            this._ovenOn.Margin = new System.Windows.Forms.Padding(0);
            this._ovenOn.Name = "_ovenOn";
            this._ovenOn.OffStateString = "Off";
            this._ovenOn.OnOffState = "Off";
            this._ovenOn.Size = new System.Drawing.Size(32, 32);
            this._ovenOn.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._ovenOn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._ovenOn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._ovenOn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._ovenOn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._ovenOn.TabIndex = 15;
            // 
            // _consumablesButton
            // 
            this._consumablesButton.AbstructImage = null;
            this._consumablesButton.AbstructImage_Large = null;
            this._consumablesButton.AbstructSize = new System.Drawing.Size(30, 30);
            this._consumablesButton.AbstructSize_Large = new System.Drawing.Size(40, 40);
            this._consumablesButton.Image = global::Calvetix.GCDriver.HS10.Properties.Resources.Consumables;
            this._consumablesButton.Image_Large = global::Calvetix.GCDriver.HS10.Properties.Resources.Consumables_L;
            this._consumablesButton.Location = new System.Drawing.Point(282, 6);
            this._consumablesButton.Margin = new System.Windows.Forms.Padding(0);
            this._consumablesButton.Name = "_consumablesButton";
            this._consumablesButton.Size = new System.Drawing.Size(32, 32);
            this._consumablesButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._consumablesButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._consumablesButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._consumablesButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._consumablesButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._consumablesButton.TabIndex = 12;
            // 
            // _valveSettingsButton
            // 
            this._valveSettingsButton.AbstructImage = null;
            this._valveSettingsButton.AbstructImage_Large = null;
            this._valveSettingsButton.AbstructSize = new System.Drawing.Size(30, 30);
            this._valveSettingsButton.AbstructSize_Large = new System.Drawing.Size(40, 40);
            this._valveSettingsButton.Image = global::Calvetix.GCDriver.HS10.Properties.Resources.Valve;
            this._valveSettingsButton.Image_Large = global::Calvetix.GCDriver.HS10.Properties.Resources.Valve_L;
            this._valveSettingsButton.Location = new System.Drawing.Point(240, 6);
            this._valveSettingsButton.Margin = new System.Windows.Forms.Padding(0);
            this._valveSettingsButton.Name = "_valveSettingsButton";
            this._valveSettingsButton.Size = new System.Drawing.Size(32, 32);
            this._valveSettingsButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._valveSettingsButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._valveSettingsButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._valveSettingsButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._valveSettingsButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._valveSettingsButton.TabIndex = 11;
            // 
            // _turnTray
            // 
            this._turnTray.ID_CMD_Set = "TurnTray";
            this._turnTray.ID_Monitor = "TrayState";
            this._turnTray.Image = global::Calvetix.GCDriver.HS10.Properties.Resources.Tray;
            this._turnTray.Image_Large = global::Calvetix.GCDriver.HS10.Properties.Resources.Tray_L;
            this._turnTray.IsEnabled = true;
            this._turnTray.Location = new System.Drawing.Point(179, 22);
            this._turnTray.Margin = new System.Windows.Forms.Padding(0);
            this._turnTray.Name = "_turnTray";
            this._turnTray.Size = new System.Drawing.Size(32, 32);
            this._turnTray.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._turnTray.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._turnTray.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._turnTray.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._turnTray.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._turnTray.TabIndex = 17;
            // 
            // HS10StatusUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._turnTray);
            this.Controls.Add(this._ovenOn);
            this.Controls.Add(this._pnlLine);
            this.Controls.Add(this._lineIndicator);
            this.Controls.Add(this._vialIndicator);
            this.Controls.Add(this._consumablesButton);
            this.Controls.Add(this._valveSettingsButton);
            this.Controls.Add(this._pressure);
            this.Controls.Add(this._transferLineTemp);
            this.Controls.Add(this._sampleLineTemp);
            this.Controls.Add(this._ovenTemp);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HS10StatusUIContents";
            this.Size = new System.Drawing.Size(440, 154);
            this._pnlLine.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
