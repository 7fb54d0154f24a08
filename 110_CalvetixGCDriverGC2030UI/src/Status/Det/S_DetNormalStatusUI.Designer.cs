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
    public class S_DetNormalStatusUI : DetStatusUIBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        IndicateControlParameterUI _indicatePreTempParamUI;
        IndicateControlParameterUI _indicateTempParameterUI;
        IndicateControlParameterUI _indicateStrengthParameterUI;
        private NoArgCommandButton _zeroFreeButton;
        private NoArgCommandButton _zeroButton;
        public S_DetNormalStatusUI(GCZStatusData refStatusData, DetStatus detStatusData, DetModuleConfig detConfigData, IViewModelStruct configViewModel, string deviceName)
            : base(refStatusData, detStatusData, detConfigData, deviceName)
        {
            this.InitializeComponent();
            this._zeroButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_ZEROPOINTADJUST_DET,
                ((int)detConfigData.Port.GetEnumValue()).ToString("D"));
            this._zeroFreeButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_ZEROPOINTADJUST_FREE_DET,
                ((int)detConfigData.Port.GetEnumValue()).ToString("D"));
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._indicateStrengthParameterUI = new IndicateControlParameterUI();
            this._indicatePreTempParamUI = new IndicateControlParameterUI();
            this._indicateTempParameterUI = new IndicateControlParameterUI();
            this._zeroFreeButton = new NoArgCommandButton();
            this._zeroButton = new NoArgCommandButton();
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
            // 
            // _devicePanel.ClientArea
            // 
            this._devicePanel.ClientArea.Controls.Add(this._zeroFreeButton);
            this._devicePanel.ClientArea.Controls.Add(this._zeroButton);
            this._devicePanel.Size = new System.Drawing.Size(220, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Properties.Resources.DetIcon;
            this._deviceInfoControl.Size = new System.Drawing.Size(76, 35);
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(220, 151);
            // 
            // _statusPanel
            // 
            // 
            // _statusPanel.ClientArea
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicatePreTempParamUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateTempParameterUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateStrengthParameterUI);
            this._statusPanel.Size = new System.Drawing.Size(220, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(171, 1);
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
            this._indicateStrengthParameterUI.TabIndex = 8;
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
            this._indicatePreTempParamUI.TabIndex = 10;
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
            this._indicateTempParameterUI.TabIndex = 9;
            // 
            // _zeroFreeButton
            // 
            this._zeroFreeButton.ID_CMD_Set = "";
            this._zeroFreeButton.ID_Monitor = "";
            this._zeroFreeButton.Image = Properties.Resources.DetZeroOFF;
            this._zeroFreeButton.Image_Large = Properties.Resources.DetZeroOFF_L;
            this._zeroFreeButton.IsEnabled = true;
            this._zeroFreeButton.Location = new System.Drawing.Point(127, 2);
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
            this._zeroButton.Image = Properties.Resources.DetZero;
            this._zeroButton.Image_Large = Properties.Resources.DetZero_L;
            this._zeroButton.IsEnabled = true;
            this._zeroButton.Location = new System.Drawing.Point(89, 2);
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
            // S_DetNormalStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_DetNormalStatusUI";
            this.Size = new System.Drawing.Size(220, 151);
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
