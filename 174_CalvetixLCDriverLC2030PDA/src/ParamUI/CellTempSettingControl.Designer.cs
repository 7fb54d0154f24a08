namespace Calvetix.LCDriver.LC2030.PDA.ParamUI
{
    partial class CellTempSettingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;

        private Infragistics.Win.Misc.UltraButton _ultraButtonOK;

        private Infragistics.Win.Misc.UltraLabel _ultraLabel3;

        private CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCellTemp;

        private System.Windows.Forms.RadioButton _radioButtonOn;
        private System.Windows.Forms.RadioButton _radioButtonOff;

        private Infragistics.Win.Misc.UltraLabel _ultraLabel4;

        private System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellTempSettingControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericCellTemp = new CBM20A.CommonUI.CalvetixNumericEditor();
            this._radioButtonOn = new System.Windows.Forms.RadioButton();
            this._radioButtonOff = new System.Windows.Forms.RadioButton();
            this._ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();            
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();            
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // _ultraButtonCancel
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCancel.Appearance = appearance1;
            this._ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCancel.HotTrackAppearance = appearance2;
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCancel.PressedAppearance = appearance3;
            this._ultraButtonCancel.ShowFocusRect = false;
            this._ultraButtonCancel.ShowOutline = false;
            this._ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            //
            // _ultraButtonOK
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonOK.Appearance = appearance4;
            this._ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonOK.HotTrackAppearance = appearance6;
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
            this._ultraButtonOK.Name = "_ultraButtonOK";
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonOK.PressedAppearance = appearance8;
            this._ultraButtonOK.ShowFocusRect = false;
            this._ultraButtonOK.ShowOutline = false;
            this._ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            //
            // _ultraLabel3
            //
            resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
            this._ultraLabel3.Name = "_ultraLabel3";
            //
            // _ultraNumericCellTemp
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericCellTemp.Appearance = appearance7;
            this._ultraNumericCellTemp.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCellTemp, "_ultraNumericCellTemp");
            this._ultraNumericCellTemp.MaskInput = "nn";
            this._ultraNumericCellTemp.MaxLength = 4;
            this._ultraNumericCellTemp.MaxValue = null;
            this._ultraNumericCellTemp.MinValue = null;
            this._ultraNumericCellTemp.Name = "_ultraNumericCellTemp";
            this._ultraNumericCellTemp.PromptChar = ' ';
            this._ultraNumericCellTemp.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericCellTemp.ValueChanged += new System.EventHandler(this.ultraNumericCellTemp_ValueChanged);
            //
            // _radioButtonOn
            //
            resources.ApplyResources(this._radioButtonOn, "_radioButtonOn");
            this._radioButtonOn.Name = "_radioButtonOn";
            this._radioButtonOn.TabStop = true;
            this._radioButtonOn.UseVisualStyleBackColor = true;
            this._radioButtonOn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // _radioButtonOff
            //
            resources.ApplyResources(this._radioButtonOff, "_radioButtonOff");
            this._radioButtonOff.Name = "_radioButtonOff";
            this._radioButtonOff.TabStop = true;
            this._radioButtonOff.UseVisualStyleBackColor = true;
            this._radioButtonOff.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // _ultraLabel4
            //
            resources.ApplyResources(this._ultraLabel4, "_ultraLabel4");
            this._ultraLabel4.Name = "_ultraLabel4";                       
            //
            //  CellTempSettingControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._ultraNumericCellTemp);
            this.Controls.Add(this._radioButtonOn);
            this.Controls.Add(this._radioButtonOff);
            this.Controls.Add(this._ultraLabel4);
            resources.ApplyResources(this, "$this");
            this.Name = "CellTempSettingControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
