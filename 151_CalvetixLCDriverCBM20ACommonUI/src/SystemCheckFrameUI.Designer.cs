namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    partial class SystemCheckFrameUI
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckFrameUI));
            this._ultraPanelUI = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonInitialize = new Infragistics.Win.Misc.UltraButton();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelUI.SuspendLayout();
            this._ultraPanelButtons.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelUI
            // 
            resources.ApplyResources(this._ultraPanelUI, "_ultraPanelUI");
            this._ultraPanelUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelUI.Name = "_ultraPanelUI";
            // 
            // _ultraPanelButtons
            // 
            resources.ApplyResources(this._ultraPanelButtons, "_ultraPanelButtons");
            this._ultraPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelButtons.Name = "_ultraPanelButtons";
            // 
            // ultraButtonHelp
            // 
            resources.ApplyResources(this.ultraButtonHelp, "ultraButtonHelp");
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // _ultraButtonCancel
            // 
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
            this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            this._ultraButtonCancel.Click += new System.EventHandler(this._ultraButtonCancel_Click);
            // 
            // _ultraButtonOK
            // 
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
            this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Click += new System.EventHandler(this._ultraButtonOK_Click);
            // 
            // _ultraButtonInitialize
            // 
            resources.ApplyResources(this._ultraButtonInitialize, "_ultraButtonInitialize");
            this._ultraButtonInitialize.Name = "_ultraButtonInitialize";
            this._ultraButtonInitialize.Click += new System.EventHandler(this._ultraButtonInitialize_Click);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelButtons, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelUI, 0, 0);
            this._tableLayoutPanel.MinimumSize = new System.Drawing.Size(10, 10);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // SystemCheckFrameUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ultraButtonCancel;
            this.Controls.Add(this._ultraButtonInitialize);
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this.ultraButtonHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SystemCheckFrameUI";
            this.Load += new System.EventHandler(this.SystemCheckFrameUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SystemCheckFrameUI_HelpRequested);
            this._ultraPanelUI.ResumeLayout(false);
            this._ultraPanelUI.PerformLayout();
            this._ultraPanelButtons.ResumeLayout(false);
            this._ultraPanelButtons.PerformLayout();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected Infragistics.Win.Misc.UltraPanel _ultraPanelUI;
        protected Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonInitialize;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelButtons;
    }
}
