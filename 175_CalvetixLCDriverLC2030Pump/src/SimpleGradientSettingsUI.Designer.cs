#pragma warning disable 1591
namespace Calvetix.LCDriver.LC2030.Pump
{
    partial class SimpleGradientSettingsUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider _errorProvider;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelStart;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleGradientSettingsUI));
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraNumericEndB_Conc = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericEndC_Conc = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericEndD_Conc = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericStartB_Conc = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericStartC_Conc = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericStartD_Conc = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericT1 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericT2 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericT3 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericT4 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelEndB_Conc = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelEndC_Conc = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelEndD_Conc = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStartB_Conc = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStartC_Conc = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStartD_Conc = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelStart = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndB_Conc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndC_Conc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndD_Conc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartB_Conc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartC_Conc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartD_Conc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericT4)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelStart
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelStart.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelStart, "_ultraLabelStart");
            _ultraLabelStart.Name = "_ultraLabelStart";
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraNumericEndB_Conc
            // 
            resources.ApplyResources(appearance18, "appearance18");
            this._ultraNumericEndB_Conc.Appearance = appearance18;
            this._ultraNumericEndB_Conc.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndB_Conc, "_ultraNumericEndB_Conc");
            this._ultraNumericEndB_Conc.MaskInput = "nnn.n";
            this._ultraNumericEndB_Conc.MaxLength = 15;
            this._ultraNumericEndB_Conc.MaxValue = null;
            this._ultraNumericEndB_Conc.MinValue = null;
            this._ultraNumericEndB_Conc.Name = "_ultraNumericEndB_Conc";
            this._ultraNumericEndB_Conc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndB_Conc.PromptChar = ' ';
            this._ultraNumericEndB_Conc.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndB_Conc.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericEndB_Conc.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericEndC_Conc
            // 
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraNumericEndC_Conc.Appearance = appearance17;
            this._ultraNumericEndC_Conc.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndC_Conc, "_ultraNumericEndC_Conc");
            this._ultraNumericEndC_Conc.MaskInput = "nnn.n";
            this._ultraNumericEndC_Conc.MaxLength = 15;
            this._ultraNumericEndC_Conc.MaxValue = null;
            this._ultraNumericEndC_Conc.MinValue = null;
            this._ultraNumericEndC_Conc.Name = "_ultraNumericEndC_Conc";
            this._ultraNumericEndC_Conc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndC_Conc.PromptChar = ' ';
            this._ultraNumericEndC_Conc.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndC_Conc.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericEndC_Conc.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericEndD_Conc
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraNumericEndD_Conc.Appearance = appearance4;
            this._ultraNumericEndD_Conc.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndD_Conc, "_ultraNumericEndD_Conc");
            this._ultraNumericEndD_Conc.MaskInput = "nnn.n";
            this._ultraNumericEndD_Conc.MaxLength = 15;
            this._ultraNumericEndD_Conc.MaxValue = null;
            this._ultraNumericEndD_Conc.MinValue = null;
            this._ultraNumericEndD_Conc.Name = "_ultraNumericEndD_Conc";
            this._ultraNumericEndD_Conc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndD_Conc.PromptChar = ' ';
            this._ultraNumericEndD_Conc.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndD_Conc.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericEndD_Conc.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericStartB_Conc
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this._ultraNumericStartB_Conc.Appearance = appearance16;
            this._ultraNumericStartB_Conc.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStartB_Conc, "_ultraNumericStartB_Conc");
            this._ultraNumericStartB_Conc.MaskInput = "nnn.n";
            this._ultraNumericStartB_Conc.MaxLength = 15;
            this._ultraNumericStartB_Conc.MaxValue = null;
            this._ultraNumericStartB_Conc.MinValue = null;
            this._ultraNumericStartB_Conc.Name = "_ultraNumericStartB_Conc";
            this._ultraNumericStartB_Conc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericStartB_Conc.PromptChar = ' ';
            this._ultraNumericStartB_Conc.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStartB_Conc.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericStartB_Conc.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericStartC_Conc
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this._ultraNumericStartC_Conc.Appearance = appearance15;
            this._ultraNumericStartC_Conc.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStartC_Conc, "_ultraNumericStartC_Conc");
            this._ultraNumericStartC_Conc.MaskInput = "nnn.n";
            this._ultraNumericStartC_Conc.MaxLength = 15;
            this._ultraNumericStartC_Conc.MaxValue = null;
            this._ultraNumericStartC_Conc.MinValue = null;
            this._ultraNumericStartC_Conc.Name = "_ultraNumericStartC_Conc";
            this._ultraNumericStartC_Conc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericStartC_Conc.PromptChar = ' ';
            this._ultraNumericStartC_Conc.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStartC_Conc.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericStartC_Conc.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericStartD_Conc
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericStartD_Conc.Appearance = appearance3;
            this._ultraNumericStartD_Conc.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStartD_Conc, "_ultraNumericStartD_Conc");
            this._ultraNumericStartD_Conc.MaskInput = "nnn.n";
            this._ultraNumericStartD_Conc.MaxLength = 15;
            this._ultraNumericStartD_Conc.MaxValue = null;
            this._ultraNumericStartD_Conc.MinValue = null;
            this._ultraNumericStartD_Conc.Name = "_ultraNumericStartD_Conc";
            this._ultraNumericStartD_Conc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericStartD_Conc.PromptChar = ' ';
            this._ultraNumericStartD_Conc.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStartD_Conc.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericStartD_Conc.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericT1
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraNumericT1.Appearance = appearance14;
            this._ultraNumericT1.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericT1, "_ultraNumericT1");
            this._ultraNumericT1.MaskInput = "nnnn.nn";
            this._ultraNumericT1.MaxLength = 15;
            this._ultraNumericT1.MaxValue = null;
            this._ultraNumericT1.MinValue = null;
            this._ultraNumericT1.Name = "_ultraNumericT1";
            this._ultraNumericT1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericT1.PromptChar = ' ';
            this._ultraNumericT1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericT1.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericT1.Enter += new System.EventHandler(this.UltraNumeric_Enter);
            this._ultraNumericT1.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericT2
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraNumericT2.Appearance = appearance13;
            this._ultraNumericT2.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericT2, "_ultraNumericT2");
            this._ultraNumericT2.MaskInput = "nnnn.nn";
            this._ultraNumericT2.MaxLength = 15;
            this._ultraNumericT2.MaxValue = null;
            this._ultraNumericT2.MinValue = null;
            this._ultraNumericT2.Name = "_ultraNumericT2";
            this._ultraNumericT2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericT2.PromptChar = ' ';
            this._ultraNumericT2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericT2.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericT2.Enter += new System.EventHandler(this.UltraNumeric_Enter);
            this._ultraNumericT2.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericT3
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraNumericT3.Appearance = appearance12;
            this._ultraNumericT3.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericT3, "_ultraNumericT3");
            this._ultraNumericT3.MaskInput = "nnnn.nn";
            this._ultraNumericT3.MaxLength = 15;
            this._ultraNumericT3.MaxValue = null;
            this._ultraNumericT3.MinValue = null;
            this._ultraNumericT3.Name = "_ultraNumericT3";
            this._ultraNumericT3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericT3.PromptChar = ' ';
            this._ultraNumericT3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericT3.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericT3.Enter += new System.EventHandler(this.UltraNumeric_Enter);
            this._ultraNumericT3.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraNumericT4
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraNumericT4.Appearance = appearance11;
            this._ultraNumericT4.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericT4, "_ultraNumericT4");
            this._ultraNumericT4.MaskInput = "nnnn.nn";
            this._ultraNumericT4.MaxLength = 15;
            this._ultraNumericT4.MaxValue = null;
            this._ultraNumericT4.MinValue = null;
            this._ultraNumericT4.Name = "_ultraNumericT4";
            this._ultraNumericT4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericT4.PromptChar = ' ';
            this._ultraNumericT4.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericT4.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericT4.Enter += new System.EventHandler(this.UltraNumeric_Enter);
            this._ultraNumericT4.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraLabelEndB_Conc
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelEndB_Conc.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelEndB_Conc, "_ultraLabelEndB_Conc");
            this._ultraLabelEndB_Conc.Name = "_ultraLabelEndB_Conc";
            // 
            // _ultraLabelEndC_Conc
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelEndC_Conc.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelEndC_Conc, "_ultraLabelEndC_Conc");
            this._ultraLabelEndC_Conc.Name = "_ultraLabelEndC_Conc";
            // 
            // _ultraLabelEndD_Conc
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelEndD_Conc.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelEndD_Conc, "_ultraLabelEndD_Conc");
            this._ultraLabelEndD_Conc.Name = "_ultraLabelEndD_Conc";
            // 
            // _ultraLabelStartB_Conc
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelStartB_Conc.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelStartB_Conc, "_ultraLabelStartB_Conc");
            this._ultraLabelStartB_Conc.Name = "_ultraLabelStartB_Conc";
            // 
            // _ultraLabelStartC_Conc
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelStartC_Conc.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelStartC_Conc, "_ultraLabelStartC_Conc");
            this._ultraLabelStartC_Conc.Name = "_ultraLabelStartC_Conc";
            // 
            // _ultraLabelStartD_Conc
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelStartD_Conc.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelStartD_Conc, "_ultraLabelStartD_Conc");
            this._ultraLabelStartD_Conc.Name = "_ultraLabelStartD_Conc";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraNumericStartD_Conc);
            this.Controls.Add(this._ultraNumericEndD_Conc);
            this.Controls.Add(ultraLabel1);
            this.Controls.Add(_ultraLabelStart);
            this.Controls.Add(this._ultraLabelStartD_Conc);
            this.Controls.Add(this._ultraLabelStartC_Conc);
            this.Controls.Add(this._ultraLabelStartB_Conc);
            this.Controls.Add(this._ultraLabelEndD_Conc);
            this.Controls.Add(this._ultraLabelEndC_Conc);
            this.Controls.Add(this._ultraLabelEndB_Conc);
            this.Controls.Add(this._ultraNumericT4);
            this.Controls.Add(this._ultraNumericT3);
            this.Controls.Add(this._ultraNumericT2);
            this.Controls.Add(this._ultraNumericT1);
            this.Controls.Add(this._ultraNumericStartC_Conc);
            this.Controls.Add(this._ultraNumericStartB_Conc);
            this.Controls.Add(this._ultraNumericEndC_Conc);
            this.Controls.Add(this._ultraNumericEndB_Conc);
            this.DoubleBuffered = true;
            this.Name = "SimpleGradientSettingsUI";
            this.VisibleChanged += new System.EventHandler(this.SimpleGradientSettingsUI_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndB_Conc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndC_Conc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndD_Conc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartB_Conc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartC_Conc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartD_Conc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericT4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndB_Conc;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndC_Conc;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndD_Conc;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStartB_Conc;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStartC_Conc;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStartD_Conc;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericT1;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericT2;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericT3;
        Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericT4;
        Infragistics.Win.Misc.UltraLabel _ultraLabelEndB_Conc;
        Infragistics.Win.Misc.UltraLabel _ultraLabelEndC_Conc;
        Infragistics.Win.Misc.UltraLabel _ultraLabelEndD_Conc;
        Infragistics.Win.Misc.UltraLabel _ultraLabelStartB_Conc;
        Infragistics.Win.Misc.UltraLabel _ultraLabelStartC_Conc;
        Infragistics.Win.Misc.UltraLabel _ultraLabelStartD_Conc;
    }
}
#pragma warning restore 1591
