namespace Calvetix.LCDriver.CBM20A.UVD
{
    partial class WavelengthSettingsUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWavelengthCh2Unit;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WavelengthSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaveLengthCh1Unit;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWavelengthCh1;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelLamp;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCheckCh2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceGroupBox = new Infragistics.Win.Appearance();
            this._ultraCheckWavelengthCh2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericWavelengthCh2 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericWavelengthCh1 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraComboLamp = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraGroupBoxWaveLength = new Infragistics.Win.Misc.UltraGroupBox();
            _ultraLabelWavelengthCh2Unit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaveLengthCh1Unit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWavelengthCh1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelLamp = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckWavelengthCh2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxWaveLength)).BeginInit();
            this._ultraGroupBoxWaveLength.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelWavelengthCh2Unit
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelWavelengthCh2Unit.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelWavelengthCh2Unit, "_ultraLabelWavelengthCh2Unit");
            _ultraLabelWavelengthCh2Unit.Name = "_ultraLabelWavelengthCh2Unit";
            // 
            // _ultraLabelWaveLengthCh1Unit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelWaveLengthCh1Unit.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelWaveLengthCh1Unit, "_ultraLabelWaveLengthCh1Unit");
            _ultraLabelWaveLengthCh1Unit.Name = "_ultraLabelWaveLengthCh1Unit";
            // 
            // _ultraLabelWavelengthCh1
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelWavelengthCh1.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelWavelengthCh1, "_ultraLabelWavelengthCh1");
            _ultraLabelWavelengthCh1.Name = "_ultraLabelWavelengthCh1";
            // 
            // _ultraLabelLamp
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelLamp.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelLamp, "_ultraLabelLamp");
            _ultraLabelLamp.Name = "_ultraLabelLamp";
            // 
            // _ultraCheckWavelengthCh2
            // 
            appearanceCheckCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckWavelengthCh2.Appearance = appearanceCheckCh2;
            this._ultraCheckWavelengthCh2.Checked = true;
            this._ultraCheckWavelengthCh2.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckWavelengthCh2, "_ultraCheckWavelengthCh2");
            this._ultraCheckWavelengthCh2.Name = "_ultraCheckWavelengthCh2";
            this._ultraCheckWavelengthCh2.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckWavelengthCh2.CheckedChanged += new System.EventHandler(this.CheckWavelengthCh2_CheckedChanged);
            // 
            // _ultraNumericWavelengthCh2
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericWavelengthCh2.Appearance = appearance6;
            this._ultraNumericWavelengthCh2.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWavelengthCh2, "_ultraNumericWavelengthCh2");
            this._ultraNumericWavelengthCh2.MaskInput = "nnn";
            this._ultraNumericWavelengthCh2.MaxLength = 15;
            this._ultraNumericWavelengthCh2.MaxValue = null;
            this._ultraNumericWavelengthCh2.MinValue = null;
            this._ultraNumericWavelengthCh2.Name = "_ultraNumericWavelengthCh2";
            this._ultraNumericWavelengthCh2.PromptChar = ' ';
            this._ultraNumericWavelengthCh2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelengthCh2.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericWavelengthCh2.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericWavelengthCh1
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericWavelengthCh1.Appearance = appearance7;
            this._ultraNumericWavelengthCh1.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWavelengthCh1, "_ultraNumericWavelengthCh1");
            this._ultraNumericWavelengthCh1.MaskInput = "nnn";
            this._ultraNumericWavelengthCh1.MaxLength = 15;
            this._ultraNumericWavelengthCh1.MaxValue = null;
            this._ultraNumericWavelengthCh1.MinValue = null;
            this._ultraNumericWavelengthCh1.Name = "_ultraNumericWavelengthCh1";
            this._ultraNumericWavelengthCh1.PromptChar = ' ';
            this._ultraNumericWavelengthCh1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelengthCh1.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericWavelengthCh1.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraComboLamp
            // 
            this._ultraComboLamp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboLamp, "_ultraComboLamp");
            this._ultraComboLamp.Name = "_ultraComboLamp";
            this._ultraComboLamp.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraGroupBoxWaveLength
            // 
            appearanceGroupBox.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraGroupBoxWaveLength.Appearance = appearanceGroupBox;
            this._ultraGroupBoxWaveLength.Controls.Add(_ultraLabelWavelengthCh1);
            this._ultraGroupBoxWaveLength.Controls.Add(this._ultraCheckWavelengthCh2);
            this._ultraGroupBoxWaveLength.Controls.Add(_ultraLabelWaveLengthCh1Unit);
            this._ultraGroupBoxWaveLength.Controls.Add(this._ultraNumericWavelengthCh2);
            this._ultraGroupBoxWaveLength.Controls.Add(_ultraLabelWavelengthCh2Unit);
            this._ultraGroupBoxWaveLength.Controls.Add(this._ultraNumericWavelengthCh1);
            this._ultraGroupBoxWaveLength.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxWaveLength, "_ultraGroupBoxWaveLength");
            this._ultraGroupBoxWaveLength.Name = "_ultraGroupBoxWaveLength";
            // 
            // WavelengthSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraGroupBoxWaveLength);
            this.Controls.Add(this._ultraComboLamp);
            this.Controls.Add(_ultraLabelLamp);
            this.Name = "WavelengthSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckWavelengthCh2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxWaveLength)).EndInit();
            this._ultraGroupBoxWaveLength.ResumeLayout(false);
            this._ultraGroupBoxWaveLength.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckWavelengthCh2;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWavelengthCh2;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWavelengthCh1;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboLamp;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxWaveLength;
    }
}
