namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class ThreeDimensionalChannelSettingsUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelStep;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThreeDimensionalChannelSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaveLength;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRange;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWavelengthUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelStepUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this._ultraLabelDataRate = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboStep = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraCheck3DAcqisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericWavelengthMin = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericWavelengthMax = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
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
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelStep.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelStep, "_ultraLabelStep");
            _ultraLabelStep.Name = "_ultraLabelStep";
            // 
            // _ultraLabelWaveLength
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelWaveLength.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelWaveLength, "_ultraLabelWaveLength");
            _ultraLabelWaveLength.Name = "_ultraLabelWaveLength";
            // 
            // _ultraLabelRange
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelRange.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelRange, "_ultraLabelRange");
            _ultraLabelRange.Name = "_ultraLabelRange";
            // 
            // _ultraLabelWavelengthUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelWavelengthUnit.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelWavelengthUnit, "_ultraLabelWavelengthUnit");
            _ultraLabelWavelengthUnit.Name = "_ultraLabelWavelengthUnit";
            // 
            // _ultraLabelStepUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelStepUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelStepUnit, "_ultraLabelStepUnit");
            _ultraLabelStepUnit.Name = "_ultraLabelStepUnit";
            // 
            // _ultraLabelDataRate
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelDataRate.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelDataRate, "_ultraLabelDataRate");
            this._ultraLabelDataRate.Name = "_ultraLabelDataRate";
            // 
            // _ultraComboStep
            // 
            this._ultraComboStep.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboStep, "_ultraComboStep");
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
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericWavelengthMin.Appearance = appearance7;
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
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericWavelengthMax.Appearance = appearance8;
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboStep;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheck3DAcqisition;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWavelengthMin;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWavelengthMax;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDataRate;
    }
}
