namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    partial class InstrumentsConfigPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            this._ultraPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._ultraPanel.Location = new System.Drawing.Point(12, 12);
            this._ultraPanel.Name = "_ultraPanel";
            this._ultraPanel.Size = new System.Drawing.Size(276, 276);
            this._ultraPanel.TabIndex = 0;
            // 
            // InstrumentsConfigPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanel);
            this.Name = "InstrumentsConfigPage";
            this.Size = new System.Drawing.Size(300, 300);
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
    }
}
