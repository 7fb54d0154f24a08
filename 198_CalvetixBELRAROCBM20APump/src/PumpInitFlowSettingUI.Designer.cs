namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class PumpInitFlowSettingUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCurve;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericConc;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelConc;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCurve;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._ultraNumericCurve = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelConc = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericConc = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelCurve = new Infragistics.Win.Misc.UltraLabel();

            Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
            _ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();

            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericConc)).BeginInit();
            
            this.SuspendLayout();

            // 
            // _ultraLabelUnit
            // 
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance17.TextVAlignAsString = "Middle";
            _ultraLabelUnit.Appearance = appearance17;
            _ultraLabelUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _ultraLabelUnit.Location = new System.Drawing.Point(141, 3);
            _ultraLabelUnit.Name = "_ultraLabelLCStopTimeUnit";
            _ultraLabelUnit.Size = new System.Drawing.Size(51, 20);
            _ultraLabelUnit.TabIndex = 2;
            _ultraLabelUnit.Text = "%";

            // 
            // _ultraNumericCurve
            // 
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.TextHAlignAsString = "Right";
            this._ultraNumericCurve.Appearance = appearance14;
            this._ultraNumericCurve.IsRoundDigit = false;
            this._ultraNumericCurve.Location = new System.Drawing.Point(263, 2);
            this._ultraNumericCurve.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this._ultraNumericCurve.MaskInput = "nn";
            this._ultraNumericCurve.MaxLength = 15;
            this._ultraNumericCurve.MaxValue = null;
            this._ultraNumericCurve.MinValue = null;
            this._ultraNumericCurve.Name = "_ultraNumericCurve";
            this._ultraNumericCurve.PromptChar = ' ';
            this._ultraNumericCurve.Size = new System.Drawing.Size(62, 21);
            this._ultraNumericCurve.TabIndex = 4;
            this._ultraNumericCurve.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericCurve.Text = "0";
            this._ultraNumericCurve.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelConc
            // 
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance18.TextVAlignAsString = "Middle";
            this._ultraLabelConc.Appearance = appearance18;
            this._ultraLabelConc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelConc.Location = new System.Drawing.Point(1, 3);
            this._ultraLabelConc.Name = "_ultraLabelConc";
            this._ultraLabelConc.Size = new System.Drawing.Size(72, 20);
            this._ultraLabelConc.TabIndex = 0;
            this._ultraLabelConc.Text = "A.Conc:";
            // 
            // _ultraNumericConc
            // 
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.TextHAlignAsString = "Right";
            this._ultraNumericConc.Appearance = appearance15;
            this._ultraNumericConc.IsRoundDigit = false;
            this._ultraNumericConc.Location = new System.Drawing.Point(79, 2);
            this._ultraNumericConc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this._ultraNumericConc.MaskInput = "nnn.n";
            this._ultraNumericConc.MaxLength = 15;
            this._ultraNumericConc.MaxValue = null;
            this._ultraNumericConc.MinValue = null;
            this._ultraNumericConc.Name = "_ultraNumericConc";
            this._ultraNumericConc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericConc.PromptChar = ' ';
            this._ultraNumericConc.Size = new System.Drawing.Size(62, 21);
            this._ultraNumericConc.TabIndex = 1;
            this._ultraNumericConc.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericConc.Text = "0";
            this._ultraNumericConc.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelCurve
            // 
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance19.TextVAlignAsString = "Middle";
            this._ultraLabelCurve.Appearance = appearance19;
            this._ultraLabelCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelCurve.Location = new System.Drawing.Point(198, 2);
            this._ultraLabelCurve.Name = "_ultraLabelCurve";
            this._ultraLabelCurve.Size = new System.Drawing.Size(59, 20);
            this._ultraLabelCurve.TabIndex = 3;
            this._ultraLabelCurve.Text = "A.Curve:";
            // 
            // PumpInitFlowSettingUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraNumericCurve);
            this.Controls.Add(this._ultraLabelConc);
            this.Controls.Add(this._ultraNumericConc);
            this.Controls.Add(this._ultraLabelCurve);
            this.Controls.Add(_ultraLabelUnit);
            this.Name = "PumpInitFlowSettingUI";
            this.Size = new System.Drawing.Size(375, 25);

            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericConc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
