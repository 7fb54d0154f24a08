namespace Calvetix.DriverDeployment
{
    partial class WelcomeUI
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
            this._labelMain = new System.Windows.Forms.Label();
            this._labelDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _labelMain
            // 
            this._labelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelMain.BackColor = System.Drawing.Color.Transparent;
            this._labelMain.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._labelMain.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._labelMain.Location = new System.Drawing.Point(173, 34);
            this._labelMain.Name = "_labelMain";
            this._labelMain.Size = new System.Drawing.Size(297, 70);
            this._labelMain.TabIndex = 0;
            this._labelMain.Text = "label1";
            // 
            // _labelDescription
            // 
            this._labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelDescription.BackColor = System.Drawing.Color.Transparent;
            this._labelDescription.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._labelDescription.Location = new System.Drawing.Point(173, 121);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(297, 70);
            this._labelDescription.TabIndex = 1;
            this._labelDescription.Text = "label1";
            // 
            // WelcomeUI
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::Calvetix.DriverDeployment.Properties.Resources.dialog;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._labelMain);
            this.Name = "WelcomeUI";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _labelMain;
        private System.Windows.Forms.Label _labelDescription;
    }
}
