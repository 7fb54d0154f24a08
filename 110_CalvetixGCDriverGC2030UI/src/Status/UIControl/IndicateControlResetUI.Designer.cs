namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    partial class IndicateControlResetUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndicateControlResetUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._btCommand = new Infragistics.Win.Misc.UltraButton();
            this._lbMonitor = new Infragistics.Win.Misc.UltraLabel();
            this._lbName = new Infragistics.Win.Misc.UltraLabel();
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // _btCommand
            // 
            this._btCommand.AcceptsFocus = false;
            resources.ApplyResources(this._btCommand, "_btCommand");
            appearance1.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(200, 216, 236);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(33, 36, 38);
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._btCommand.Appearance = appearance1;
            this._btCommand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance2.BackColor = System.Drawing.Color.FromArgb(76, 90, 131);
            this._btCommand.HotTrackAppearance = appearance2;
            this._btCommand.ImageSize = new System.Drawing.Size(24, 24);
            this._btCommand.Name = "_btCommand";
            appearance3.BackColor = System.Drawing.Color.FromArgb(48, 82, 179);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(33, 36, 38);
            this._btCommand.PressedAppearance = appearance3;
            this._btCommand.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btCommand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btCommand.Click += new System.EventHandler(this._btCommand_Click);
            // 
            // _lbMonitor
            // 
            resources.ApplyResources(this._lbMonitor, "_lbMonitor");
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            resources.ApplyResources(appearance4, "appearance4");
            this._lbMonitor.Appearance = appearance4;
            this._lbMonitor.Name = "_lbMonitor";
            // 
            // _lbName
            // 
            resources.ApplyResources(this._lbName, "_lbName");
            resources.ApplyResources(appearance5, "appearance5");
            this._lbName.Appearance = appearance5;
            this._lbName.Name = "_lbName";
            this._lbName.UseMnemonic = false;
            // 
            // _lbUnit
            // 
            resources.ApplyResources(this._lbUnit, "_lbUnit");
            resources.ApplyResources(appearance6, "appearance6");
            this._lbUnit.Appearance = appearance6;
            this._lbUnit.Name = "_lbUnit";
            // 
            // IndicateControlResetUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this._btCommand);
            this.Controls.Add(this._lbMonitor);
            this.Controls.Add(this._lbName);
            resources.ApplyResources(this, "$this");
            this.Name = "IndicateControlResetUI";
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraButton _btCommand;
        private Infragistics.Win.Misc.UltraLabel _lbMonitor;
        private Infragistics.Win.Misc.UltraLabel _lbName;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
    }
}
