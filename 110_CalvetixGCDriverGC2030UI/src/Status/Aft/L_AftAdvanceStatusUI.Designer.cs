using Calvetix.GCDriver.GC2030UI.Status.Common;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;


namespace Calvetix.GCDriver.GC2030UI.Status.Aft
{
    partial class L_AftAdvanceStatusUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateBackFlashStartParamUI;
        private Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn _indicateDivPressParamUI;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this._indicateBackFlashStartParamUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicateDivPressParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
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
            this._devicePanel.Size = new System.Drawing.Size(589, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AftIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(589, 205);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateBackFlashStartParamUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateDivPressParamUI);
            // 
            // _statusPanel.ClientArea
            // 
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(589, 160);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(540, 1);
            // 
            // _indicateBackFlashStartParamUI
            // 
            this._indicateBackFlashStartParamUI.CustomButtonCaption = null;
            this._indicateBackFlashStartParamUI.DisconnectStatusSumamry = null;
            this._indicateBackFlashStartParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateBackFlashStartParamUI.EnableMonitorValue = true;
            this._indicateBackFlashStartParamUI.EnableSettingsValue = true;
            this._indicateBackFlashStartParamUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateBackFlashStartParamUI.ID_CMD_Set = null;
            this._indicateBackFlashStartParamUI.ID_Monitor = null;
            this._indicateBackFlashStartParamUI.ID_Ready = null;
            this._indicateBackFlashStartParamUI.ID_Settings = null;
            this._indicateBackFlashStartParamUI.ID_StatusSummary = null;
            this._indicateBackFlashStartParamUI.IsEnabled = false;
            this._indicateBackFlashStartParamUI.IsReady = true;
            this._indicateBackFlashStartParamUI.Location = new System.Drawing.Point(0, 45);
            this._indicateBackFlashStartParamUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateBackFlashStartParamUI.MonitorValue = "";
            this._indicateBackFlashStartParamUI.Name = "_indicateBackFlashStartParamUI";
            this._indicateBackFlashStartParamUI.SettingDialogCaption = "";
            this._indicateBackFlashStartParamUI.SettingsValue = "";
            this._indicateBackFlashStartParamUI.Size = new System.Drawing.Size(589, 45);
            this._indicateBackFlashStartParamUI.StatusSummary = null;
            this._indicateBackFlashStartParamUI.TabIndex = 5;
            // 
            // _indicateDivPressParamUI
            // 
            this._indicateDivPressParamUI.Btn_ID_CMD_Set = null;
            this._indicateDivPressParamUI.Btn_ID_Monitor = null;
            this._indicateDivPressParamUI.CustomButtonCaption = null;
            this._indicateDivPressParamUI.DisconnectStatusSumamry = null;
            this._indicateDivPressParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateDivPressParamUI.ID_CMD_Set = null;
            this._indicateDivPressParamUI.ID_Monitor = null;
            this._indicateDivPressParamUI.ID_Ready = null;
            this._indicateDivPressParamUI.ID_Settings = null;
            this._indicateDivPressParamUI.ID_StatusSummary = null;
            this._indicateDivPressParamUI.IsEnabled = true;
            this._indicateDivPressParamUI.IsReady = true;
            this._indicateDivPressParamUI.Location = new System.Drawing.Point(0, 0);
            this._indicateDivPressParamUI.MonitorValue = "";
            this._indicateDivPressParamUI.Name = "_indicateDivPressParamUI";
            this._indicateDivPressParamUI.SettingDialogCaption = "";
            this._indicateDivPressParamUI.SettingsValue = "";
            this._indicateDivPressParamUI.Size = new System.Drawing.Size(589, 45);
            this._indicateDivPressParamUI.StatusSummary = null;
            this._indicateDivPressParamUI.TabIndex = 4;
            // 
            // L_AftAdvanceStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_AftAdvanceStatusUI";
            this.Size = new System.Drawing.Size(589, 205);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
