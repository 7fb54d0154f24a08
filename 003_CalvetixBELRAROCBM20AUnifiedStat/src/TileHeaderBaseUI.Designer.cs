namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    partial class TileHeaderBaseUI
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TileHeaderBaseUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Switch to the next instrument.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._imageListButtonLarge = new System.Windows.Forms.ImageList(this.components);
            this._ultraLabelModule = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonPanelMinimize = new Infragistics.Win.Misc.UltraButton();
            this._imageListButton = new System.Windows.Forms.ImageList(this.components);
            this._ultraButtonChangeModule = new Infragistics.Win.Misc.UltraButton();
            this._ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this._ultraButtonDetector = new Calvetix.BELRARO.CBM20A.UnifiedStatus.HilightButton();
            this._ultraButtonAD = new Calvetix.BELRARO.CBM20A.UnifiedStatus.HilightButton();
            this._ultraButtonPDA = new Calvetix.BELRARO.CBM20A.UnifiedStatus.HilightButton();
            this._aboutButton = new Calvetix.BELRARO.CBM20A.CommonUI.AboutButton();
            this.SuspendLayout();
            // 
            // _imageListButtonLarge
            // 
            this._imageListButtonLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListButtonLarge.ImageStream")));
            this._imageListButtonLarge.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListButtonLarge.Images.SetKeyName(0, "L_Min_Detail_N.png");
            this._imageListButtonLarge.Images.SetKeyName(1, "L_Min_Normal_N.png");
            // 
            // _ultraLabelModule
            // 
            resources.ApplyResources(this._ultraLabelModule, "_ultraLabelModule");
            appearance1.FontData.Name = resources.GetString("resource.Name");
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraLabelModule.Appearance = appearance1;
            this._ultraLabelModule.Name = "_ultraLabelModule";
            this._ultraLabelModule.WrapText = false;
            // 
            // _ultraButtonPanelMinimize
            // 
            this._ultraButtonPanelMinimize.AcceptsFocus = false;
            resources.ApplyResources(this._ultraButtonPanelMinimize, "_ultraButtonPanelMinimize");
            appearance2.Image = "Min_Detail_N.png";
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButtonPanelMinimize.Appearance = appearance2;
            this._ultraButtonPanelMinimize.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this._ultraButtonPanelMinimize.ImageList = this._imageListButton;
            this._ultraButtonPanelMinimize.ImageSize = new System.Drawing.Size(11, 11);
            this._ultraButtonPanelMinimize.Name = "_ultraButtonPanelMinimize";
            this._ultraButtonPanelMinimize.ShowFocusRect = false;
            this._ultraButtonPanelMinimize.ShowOutline = false;
            this._ultraButtonPanelMinimize.TabStop = false;
            this._ultraButtonPanelMinimize.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonPanelMinimize.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonPanelMinimize.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonPanelMinimize.Click += new System.EventHandler(this._ultraButtonPanelMinimize_Click);
            // 
            // _imageListButton
            // 
            this._imageListButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListButton.ImageStream")));
            this._imageListButton.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListButton.Images.SetKeyName(0, "Min_Detail_N.png");
            this._imageListButton.Images.SetKeyName(1, "Min_Normal_N.png");
            // 
            // _ultraButtonChangeModule
            // 
            this._ultraButtonChangeModule.AcceptsFocus = false;
            resources.ApplyResources(this._ultraButtonChangeModule, "_ultraButtonChangeModule");
            appearance3.ImageBackground = global::Calvetix.BELRARO.CBM20A.UnifiedStatus.Properties.Resources.Min_ChangeUnit_N;
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButtonChangeModule.Appearance = appearance3;
            this._ultraButtonChangeModule.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this._ultraButtonChangeModule.ImageSize = new System.Drawing.Size(14, 14);
            this._ultraButtonChangeModule.Name = "_ultraButtonChangeModule";
            this._ultraButtonChangeModule.TabStop = false;
            appearance4.FontData.Name = resources.GetString("resource.Name2");
            appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            ultraToolTipInfo1.Appearance = appearance4;
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this._ultraToolTipManager.SetUltraToolTip(this._ultraButtonChangeModule, ultraToolTipInfo1);
            this._ultraButtonChangeModule.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonChangeModule.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonChangeModule.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonChangeModule.Click += new System.EventHandler(this._ultraButtonChangeModulePort_Click);
            // 
            // _ultraButtonDetector
            // 
            this._ultraButtonDetector.BackColor = System.Drawing.Color.Transparent;
            this._ultraButtonDetector.ButtonText = "Det";
            this._ultraButtonDetector.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonDetector.DisableImage = null;
            this._ultraButtonDetector.DisableImageLargeSize = null;
            this._ultraButtonDetector.IsStatusOn = false;
            resources.ApplyResources(this._ultraButtonDetector, "_ultraButtonDetector");
            this._ultraButtonDetector.MaximumSize = new System.Drawing.Size(38, 23);
            this._ultraButtonDetector.MinimumSize = new System.Drawing.Size(28, 17);
            this._ultraButtonDetector.Name = "_ultraButtonDetector";
            this._ultraButtonDetector.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonDetector.NormalImage = null;
            this._ultraButtonDetector.NormalImageLargeSize = null;
            this._ultraButtonDetector.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonDetector.StatusOnImage = null;
            this._ultraButtonDetector.StatusOnImageLargeSize = null;
            this._ultraButtonDetector.TabStop = false;
            this._ultraButtonDetector.Click += new System.EventHandler(this._ultraButtonDetector_Click);
            // 
            // _ultraButtonAD
            // 
            this._ultraButtonAD.BackColor = System.Drawing.Color.Transparent;
            this._ultraButtonAD.ButtonText = "AD";
            this._ultraButtonAD.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonAD.DisableImage = null;
            this._ultraButtonAD.DisableImageLargeSize = null;
            this._ultraButtonAD.ForeColor = System.Drawing.Color.Black;
            this._ultraButtonAD.IsStatusOn = false;
            resources.ApplyResources(this._ultraButtonAD, "_ultraButtonAD");
            this._ultraButtonAD.MaximumSize = new System.Drawing.Size(38, 23);
            this._ultraButtonAD.MinimumSize = new System.Drawing.Size(28, 17);
            this._ultraButtonAD.Name = "_ultraButtonAD";
            this._ultraButtonAD.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAD.NormalImage = null;
            this._ultraButtonAD.NormalImageLargeSize = null;
            this._ultraButtonAD.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonAD.StatusOnImage = null;
            this._ultraButtonAD.StatusOnImageLargeSize = null;
            this._ultraButtonAD.TabStop = false;
            this._ultraButtonAD.Click += new System.EventHandler(this._ultraButtonDetector_Click);
            // 
            // _ultraButtonPDA
            // 
            this._ultraButtonPDA.BackColor = System.Drawing.Color.Transparent;
            this._ultraButtonPDA.ButtonText = "PDA";
            this._ultraButtonPDA.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonPDA.DisableImage = null;
            this._ultraButtonPDA.DisableImageLargeSize = null;
            this._ultraButtonPDA.ForeColor = System.Drawing.Color.Black;
            this._ultraButtonPDA.IsStatusOn = false;
            resources.ApplyResources(this._ultraButtonPDA, "_ultraButtonPDA");
            this._ultraButtonPDA.MaximumSize = new System.Drawing.Size(38, 23);
            this._ultraButtonPDA.MinimumSize = new System.Drawing.Size(28, 17);
            this._ultraButtonPDA.Name = "_ultraButtonPDA";
            this._ultraButtonPDA.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonPDA.NormalImage = null;
            this._ultraButtonPDA.NormalImageLargeSize = null;
            this._ultraButtonPDA.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonPDA.StatusOnImage = null;
            this._ultraButtonPDA.StatusOnImageLargeSize = null;
            this._ultraButtonPDA.TabStop = false;
            this._ultraButtonPDA.Click += new System.EventHandler(this._ultraButtonDetector_Click);
            // 
            // _ultraToolTipManager
            // 
            appearance6.FontData.Name = resources.GetString("resource.Name1");
            appearance6.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            this._ultraToolTipManager.Appearance = appearance6;
            this._ultraToolTipManager.ContainingControl = this;
            this._ultraToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // _aboutButton
            // 
            resources.ApplyResources(this._aboutButton, "_aboutButton");
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance5.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackgroundDisabled")));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this._aboutButton.Appearance = appearance5;
            this._aboutButton.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._aboutButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this._aboutButton.ImageSize = new System.Drawing.Size(11, 11);
            this._aboutButton.Name = "_aboutButton";
            this._aboutButton.ShowFocusRect = false;
            this._aboutButton.ShowOutline = false;
            this._aboutButton.TabStop = false;
            this._aboutButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._aboutButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._aboutButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._aboutButton.Click += new System.EventHandler(this._aboutButton_Click);
            // 
            // TileHeaderBaseUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this.Controls.Add(this._aboutButton);
            this.Controls.Add(this._ultraButtonDetector);
            this.Controls.Add(this._ultraButtonPDA);
            this.Controls.Add(this._ultraButtonAD);
            this.Controls.Add(this._ultraButtonPanelMinimize);
            this.Controls.Add(this._ultraButtonChangeModule);
            this.Controls.Add(this._ultraLabelModule);
            this.Name = "TileHeaderBaseUI";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        protected Infragistics.Win.Misc.UltraLabel _ultraLabelModule;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonPanelMinimize;
        private System.Windows.Forms.ImageList _imageListButton;
        private System.Windows.Forms.ImageList _imageListButtonLarge;
        private Infragistics.Win.Misc.UltraButton _ultraButtonChangeModule;
        private HilightButton _ultraButtonDetector;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager _ultraToolTipManager;
        private HilightButton _ultraButtonAD;
        private HilightButton _ultraButtonPDA;
        private CommonUI.AboutButton _aboutButton;
    }
}
