namespace Calvetix.BELRARO.CBM20A.FLD.ParamUI
{
    partial class WavelengthSettingControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WavelengthSettingControl));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraLabelEx = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEx = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraNumericEm = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelParamName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEm)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ultraLabelEx
            // 
            resources.ApplyResources(this.ultraLabelEx, "ultraLabelEx");
            this.errorProvider.SetError(this.ultraLabelEx, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabelEx, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelEx.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelEx, ((int)(resources.GetObject("ultraLabelEx.IconPadding"))));
            this.ultraLabelEx.Name = "ultraLabelEx";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.errorProvider.SetError(this.ultraLabel1, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel1, ((int)(resources.GetObject("ultraLabel1.IconPadding"))));
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.errorProvider.SetError(this.ultraLabel2, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel2, ((int)(resources.GetObject("ultraLabel2.IconPadding"))));
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.errorProvider.SetError(this.ultraLabel3, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel3, ((int)(resources.GetObject("ultraLabel3.IconPadding"))));
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraNumericEx
            // 
            resources.ApplyResources(this.ultraNumericEx, "ultraNumericEx");
            resources.ApplyResources(appearance8, "appearance8");
            this.ultraNumericEx.Appearance = appearance8;
            this.errorProvider.SetError(this.ultraNumericEx, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraNumericEx, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericEx.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraNumericEx, ((int)(resources.GetObject("ultraNumericEx.IconPadding"))));
            this.ultraNumericEx.IsRoundDigit = false;
            this.ultraNumericEx.MaskInput = "nnn";
            this.ultraNumericEx.MaxLength = 3;
            this.ultraNumericEx.MaxValue = null;
            this.ultraNumericEx.MinValue = null;
            this.ultraNumericEx.Name = "ultraNumericEx";
            this.ultraNumericEx.PromptChar = ' ';
            this.ultraNumericEx.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericEx.ValueChanged += new System.EventHandler(this.numericEx_ValueChanged);
            // 
            // ultraNumericEm
            // 
            resources.ApplyResources(this.ultraNumericEm, "ultraNumericEm");
            resources.ApplyResources(appearance7, "appearance7");
            this.ultraNumericEm.Appearance = appearance7;
            this.errorProvider.SetError(this.ultraNumericEm, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraNumericEm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericEm.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraNumericEm, ((int)(resources.GetObject("ultraNumericEm.IconPadding"))));
            this.ultraNumericEm.IsRoundDigit = false;
            this.ultraNumericEm.MaskInput = "nnn";
            this.ultraNumericEm.MaxLength = 3;
            this.ultraNumericEm.MaxValue = null;
            this.ultraNumericEm.MinValue = null;
            this.ultraNumericEm.Name = "ultraNumericEm";
            this.ultraNumericEm.PromptChar = ' ';
            this.ultraNumericEm.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericEm.ValueChanged += new System.EventHandler(this.numericEm_ValueChanged);
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance4, "appearance4");
            this.ultraButtonOK.Appearance = appearance4;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.errorProvider.SetError(this.ultraButtonOK, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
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
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.errorProvider.SetError(this.ultraButtonCancel, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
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
            // ultraLabelParamName
            // 
            resources.ApplyResources(this.ultraLabelParamName, "ultraLabelParamName");
            this.errorProvider.SetError(this.ultraLabelParamName, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabelParamName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelParamName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelParamName, ((int)(resources.GetObject("ultraLabelParamName.IconPadding"))));
            this.ultraLabelParamName.Name = "ultraLabelParamName";
            // 
            // WavelengthSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraLabelParamName);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this.ultraNumericEm);
            this.Controls.Add(this.ultraNumericEx);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelEx);
            this.errorProvider.SetError(this, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "WavelengthSettingControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelEx;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor ultraNumericEm;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor ultraNumericEx;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelParamName;
    }
}
