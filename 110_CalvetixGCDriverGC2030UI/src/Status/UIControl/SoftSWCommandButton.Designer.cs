namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    partial class SoftSWCommandButton
    {
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._btnCommand = new Infragistics.Win.Misc.UltraButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _btnCommand
            // 
            this._btnCommand.AcceptsFocus = false;
            appearance1.BackColor = System.Drawing.Color.FromArgb(106, 110, 113);
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(91, 95, 98);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(33, 36, 38);
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._btnCommand.Appearance = appearance1;
            this._btnCommand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = System.Drawing.Color.FromArgb(76, 90, 131);
            this._btnCommand.HotTrackAppearance = appearance2;
            this._btnCommand.ImageSize = new System.Drawing.Size(24, 24);
            this._btnCommand.Location = new System.Drawing.Point(1, 1);
            this._btnCommand.MaximumSize = new System.Drawing.Size(40, 40);
            this._btnCommand.MinimumSize = new System.Drawing.Size(30, 30);
            this._btnCommand.Name = "_btnCommand";
            appearance3.BackColor = System.Drawing.Color.FromArgb(48, 82, 179);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(33, 36, 38);
            this._btnCommand.PressedAppearance = appearance3;
            this._btnCommand.Size = new System.Drawing.Size(30, 30);
            this._btnCommand.TabIndex = 0;
            this._btnCommand.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCommand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCommand.Click += new System.EventHandler(this._ultraButton_Click);
            // 
            // SoftSWCommandButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._btnCommand);
            this.MaximumSize = new System.Drawing.Size(42, 42);
            this.MinimumSize = new System.Drawing.Size(32, 32);
            this.Name = "DualStateCommandButton";
            this.Size = new System.Drawing.Size(32, 32);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip _toolTip;
        private Infragistics.Win.Misc.UltraButton _btnCommand;
    }
}
