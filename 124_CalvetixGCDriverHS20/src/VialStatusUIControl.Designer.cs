namespace Calvetix.GCDriver.HS20
{
    partial class VialStatusUIControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel _lbName;
        private Infragistics.Win.Misc.UltraLabel _lbMonitor;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._lbName = new Infragistics.Win.Misc.UltraLabel();
            this._lbMonitor = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // _lbName
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this._lbName.Appearance = appearance1;
            this._lbName.Location = new System.Drawing.Point(10, 2);
            this._lbName.Margin = new System.Windows.Forms.Padding(0);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(140, 20);
            this._lbName.TabIndex = 6;
            this._lbName.Text = "Name";
            // 
            // _lbMonitor
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.Name = "Segoe UI";
            appearance2.FontData.SizeInPoints = 10.5F;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this._lbMonitor.Appearance = appearance2;
            this._lbMonitor.Location = new System.Drawing.Point(150, 2);
            this._lbMonitor.Margin = new System.Windows.Forms.Padding(0);
            this._lbMonitor.Name = "_lbMonitor";
            this._lbMonitor.Size = new System.Drawing.Size(210, 20);
            this._lbMonitor.TabIndex = 7;
            this._lbMonitor.Text = "3.1415";
            // 
            // VialStatusUIControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lbMonitor);
            this.Controls.Add(this._lbName);
            this.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "VialStatusUIControl";
            this.Size = new System.Drawing.Size(370, 25);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
