namespace Calvetix.LCDriver.CBM20A.Pump
{
    partial class ConfigUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel _ultraLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextPumpMode;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private PumpTypeUI _pumpTypeUI;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            this._ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextPumpMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._pumpTypeUI = new PumpTypeUI();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPumpMode)).BeginInit();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextPumpMode);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraLabel);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral
            // 
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraPanel);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabel
            // 
            resources.ApplyResources(appearance, "appearance1");
            this._ultraLabel.Appearance = appearance;
            resources.ApplyResources(this._ultraLabel, "_ultraLabel");
            this._ultraLabel.Name = "_ultraLabel";
            // 
            // _ultraTextPumpMode
            // 
            resources.ApplyResources(this._ultraTextPumpMode, "_ultraTextPumpMode");
            this._ultraTextPumpMode.Name = "_ultraTextPumpMode";
            this._ultraTextPumpMode.ReadOnly = true;
            // 
            // _ultraPanel
            // 
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._pumpTypeUI);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _pumpTypeUI
            // 
            resources.ApplyResources(this._pumpTypeUI, "_pumpTypeUI");
            this._pumpTypeUI.Name = "_pumpTypeUI";
            this._pumpTypeUI.ChangedValveType += new System.EventHandler<PumpConfigUI.ChangedSolenoidValveTypeEventArgs>(this._pumpTypeUI_ChangedValveType);
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "ConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPumpMode)).EndInit();
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
