namespace Calvetix.LCDriver.CBM20A.PDA
{
    public partial class ThreeDimensionalChannelSettingsUI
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThreeDimensionalChannelSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelStep;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaveLength;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRange;
            Infragistics.Win.Misc.UltraLabel _ultraLabelWavelengthUnit;
            Infragistics.Win.Misc.UltraLabel _ultraLabelStepUnit;
            this._ultraLabelDataRate = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboStep = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraCheck3DAcqisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericWavelengthMin = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericWavelengthMax = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            _ultraLabelStep = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaveLength = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRange = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWavelengthUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelStepUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheck3DAcqisition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthMax)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelStep
            // 
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelStep.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelStep, "_ultraLabelStep");
            _ultraLabelStep.Name = "_ultraLabelStep";
            // 
            // _ultraLabelWaveLength
            // 
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelWaveLength.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelWaveLength, "_ultraLabelWaveLength");
            _ultraLabelWaveLength.Name = "_ultraLabelWaveLength";
            // 
            // _ultraLabelRange
            // 
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelRange.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelRange, "_ultraLabelRange");
            _ultraLabelRange.Name = "_ultraLabelRange";
            // 
            // _ultraLabelWavelengthUnit
            // 
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelWavelengthUnit.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelWavelengthUnit, "_ultraLabelWavelengthUnit");
            _ultraLabelWavelengthUnit.Name = "_ultraLabelWavelengthUnit";
            // 
            // _ultraLabelStepUnit
            // 
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelStepUnit.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelStepUnit, "_ultraLabelStepUnit");
            _ultraLabelStepUnit.Name = "_ultraLabelStepUnit";
            // 
            // _ultraLabelDataRate
            // 
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelDataRate.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelDataRate, "_ultraLabelDataRate");
            this._ultraLabelDataRate.Name = "_ultraLabelDataRate";
            // 
            // _ultraComboStep
            // 
            resources.ApplyResources(this._ultraComboStep, "_ultraComboStep");
            this._ultraComboStep.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._ultraComboStep.Name = "_ultraComboStep";
            this._ultraComboStep.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            // 
            // _ultraCheck3DAcqisition
            // 
            this._ultraCheck3DAcqisition.Checked = true;
            this._ultraCheck3DAcqisition.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheck3DAcqisition, "_ultraCheck3DAcqisition");
            this._ultraCheck3DAcqisition.Name = "_ultraCheck3DAcqisition";
            this._ultraCheck3DAcqisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck3DAcqisition_ValidateCheckState);
            this._ultraCheck3DAcqisition.CheckedChanged += new System.EventHandler(this._ultraCheck3DAcqisition_CheckedChanged);
            // 
            // _ultraNumericWavelengthMin
            // 
            resources.ApplyResources(appearance10, "appearance7");
            this._ultraNumericWavelengthMin.Appearance = appearance10;
            this._ultraNumericWavelengthMin.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWavelengthMin, "_ultraNumericWavelengthMin");
            this._ultraNumericWavelengthMin.MaskInput = "nnn";
            this._ultraNumericWavelengthMin.MaxLength = 15;
            this._ultraNumericWavelengthMin.MaxValue = "900";
            this._ultraNumericWavelengthMin.MinValue = "190";
            this._ultraNumericWavelengthMin.Name = "_ultraNumericWavelengthMin";
            this._ultraNumericWavelengthMin.PromptChar = ' ';
            this._ultraNumericWavelengthMin.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelengthMin.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericWavelengthMin.Leave += new System.EventHandler(this.ultraNumeric_Leave);
            // 
            // _ultraNumericWavelengthMax
            // 
            resources.ApplyResources(appearance11, "appearance8");
            this._ultraNumericWavelengthMax.Appearance = appearance11;
            this._ultraNumericWavelengthMax.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWavelengthMax, "_ultraNumericWavelengthMax");
            this._ultraNumericWavelengthMax.MaskInput = "nnn";
            this._ultraNumericWavelengthMax.MaxLength = 15;
            this._ultraNumericWavelengthMax.MaxValue = "900";
            this._ultraNumericWavelengthMax.MinValue = "190";
            this._ultraNumericWavelengthMax.Name = "_ultraNumericWavelengthMax";
            this._ultraNumericWavelengthMax.PromptChar = ' ';
            this._ultraNumericWavelengthMax.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelengthMax.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericWavelengthMax.Leave += new System.EventHandler(this.ultraNumeric_Leave);
            // 
            // ThreeDimensionalChannelSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelDataRate);
            this.Controls.Add(_ultraLabelStepUnit);
            this.Controls.Add(_ultraLabelWavelengthUnit);
            this.Controls.Add(_ultraLabelRange);
            this.Controls.Add(this._ultraNumericWavelengthMax);
            this.Controls.Add(this._ultraNumericWavelengthMin);
            this.Controls.Add(_ultraLabelWaveLength);
            this.Controls.Add(this._ultraCheck3DAcqisition);
            this.Controls.Add(this._ultraComboStep);
            this.Controls.Add(_ultraLabelStep);
            this.Name = "ThreeDimensionalChannelSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheck3DAcqisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// ステップコンボボックス
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboStep;

        /// <summary>
        /// データレートのラベル
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDataRate;

        /// <summary>
        /// 3D acquisitionチェックボックス
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheck3DAcqisition;

        /// <summary>
        /// 最小波長エディタ
        /// </summary>
        private CommonUI.CalvetixNumericEditor _ultraNumericWavelengthMin;

        /// <summary>
        /// 最大波長エディタ
        /// </summary>
        private CommonUI.CalvetixNumericEditor _ultraNumericWavelengthMax;
    }
}
