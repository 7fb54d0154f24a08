namespace Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay
{
    partial class IndicateControlRelayUI
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _lbMonitor;
        private Infragistics.Win.Misc.UltraLabel _lbName;
        private Infragistics.Win.Misc.UltraButton _btCommand;
        private System.Windows.Forms.ToolTip _toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._lbMonitor = new Infragistics.Win.Misc.UltraLabel();
            this._lbName = new Infragistics.Win.Misc.UltraLabel();
            this._btCommand = new Infragistics.Win.Misc.UltraButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _lbMonitor
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this._lbMonitor.Appearance = appearance1;
            this._lbMonitor.Location = new System.Drawing.Point(100, 0);
            this._lbMonitor.Margin = new System.Windows.Forms.Padding(0);
            this._lbMonitor.Name = "_lbMonitor";
            this._lbMonitor.Size = new System.Drawing.Size(90, 20);
            this._lbMonitor.TabIndex = 3;
            this._lbMonitor.Text = "3.1415";
            // 
            // _lbName
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this._lbName.Appearance = appearance2;
            this._lbName.Location = new System.Drawing.Point(0, 0);
            this._lbName.Margin = new System.Windows.Forms.Padding(0);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(100, 20);
            this._lbName.TabIndex = 2;
            this._lbName.Text = "Name";
            // 
            // _btCommand
            // 
            this._btCommand.AcceptsFocus = false;
            appearance3.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(200, 216, 236);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(33, 36, 38);
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._btCommand.Appearance = appearance3;
            this._btCommand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance4.BackColor = System.Drawing.Color.FromArgb(76, 90, 131);
            this._btCommand.HotTrackAppearance = appearance4;
            this._btCommand.ImageSize = new System.Drawing.Size(24, 24);
            this._btCommand.Location = new System.Drawing.Point(190, 0);
            this._btCommand.Margin = new System.Windows.Forms.Padding(0);
            this._btCommand.Name = "_btCommand";
            appearance5.BackColor = System.Drawing.Color.FromArgb(48, 82, 179);
            appearance5.BorderColor = System.Drawing.Color.FromArgb(33, 36, 38);
            this._btCommand.PressedAppearance = appearance5;
            this._btCommand.Size = new System.Drawing.Size(90, 20);
            this._btCommand.TabIndex = 4;
            this._btCommand.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btCommand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btCommand.Click += new System.EventHandler(this._btCommand_Click);
            // 
            // IndicateControlRelayUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._btCommand);
            this.Controls.Add(this._lbMonitor);
            this.Controls.Add(this._lbName);
            this.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IndicateControlRelayUI";
            this.Size = new System.Drawing.Size(280, 20);
            this.ResumeLayout(false);
        }
    }
}
