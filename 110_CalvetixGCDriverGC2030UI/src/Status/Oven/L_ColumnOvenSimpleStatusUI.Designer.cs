namespace Calvetix.GCDriver.GC2030UI.Status.Oven
{
    using Calvetix.GCDriver.GC2030UI.Properties;

    public class L_ColumnOvenSimpleStatusUI : ColumnOvenStatusUIBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateOvenParamCtrl;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="refStatusData">ステータスデータ</param>
        public L_ColumnOvenSimpleStatusUI(Calvetix.GCDriver.GC2030Status.GCZStatusData refStatusData)
            : base(refStatusData)
        {
            this.InitializeComponent();
            this.SetColumnStatusID(_indicateOvenParamCtrl);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._indicateOvenParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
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
            this._devicePanel.Size = new System.Drawing.Size(197, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Resources.OvenIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(197, 205);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateOvenParamCtrl);
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(197, 160);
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
            this._indicateOvenParamCtrl.Size = new System.Drawing.Size(197, 38);
            this._indicateOvenParamCtrl.StatusSummary = null;
            this._indicateOvenParamCtrl.TabIndex = 8;
            // 
            // L_ColumnOvenSimpleStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_ColumnOvenSimpleStatusUI";
            this.Size = new System.Drawing.Size(197, 205);
            // 
            // パネル終了
            // 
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
