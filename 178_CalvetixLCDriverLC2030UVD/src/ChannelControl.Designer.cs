namespace Calvetix.LCDriver.LC2030.UVD
{
    partial class ChannelControl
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ultraButton
            // 
            this.ultraButton.AcceptsFocus = false;
            appearance1.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButton.Appearance = appearance1;
            this.ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance2.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance2.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButton.HotTrackAppearance = appearance2;
            this.ultraButton.ImageSize = new System.Drawing.Size(28, 25);
            resources.ApplyResources(this.ultraButton, "ultraButton");
            this.ultraButton.Name = "ultraButton";
            appearance3.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this.ultraButton.PressedAppearance = appearance3;
            this.ultraButton.ShowFocusRect = false;
            this.ultraButton.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButton, resources.GetString("ultraButton.ToolTip"));
            this.ultraButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // ChannelControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraButton);
            resources.ApplyResources(this, "$this");
            this.Name = "ChannelControl";
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraButton ultraButton;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
