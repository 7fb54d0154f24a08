namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    partial class ConfigDialogView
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

        private void InitializeComponent()
        {
            this.ultraTabControl_Pages = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraButton_OK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton_Cancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton_Help = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl_Pages)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabControl_Pages
            // 
            this.ultraTabControl_Pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTabControl_Pages.Location = new System.Drawing.Point(12, 12);
            this.ultraTabControl_Pages.Name = "ultraTabControl_Pages";
            this.ultraTabControl_Pages.Size = new System.Drawing.Size(345, 244);
            this.ultraTabControl_Pages.TabIndex = 0;
            this.ultraTabControl_Pages.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.ultraTabControl_Pages_ActiveTabChanging);
            this.ultraTabControl_Pages.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.ultraTabControl_Pages_ActiveTabChanged);
            // 
            // ultraButton_OK
            // 
            this.ultraButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton_OK.Location = new System.Drawing.Point(120, 262);
            this.ultraButton_OK.Name = "ultraButton_OK";
            this.ultraButton_OK.Size = new System.Drawing.Size(75, 23);
            this.ultraButton_OK.TabIndex = 1;
            this.ultraButton_OK.Text = "OK";
            this.ultraButton_OK.Click += new System.EventHandler(this.ultraButton_OK_Click);
            // 
            // ultraButton_Cancel
            // 
            this.ultraButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton_Cancel.Location = new System.Drawing.Point(201, 262);
            this.ultraButton_Cancel.Name = "ultraButton_Cancel";
            this.ultraButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.ultraButton_Cancel.TabIndex = 2;
            this.ultraButton_Cancel.Text = "Cancel";
            // 
            // ultraButton_Help
            // 
            this.ultraButton_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton_Help.Location = new System.Drawing.Point(282, 262);
            this.ultraButton_Help.Name = "ultraButton_Help";
            this.ultraButton_Help.Size = new System.Drawing.Size(75, 23);
            this.ultraButton_Help.TabIndex = 3;
            this.ultraButton_Help.Text = "Help";
            this.ultraButton_Help.Click += new System.EventHandler(this.ultraButton_Help_Click);
            // 
            // ConfigDialogView
            // 
            this.AcceptButton = this.ultraButton_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraButton_Cancel;
            this.ClientSize = new System.Drawing.Size(369, 297);
            this.Controls.Add(this.ultraButton_OK);
            this.Controls.Add(this.ultraButton_Help);
            this.Controls.Add(this.ultraButton_Cancel);
            this.Controls.Add(this.ultraTabControl_Pages);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(385, 335);
            this.Name = "ConfigDialogView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ConfigDialogView";
            this.Load += new System.EventHandler(this.ConfigDialogView_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigDialogView_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl_Pages)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl_Pages;
        private Infragistics.Win.Misc.UltraButton ultraButton_OK;
        private Infragistics.Win.Misc.UltraButton ultraButton_Cancel;
        private Infragistics.Win.Misc.UltraButton ultraButton_Help;
    }
}
