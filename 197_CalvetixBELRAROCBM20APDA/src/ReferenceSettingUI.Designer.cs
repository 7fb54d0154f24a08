namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class ReferenceSettingUI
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelReferenceBandWidthUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceSettingUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelReferenceBandWidth;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelReferenceWavelengthUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelReferenceWavelength;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._ultraNumericReferenceBandWidth = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericReferenceWavelength = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraCheckOutputReferenceChannel = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            _ultraLabelReferenceBandWidthUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelReferenceBandWidth = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelReferenceWavelengthUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelReferenceWavelength = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReferenceBandWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReferenceWavelength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckOutputReferenceChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelReferenceBandWidthUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelReferenceBandWidthUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelReferenceBandWidthUnit, "_ultraLabelReferenceBandWidthUnit");
            _ultraLabelReferenceBandWidthUnit.Name = "_ultraLabelReferenceBandWidthUnit";
            // 
            // _ultraLabelReferenceBandWidth
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelReferenceBandWidth.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelReferenceBandWidth, "_ultraLabelReferenceBandWidth");
            _ultraLabelReferenceBandWidth.Name = "_ultraLabelReferenceBandWidth";
            // 
            // _ultraLabelReferenceWavelengthUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelReferenceWavelengthUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelReferenceWavelengthUnit, "_ultraLabelReferenceWavelengthUnit");
            _ultraLabelReferenceWavelengthUnit.Name = "_ultraLabelReferenceWavelengthUnit";
            // 
            // _ultraLabelReferenceWavelength
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelReferenceWavelength.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelReferenceWavelength, "_ultraLabelReferenceWavelength");
            _ultraLabelReferenceWavelength.Name = "_ultraLabelReferenceWavelength";
            // 
            // _ultraNumericReferenceBandWidth
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericReferenceBandWidth.Appearance = appearance5;
            this._ultraNumericReferenceBandWidth.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericReferenceBandWidth, "_ultraNumericReferenceBandWidth");
            this._ultraNumericReferenceBandWidth.MaskInput = "nnn";
            this._ultraNumericReferenceBandWidth.MaxLength = 6;
            this._ultraNumericReferenceBandWidth.MaxValue = "900";
            this._ultraNumericReferenceBandWidth.MinValue = "190";
            this._ultraNumericReferenceBandWidth.Name = "_ultraNumericReferenceBandWidth";
            this._ultraNumericReferenceBandWidth.PromptChar = ' ';
            this._ultraNumericReferenceBandWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReferenceBandWidth.ValueChanged += new System.EventHandler(this.ultraNumericValueChanged);
            this._ultraNumericReferenceBandWidth.Leave += new System.EventHandler(this.ultraNumeric_Leave);
            // 
            // _ultraNumericReferenceWavelength
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericReferenceWavelength.Appearance = appearance6;
            this._ultraNumericReferenceWavelength.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericReferenceWavelength, "_ultraNumericReferenceWavelength");
            this._ultraNumericReferenceWavelength.MaskInput = "nnn";
            this._ultraNumericReferenceWavelength.MaxLength = 6;
            this._ultraNumericReferenceWavelength.MaxValue = "900";
            this._ultraNumericReferenceWavelength.MinValue = "190";
            this._ultraNumericReferenceWavelength.Name = "_ultraNumericReferenceWavelength";
            this._ultraNumericReferenceWavelength.PromptChar = ' ';
            this._ultraNumericReferenceWavelength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReferenceWavelength.ValueChanged += new System.EventHandler(this.ultraNumericValueChanged);
            this._ultraNumericReferenceWavelength.Leave += new System.EventHandler(this.ultraNumeric_Leave);
            // 
            // _ultraCheckOutputReferenceChannel
            // 
            resources.ApplyResources(this._ultraCheckOutputReferenceChannel, "_ultraCheckOutputReferenceChannel");
            this._ultraCheckOutputReferenceChannel.Name = "_ultraCheckOutputReferenceChannel";
            this._ultraCheckOutputReferenceChannel.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheckOutputReferenceChannel_ValidateCheckState);
            // 
            // ReferenceSettingUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraCheckOutputReferenceChannel);
            this.Controls.Add(_ultraLabelReferenceBandWidthUnit);
            this.Controls.Add(this._ultraNumericReferenceBandWidth);
            this.Controls.Add(_ultraLabelReferenceBandWidth);
            this.Controls.Add(this._ultraNumericReferenceWavelength);
            this.Controls.Add(_ultraLabelReferenceWavelengthUnit);
            this.Controls.Add(_ultraLabelReferenceWavelength);
            this.Name = "ReferenceSettingUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReferenceBandWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReferenceWavelength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckOutputReferenceChannel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericReferenceBandWidth;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericReferenceWavelength;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckOutputReferenceChannel;
    }
}
