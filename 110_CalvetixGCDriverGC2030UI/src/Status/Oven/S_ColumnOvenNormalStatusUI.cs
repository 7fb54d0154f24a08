/*
 * Normal column-oven status panel built on ColumnOvenStatusUIBase. It adds one parameter
 * indicator, bound to the SetTemp_Oven set command, to the status panel. It also hides the
 * line-number indicator and hands the new indicator to SetColumnStatusID.
 */
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Properties;
using Calvetix.GCDriver.GCUIControl;

namespace Calvetix.GCDriver.GC2030UI.Status.Oven
{
    /// <summary>
    /// オーブン状態表示(通常)
    /// </summary>
    public class S_ColumnOvenNormalStatusUI : ColumnOvenStatusUIBase
    {
        private System.ComponentModel.IContainer components;
        private IndicateControlParameterUI _indicateOvenParamCtrl;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S_ColumnOvenNormalStatusUI(GCZStatusData refStatusData):base(refStatusData)
        {
            InitializeComponent();
            // This call must follow InitializeComponent, because the indicator does not exist
            // before then.
            SetColumnStatusID(this._indicateOvenParamCtrl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._indicateOvenParamCtrl = new IndicateControlParameterUI();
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
            this._devicePanel.Size = new System.Drawing.Size(220, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Resources.OvenIcon;
            this._deviceInfoControl.NameVisible = false;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(220, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateOvenParamCtrl);
            this._statusPanel.Size = new System.Drawing.Size(220, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Visible = false;
            // 
            // _indicateOvenParamCtrl
            // 
            this._indicateOvenParamCtrl.CustomButtonCaption = null;
            this._indicateOvenParamCtrl.DisconnectStatusSumamry = null;
            this._indicateOvenParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateOvenParamCtrl.EnableMonitorValue = true;
            this._indicateOvenParamCtrl.EnableSettingsValue = true;
            this._indicateOvenParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateOvenParamCtrl.ID_CMD_Set = "SetTemp_Oven";
            this._indicateOvenParamCtrl.ID_Monitor = null;
            this._indicateOvenParamCtrl.ID_Ready = null;
            this._indicateOvenParamCtrl.ID_Settings = null;
            this._indicateOvenParamCtrl.ID_StatusSummary = null;
            this._indicateOvenParamCtrl.IsEnabled = true;
            this._indicateOvenParamCtrl.IsReady = true;
            this._indicateOvenParamCtrl.Location = new System.Drawing.Point(0, 0);
            this._indicateOvenParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateOvenParamCtrl.MonitorValue = "";
            this._indicateOvenParamCtrl.Name = "_indicateOvenParamCtrl";
            this._indicateOvenParamCtrl.SettingDialogCaption = "";
            this._indicateOvenParamCtrl.SettingsValue = "";
            this._indicateOvenParamCtrl.Size = new System.Drawing.Size(220, 35);
            this._indicateOvenParamCtrl.StatusSummary = null;
            this._indicateOvenParamCtrl.TabIndex = 2;
            // 
            // S_ColumnOvenNormalStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_ColumnOvenNormalStatusUI";
            this.Size = new System.Drawing.Size(220, 151);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
