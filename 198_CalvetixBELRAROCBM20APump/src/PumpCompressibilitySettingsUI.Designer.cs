namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class PumpCompressibilitySettingsUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpCompressibilitySettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraLabelSolventD = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSolventC = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSolventB = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSolventA = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericMobilePhase = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSolventA = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSolventB = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSolventC = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSolventD = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraComboMobilePhase2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSolventA2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSolventB2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSolventC2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSolventD2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMobilePhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhase2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventD2)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelSolventD
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelSolventD.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelSolventD, "_ultraLabelSolventD");
            this._ultraLabelSolventD.Name = "_ultraLabelSolventD";
            // 
            // _ultraLabelSolventC
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelSolventC.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelSolventC, "_ultraLabelSolventC");
            this._ultraLabelSolventC.Name = "_ultraLabelSolventC";
            // 
            // _ultraLabelSolventB
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelSolventB.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelSolventB, "_ultraLabelSolventB");
            this._ultraLabelSolventB.Name = "_ultraLabelSolventB";
            // 
            // _ultraLabelSolventA
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelSolventA.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelSolventA, "_ultraLabelSolventA");
            this._ultraLabelSolventA.Name = "_ultraLabelSolventA";
            // 
            // _ultraLabelMobilePhase
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelMobilePhase.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelMobilePhase, "_ultraLabelMobilePhase");
            this._ultraLabelMobilePhase.Name = "_ultraLabelMobilePhase";
            // 
            // _ultraNumericMobilePhase
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericMobilePhase.Appearance = appearance6;
            this._ultraNumericMobilePhase.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMobilePhase, "_ultraNumericMobilePhase");
            this._ultraNumericMobilePhase.MaskInput = "n.nn";
            this._ultraNumericMobilePhase.MaxValue = null;
            this._ultraNumericMobilePhase.MinValue = null;
            this._ultraNumericMobilePhase.Name = "_ultraNumericMobilePhase";
            this._ultraNumericMobilePhase.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMobilePhase.PromptChar = ' ';
            this._ultraNumericMobilePhase.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMobilePhase.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericMobilePhase.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSolventA
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericSolventA.Appearance = appearance7;
            this._ultraNumericSolventA.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSolventA, "_ultraNumericSolventA");
            this._ultraNumericSolventA.MaskInput = "n.nn";
            this._ultraNumericSolventA.MaxValue = null;
            this._ultraNumericSolventA.MinValue = null;
            this._ultraNumericSolventA.Name = "_ultraNumericSolventA";
            this._ultraNumericSolventA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSolventA.PromptChar = ' ';
            this._ultraNumericSolventA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSolventA.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSolventA.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSolventB
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericSolventB.Appearance = appearance8;
            this._ultraNumericSolventB.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSolventB, "_ultraNumericSolventB");
            this._ultraNumericSolventB.MaskInput = "n.nn";
            this._ultraNumericSolventB.MaxValue = null;
            this._ultraNumericSolventB.MinValue = null;
            this._ultraNumericSolventB.Name = "_ultraNumericSolventB";
            this._ultraNumericSolventB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSolventB.PromptChar = ' ';
            this._ultraNumericSolventB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSolventB.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSolventB.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSolventC
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericSolventC.Appearance = appearance9;
            this._ultraNumericSolventC.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSolventC, "_ultraNumericSolventC");
            this._ultraNumericSolventC.MaskInput = "n.nn";
            this._ultraNumericSolventC.MaxValue = null;
            this._ultraNumericSolventC.MinValue = null;
            this._ultraNumericSolventC.Name = "_ultraNumericSolventC";
            this._ultraNumericSolventC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSolventC.PromptChar = ' ';
            this._ultraNumericSolventC.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSolventC.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSolventC.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSolventD
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericSolventD.Appearance = appearance10;
            this._ultraNumericSolventD.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSolventD, "_ultraNumericSolventD");
            this._ultraNumericSolventD.MaskInput = "n.nn";
            this._ultraNumericSolventD.MaxValue = null;
            this._ultraNumericSolventD.MinValue = null;
            this._ultraNumericSolventD.Name = "_ultraNumericSolventD";
            this._ultraNumericSolventD.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSolventD.PromptChar = ' ';
            this._ultraNumericSolventD.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSolventD.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSolventD.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraComboMobilePhase2
            // 
            this._ultraComboMobilePhase2.DropDownListWidth = -1;
            this._ultraComboMobilePhase2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboMobilePhase2, "_ultraComboMobilePhase2");
            this._ultraComboMobilePhase2.Name = "_ultraComboMobilePhase2";
            this._ultraComboMobilePhase2.ShowOverflowIndicator = true;
            this._ultraComboMobilePhase2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraComboSolventA2
            // 
            this._ultraComboSolventA2.DropDownListWidth = -1;
            this._ultraComboSolventA2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolventA2, "_ultraComboSolventA2");
            this._ultraComboSolventA2.Name = "_ultraComboSolventA2";
            this._ultraComboSolventA2.ShowOverflowIndicator = true;
            this._ultraComboSolventA2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraComboSolventB2
            // 
            this._ultraComboSolventB2.DropDownListWidth = -1;
            this._ultraComboSolventB2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolventB2, "_ultraComboSolventB2");
            this._ultraComboSolventB2.Name = "_ultraComboSolventB2";
            this._ultraComboSolventB2.ShowOverflowIndicator = true;
            this._ultraComboSolventB2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraComboSolventC2
            // 
            this._ultraComboSolventC2.DropDownListWidth = -1;
            this._ultraComboSolventC2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolventC2, "_ultraComboSolventC2");
            this._ultraComboSolventC2.Name = "_ultraComboSolventC2";
            this._ultraComboSolventC2.ShowOverflowIndicator = true;
            this._ultraComboSolventC2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraComboSolventD2
            // 
            this._ultraComboSolventD2.DropDownListWidth = -1;
            this._ultraComboSolventD2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolventD2, "_ultraComboSolventD2");
            this._ultraComboSolventD2.Name = "_ultraComboSolventD2";
            this._ultraComboSolventD2.ShowOverflowIndicator = true;
            this._ultraComboSolventD2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // PumpCompressibilitySettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraComboSolventD2);
            this.Controls.Add(this._ultraComboSolventC2);
            this.Controls.Add(this._ultraComboSolventB2);
            this.Controls.Add(this._ultraComboSolventA2);
            this.Controls.Add(this._ultraComboMobilePhase2);
            this.Controls.Add(this._ultraNumericSolventD);
            this.Controls.Add(this._ultraNumericSolventC);
            this.Controls.Add(this._ultraNumericSolventB);
            this.Controls.Add(this._ultraNumericSolventA);
            this.Controls.Add(this._ultraNumericMobilePhase);
            this.Controls.Add(this._ultraLabelMobilePhase);
            this.Controls.Add(this._ultraLabelSolventD);
            this.Controls.Add(this._ultraLabelSolventC);
            this.Controls.Add(this._ultraLabelSolventB);
            this.Controls.Add(this._ultraLabelSolventA);
            this.Name = "PumpCompressibilitySettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMobilePhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhase2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventD2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelSolventD;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSolventC;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSolventB;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSolventA;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMobilePhase;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMobilePhase;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSolventA;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSolventB;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSolventC;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSolventD;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSolventD2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSolventC2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSolventB2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSolventA2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboMobilePhase2;
    }
}
