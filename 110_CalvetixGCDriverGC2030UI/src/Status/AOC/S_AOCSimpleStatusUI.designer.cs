namespace Calvetix.GCDriver.GC2030UI.Status.AOC
{
    partial class S_AOCSimpleStatusUI
    {
         
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード
        private void InitializeComponent()
        {
            this._indicateVialNo = new IndicateAOCControlParameterUI();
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
            this._devicePanel.Size = new System.Drawing.Size(145, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AOCIcon;
            this._deviceInfoControl.Size = new System.Drawing.Size(145, 35);
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(145, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateVialNo);
            this._statusPanel.Size = new System.Drawing.Size(145, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(96, 1);
            // 
            // _indicateVialNo
            // 
            this._indicateVialNo.CustomButtonCaption = null;
            this._indicateVialNo.DisconnectStatusSumamry = null;
            this._indicateVialNo.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateVialNo.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateVialNo.ID_CMD_Set = null;
            this._indicateVialNo.ID_Monitor = null;
            this._indicateVialNo.ID_Ready = null;
            this._indicateVialNo.ID_Settings = null;
            this._indicateVialNo.ID_StatusSummary = null;
            this._indicateVialNo.IsEnabled = false;
            this._indicateVialNo.IsReady = true;
            this._indicateVialNo.Location = new System.Drawing.Point(0, 0);
            this._indicateVialNo.Margin = new System.Windows.Forms.Padding(0);
            this._indicateVialNo.MonitorValue = "";
            this._indicateVialNo.Name = "_indicateVialNo";
            this._indicateVialNo.SettingDialogCaption = "";
            this._indicateVialNo.SettingsValue = "";
            this._indicateVialNo.Size = new System.Drawing.Size(145, 38);
            this._indicateVialNo.StatusSummary = null;
            this._indicateVialNo.TabIndex = 0;
            // 
            // S_AOCSimpleStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_AOCSimpleStatusUI";
            this.Size = new System.Drawing.Size(145, 151);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private IndicateAOCControlParameterUI _indicateVialNo;
    }
}
