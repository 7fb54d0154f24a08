namespace Calvetix.LCDriver.LCBaseUI
{
    partial class SystemCheckSettingsUI
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckSettingsUI));
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonInitialize = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._tableLayoutPanel);
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // _ultraButtonInitialize
            // 
            resources.ApplyResources(this._ultraButtonInitialize, "_ultraButtonInitialize");
            this._ultraButtonInitialize.Name = "_ultraButtonInitialize";
            this._ultraButtonInitialize.Click += new System.EventHandler(this._ultraButtonInitialize_Click);
            // 
            // _ultraButtonOK
            // 
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
            this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Click += new System.EventHandler(this._ultraButtonOK_Click);
            // 
            // _ultraButtonCancel
            // 
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
            this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            this._ultraButtonCancel.Click += new System.EventHandler(this._ultraButtonCancel_Click);
            // 
            // _ultraButtonHelp
            // 
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
            // 
            // SystemCheckSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ultraButtonCancel;
            this.Controls.Add(this._ultraButtonHelp);
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._ultraButtonInitialize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SystemCheckSettingsUI";
            this.Load += new System.EventHandler(this.SystemCheckSettingsUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SystemCheckSettingsUI_HelpRequested);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonInitialize;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
    }
}
