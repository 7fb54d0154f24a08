namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    partial class IndicateLineDisplayUI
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._lbLine = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // _lbLine
            // 
            appearance1.BorderColor = System.Drawing.Color.DeepSkyBlue;
            appearance1.ForeColor = System.Drawing.Color.DeepSkyBlue;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this._lbLine.Appearance = appearance1;
            this._lbLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._lbLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbLine.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbLine.Location = new System.Drawing.Point(0, 0);
            this._lbLine.Margin = new System.Windows.Forms.Padding(1);
            this._lbLine.Name = "_lbLine";
            this._lbLine.Size = new System.Drawing.Size(48, 16);
            this._lbLine.TabIndex = 0;
            this._lbLine.Text = "Line *";
            // 
            // IndicateLineDisplayUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lbLine);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IndicateLineNoUI";
            this.Size = new System.Drawing.Size(48, 16);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel _lbLine;
    }
}
