namespace Calvetix.BELRARO.CBM20A.Pump.ParamUI
{
    partial class ConcSettingControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calvetix.BELRARO.CBM20A.Pump.ParamUI.ConcSettingControl));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraLabelA1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelB1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelC1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelD1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelA2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelB2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelC2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelD2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericA = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraNumericB = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraNumericC = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraNumericD = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericD)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.errorProvider.SetError(this.ultraLabel5, resources.GetString("ultraLabel5.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabel5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel5, ((int)(resources.GetObject("ultraLabel5.IconPadding"))));
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ultraLabelA1
            // 
            resources.ApplyResources(this.ultraLabelA1, "ultraLabelA1");
            this.errorProvider.SetError(this.ultraLabelA1, resources.GetString("ultraLabelA1.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabelA1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelA1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelA1, ((int)(resources.GetObject("ultraLabelA1.IconPadding"))));
            this.ultraLabelA1.Name = "ultraLabelA1";
            // 
            // ultraLabelB1
            // 
            resources.ApplyResources(this.ultraLabelB1, "ultraLabelB1");
            this.errorProvider.SetError(this.ultraLabelB1, resources.GetString("ultraLabelB1.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabelB1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelB1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelB1, ((int)(resources.GetObject("ultraLabelB1.IconPadding"))));
            this.ultraLabelB1.Name = "ultraLabelB1";
            // 
            // ultraLabelC1
            // 
            resources.ApplyResources(this.ultraLabelC1, "ultraLabelC1");
            this.errorProvider.SetError(this.ultraLabelC1, resources.GetString("ultraLabelC1.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabelC1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelC1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelC1, ((int)(resources.GetObject("ultraLabelC1.IconPadding"))));
            this.ultraLabelC1.Name = "ultraLabelC1";
            // 
            // ultraLabelD1
            // 
            resources.ApplyResources(this.ultraLabelD1, "ultraLabelD1");
            this.errorProvider.SetError(this.ultraLabelD1, resources.GetString("ultraLabelD1.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabelD1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelD1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelD1, ((int)(resources.GetObject("ultraLabelD1.IconPadding"))));
            this.ultraLabelD1.Name = "ultraLabelD1";
            // 
            // ultraLabelA2
            // 
            resources.ApplyResources(this.ultraLabelA2, "ultraLabelA2");
            this.errorProvider.SetError(this.ultraLabelA2, resources.GetString("ultraLabelA2.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabelA2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelA2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelA2, ((int)(resources.GetObject("ultraLabelA2.IconPadding"))));
            this.ultraLabelA2.Name = "ultraLabelA2";
            // 
            // ultraLabelB2
            // 
            resources.ApplyResources(this.ultraLabelB2, "ultraLabelB2");
            this.errorProvider.SetError(this.ultraLabelB2, resources.GetString("ultraLabelB2.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabelB2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelB2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelB2, ((int)(resources.GetObject("ultraLabelB2.IconPadding"))));
            this.ultraLabelB2.Name = "ultraLabelB2";
            // 
            // ultraLabelC2
            // 
            resources.ApplyResources(this.ultraLabelC2, "ultraLabelC2");
            this.errorProvider.SetError(this.ultraLabelC2, resources.GetString("ultraLabelC2.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabelC2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelC2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelC2, ((int)(resources.GetObject("ultraLabelC2.IconPadding"))));
            this.ultraLabelC2.Name = "ultraLabelC2";
            // 
            // ultraLabelD2
            // 
            resources.ApplyResources(this.ultraLabelD2, "ultraLabelD2");
            this.errorProvider.SetError(this.ultraLabelD2, resources.GetString("ultraLabelD2.Error"));
            this.errorProvider.SetIconAlignment(this.ultraLabelD2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelD2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelD2, ((int)(resources.GetObject("ultraLabelD2.IconPadding"))));
            this.ultraLabelD2.Name = "ultraLabelD2";
            // 
            // ultraNumericA
            // 
            resources.ApplyResources(this.ultraNumericA, "ultraNumericA");
            resources.ApplyResources(appearance10, "appearance10");
            this.ultraNumericA.Appearance = appearance10;
            this.errorProvider.SetError(this.ultraNumericA, resources.GetString("ultraNumericA.Error"));
            this.errorProvider.SetIconAlignment(this.ultraNumericA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericA.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraNumericA, ((int)(resources.GetObject("ultraNumericA.IconPadding"))));
            this.ultraNumericA.IsRoundDigit = false;
            this.ultraNumericA.MaskInput = "nnn.n";
            this.ultraNumericA.MaxLength = 15;
            this.ultraNumericA.MaxValue = null;
            this.ultraNumericA.MinValue = null;
            this.ultraNumericA.Name = "ultraNumericA";
            this.ultraNumericA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericA.PromptChar = ' ';
            this.ultraNumericA.ReadOnly = true;
            this.ultraNumericA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericA.TabStop = false;
            // 
            // ultraNumericB
            // 
            resources.ApplyResources(this.ultraNumericB, "ultraNumericB");
            resources.ApplyResources(appearance9, "appearance9");
            this.ultraNumericB.Appearance = appearance9;
            this.errorProvider.SetError(this.ultraNumericB, resources.GetString("ultraNumericB.Error"));
            this.errorProvider.SetIconAlignment(this.ultraNumericB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericB.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraNumericB, ((int)(resources.GetObject("ultraNumericB.IconPadding"))));
            this.ultraNumericB.IsRoundDigit = false;
            this.ultraNumericB.MaskInput = "nnn.n";
            this.ultraNumericB.MaxLength = 15;
            this.ultraNumericB.MaxValue = null;
            this.ultraNumericB.MinValue = null;
            this.ultraNumericB.Name = "ultraNumericB";
            this.ultraNumericB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericB.PromptChar = ' ';
            this.ultraNumericB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericB.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // ultraNumericC
            // 
            resources.ApplyResources(this.ultraNumericC, "ultraNumericC");
            resources.ApplyResources(appearance8, "appearance8");
            this.ultraNumericC.Appearance = appearance8;
            this.errorProvider.SetError(this.ultraNumericC, resources.GetString("ultraNumericC.Error"));
            this.errorProvider.SetIconAlignment(this.ultraNumericC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericC.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraNumericC, ((int)(resources.GetObject("ultraNumericC.IconPadding"))));
            this.ultraNumericC.IsRoundDigit = false;
            this.ultraNumericC.MaskInput = "nnn.n";
            this.ultraNumericC.MaxLength = 15;
            this.ultraNumericC.MaxValue = null;
            this.ultraNumericC.MinValue = null;
            this.ultraNumericC.Name = "ultraNumericC";
            this.ultraNumericC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericC.PromptChar = ' ';
            this.ultraNumericC.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericC.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // ultraNumericD
            // 
            resources.ApplyResources(this.ultraNumericD, "ultraNumericD");
            resources.ApplyResources(appearance7, "appearance7");
            this.ultraNumericD.Appearance = appearance7;
            this.errorProvider.SetError(this.ultraNumericD, resources.GetString("ultraNumericD.Error"));
            this.errorProvider.SetIconAlignment(this.ultraNumericD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericD.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraNumericD, ((int)(resources.GetObject("ultraNumericD.IconPadding"))));
            this.ultraNumericD.IsRoundDigit = false;
            this.ultraNumericD.MaskInput = "nnn.n";
            this.ultraNumericD.MaxLength = 15;
            this.ultraNumericD.MaxValue = null;
            this.ultraNumericD.MinValue = null;
            this.ultraNumericD.Name = "ultraNumericD";
            this.ultraNumericD.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericD.PromptChar = ' ';
            this.ultraNumericD.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericD.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance4, "appearance4");
            this.ultraButtonOK.Appearance = appearance4;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.errorProvider.SetError(this.ultraButtonOK, resources.GetString("ultraButtonOK.Error"));
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance5, "appearance5");
            this.ultraButtonOK.HotTrackAppearance = appearance5;
            this.errorProvider.SetIconAlignment(this.ultraButtonOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraButtonOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraButtonOK, ((int)(resources.GetObject("ultraButtonOK.IconPadding"))));
            this.ultraButtonOK.Name = "ultraButtonOK";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance6, "appearance6");
            this.ultraButtonOK.PressedAppearance = appearance6;
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.ShowOutline = false;
            this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraButtonCancel.Appearance = appearance1;
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.errorProvider.SetError(this.ultraButtonCancel, resources.GetString("ultraButtonCancel.Error"));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance2, "appearance2");
            this.ultraButtonCancel.HotTrackAppearance = appearance2;
            this.errorProvider.SetIconAlignment(this.ultraButtonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraButtonCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraButtonCancel, ((int)(resources.GetObject("ultraButtonCancel.IconPadding"))));
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance3, "appearance3");
            this.ultraButtonCancel.PressedAppearance = appearance3;
            this.ultraButtonCancel.ShowFocusRect = false;
            this.ultraButtonCancel.ShowOutline = false;
            this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // ConcSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this.ultraNumericD);
            this.Controls.Add(this.ultraNumericC);
            this.Controls.Add(this.ultraNumericB);
            this.Controls.Add(this.ultraNumericA);
            this.Controls.Add(this.ultraLabelD2);
            this.Controls.Add(this.ultraLabelC2);
            this.Controls.Add(this.ultraLabelB2);
            this.Controls.Add(this.ultraLabelA2);
            this.Controls.Add(this.ultraLabelD1);
            this.Controls.Add(this.ultraLabelC1);
            this.Controls.Add(this.ultraLabelB1);
            this.Controls.Add(this.ultraLabelA1);
            this.Controls.Add(this.ultraLabel5);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "ConcSettingControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.ErrorProvider errorProvider;        
        private Infragistics.Win.Misc.UltraLabel ultraLabelA1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelC1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelB1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelA2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelD1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelD2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelC2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelB2;
        private CommonUI.CalvetixNumericEditor ultraNumericA;
        private CommonUI.CalvetixNumericEditor ultraNumericB;
        private CommonUI.CalvetixNumericEditor ultraNumericC;
        private CommonUI.CalvetixNumericEditor ultraNumericD;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
    }
}
