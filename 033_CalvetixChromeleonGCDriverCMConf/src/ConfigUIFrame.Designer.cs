namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    partial class ConfigUIFrame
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUIFrame));
            this.ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraHelpButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraCancelButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraOKButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel
            // 
            resources.ApplyResources(this.ultraPanel, "_ultraPanel");
            this.ultraPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPanel.Name = "_ultraPanel";
            // 
            // ultraHelpButton
            // 
            resources.ApplyResources(this.ultraHelpButton, "_ultraHelpButton");
            this.ultraHelpButton.Name = "_ultraHelpButton";
            this.ultraHelpButton.Click += new System.EventHandler(this.ultraHelpButton_Click);
            // 
            // ultraCancelButton
            // 
            resources.ApplyResources(this.ultraCancelButton, "_ultraCancelButton");
            this.ultraCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraCancelButton.Name = "_ultraCancelButton";
            this.ultraCancelButton.Click += new System.EventHandler(this.ultraCancelButton_Click);
            // 
            // ultraOKButton
            // 
            resources.ApplyResources(this.ultraOKButton, "_ultraOKButton");
            this.ultraOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraOKButton.Name = "_ultraOKButton";
            this.ultraOKButton.Click += new System.EventHandler(this.ultraOKButton_Click);
            // 
            // ConfigUIFrame
            // 
            this.AcceptButton = this.ultraOKButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.ultraCancelButton;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.ultraPanel);
            this.Controls.Add(this.ultraOKButton);
            this.Controls.Add(this.ultraCancelButton);
            this.Controls.Add(this.ultraHelpButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigUIFrame";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraButton ultraHelpButton;
        private Infragistics.Win.Misc.UltraButton ultraCancelButton;
        private Infragistics.Win.Misc.UltraButton ultraOKButton;
        private Infragistics.Win.Misc.UltraPanel ultraPanel;
    }
}
