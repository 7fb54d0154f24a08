namespace Calvetix.BELRARO.CBM20A.Analog.Tiles
{
    partial class L_AnalogNormalTile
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_AnalogNormalTile));
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButtonZero = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonFree = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.monitSignal = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.L_AD_AD_N;
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
			// 
			// ultraLabelModelName
			// 
			this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
			this.ultraLabelModelName.Name = "ultraLabelModelName";
			// 
			// ultraButtonZero
			// 
			appearance50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
			appearance50.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			appearance50.Image = global::Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.L_Det_Zero_N;
			this.ultraButtonZero.Appearance = appearance50;
			this.ultraButtonZero.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.ultraButtonZero.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			appearance134.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
			appearance134.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonZero.HotTrackAppearance = appearance134;
			this.ultraButtonZero.ImageSize = new System.Drawing.Size(39, 35);
			resources.ApplyResources(this.ultraButtonZero, "ultraButtonZero");
			this.ultraButtonZero.Name = "ultraButtonZero";
			appearance65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			appearance65.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonZero.PressedAppearance = appearance65;
			this.ultraButtonZero.ShowFocusRect = false;
			this.ultraButtonZero.ShowOutline = false;
			this.toolTip.SetToolTip(this.ultraButtonZero, resources.GetString("ultraButtonZero.ToolTip"));
			this.ultraButtonZero.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ultraButtonZero.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ultraButtonZero.Click += new System.EventHandler(this.ultraButtonZero_Click);
			// 
			// ultraButtonFree
			// 
			appearance129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
			appearance129.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			appearance129.Image = global::Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.L_AD_Zero_cancel_N;
			this.ultraButtonFree.Appearance = appearance129;
			this.ultraButtonFree.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.ultraButtonFree.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			appearance52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
			appearance52.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonFree.HotTrackAppearance = appearance52;
			this.ultraButtonFree.ImageSize = new System.Drawing.Size(39, 35);
			resources.ApplyResources(this.ultraButtonFree, "ultraButtonFree");
			this.ultraButtonFree.Name = "ultraButtonFree";
			appearance130.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			appearance130.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonFree.PressedAppearance = appearance130;
			this.ultraButtonFree.ShowFocusRect = false;
			this.ultraButtonFree.ShowOutline = false;
			this.toolTip.SetToolTip(this.ultraButtonFree, resources.GetString("ultraButtonFree.ToolTip"));
			this.ultraButtonFree.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ultraButtonFree.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ultraButtonFree.Click += new System.EventHandler(this.ultraButtonFree_Click);
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// monitSignal
			// 
			this.monitSignal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.monitSignal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Signal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.monitSignal, "monitSignal");
			this.monitSignal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.monitSignal.LabelLocation = new System.Drawing.Point(-6, -2);
			this.monitSignal.LabelSize = new System.Drawing.Size(121, 43);
			this.monitSignal.Name = "monitSignal";
			// 
			// L_AnalogNormalTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.monitSignal);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraButtonFree);
			this.Controls.Add(this.ultraButtonZero);
			this.Controls.Add(this.ultraLabelModelName);
			this.Controls.Add(this.ultraPictureBox1);
			resources.ApplyResources(this, "$this");
			this.Name = "L_AnalogNormalTile";
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
		private Infragistics.Win.Misc.UltraButton ultraButtonZero;
		private Infragistics.Win.Misc.UltraButton ultraButtonFree;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal;
    }
}
