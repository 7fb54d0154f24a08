namespace Calvetix.GCDriver.GCUIControl
{
    partial class ErrorDetailUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDetailUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelMessage = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMessageCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCodeCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelErrorType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelErrorTypeCaption = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // _ultraButtonClose
            // 
            this._ultraButtonClose.AcceptsFocus = false;
            resources.ApplyResources(this._ultraButtonClose, "_ultraButtonClose");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.Appearance = appearance1;
            this._ultraButtonClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.HotTrackAppearance = appearance2;
            this._ultraButtonClose.Name = "_ultraButtonClose";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.PressedAppearance = appearance3;
            this._ultraButtonClose.ShowFocusRect = false;
            this._ultraButtonClose.ShowOutline = false;
            this._ultraButtonClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClose.Click += new System.EventHandler(this._ultraButtonClose_Click);
            // 
            // _ultraLabelMessage
            // 
            resources.ApplyResources(this._ultraLabelMessage, "_ultraLabelMessage");
            this._ultraLabelMessage.Name = "_ultraLabelMessage";
            // 
            // _ultraLabelMessageCaption
            // 
            resources.ApplyResources(this._ultraLabelMessageCaption, "_ultraLabelMessageCaption");
            this._ultraLabelMessageCaption.Name = "_ultraLabelMessageCaption";
            // 
            // _ultraLabelCode
            // 
            resources.ApplyResources(this._ultraLabelCode, "_ultraLabelCode");
            this._ultraLabelCode.Name = "_ultraLabelCode";
            // 
            // _ultraLabelCodeCaption
            // 
            resources.ApplyResources(this._ultraLabelCodeCaption, "_ultraLabelCodeCaption");
            this._ultraLabelCodeCaption.Name = "_ultraLabelCodeCaption";
            // 
            // _ultraLabelErrorType
            // 
            resources.ApplyResources(this._ultraLabelErrorType, "_ultraLabelErrorType");
            this._ultraLabelErrorType.Name = "_ultraLabelErrorType";
            // 
            // _ultraLabelErrorTypeCaption
            // 
            resources.ApplyResources(this._ultraLabelErrorTypeCaption, "_ultraLabelErrorTypeCaption");
            this._ultraLabelErrorTypeCaption.Name = "_ultraLabelErrorTypeCaption";
            // 
            // ErrorDetailUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraButtonClose);
            this.Controls.Add(this._ultraLabelMessage);
            this.Controls.Add(this._ultraLabelMessageCaption);
            this.Controls.Add(this._ultraLabelCode);
            this.Controls.Add(this._ultraLabelCodeCaption);
            this.Controls.Add(this._ultraLabelErrorType);
            this.Controls.Add(this._ultraLabelErrorTypeCaption);
            resources.ApplyResources(this, "$this");
            this.Name = "ErrorDetailUI";
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraButton _ultraButtonClose;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMessage;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMessageCaption;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCodeCaption;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelErrorType;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelErrorTypeCaption;
    }
}
