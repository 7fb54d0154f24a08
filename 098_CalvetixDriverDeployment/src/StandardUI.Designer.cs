namespace Calvetix.DriverDeployment
{
    partial class StandardUI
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
            this._labelDescription = new System.Windows.Forms.Label();
            this._labelTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _labelDescription
            // 
            this._labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelDescription.BackColor = System.Drawing.Color.Transparent;
            this._labelDescription.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._labelDescription.Location = new System.Drawing.Point(31, 78);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(429, 209);
            this._labelDescription.TabIndex = 3;
            this._labelDescription.Text = "label1";
            // 
            // _labelTitle
            // 
            this._labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelTitle.BackColor = System.Drawing.Color.Transparent;
            this._labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._labelTitle.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._labelTitle.Location = new System.Drawing.Point(24, 7);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(397, 49);
            this._labelTitle.TabIndex = 4;
            this._labelTitle.Text = "label1";
            // 
            // StandardUI
            // 
            this.BackgroundImage = global::Calvetix.DriverDeployment.Properties.Resources.banner;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this._labelTitle);
            this.Controls.Add(this._labelDescription);
            this.Name = "StandardUI";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _labelDescription;
        private System.Windows.Forms.Label _labelTitle;
    }
}
