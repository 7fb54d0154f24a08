namespace Calvetix.LCDriver.CBM20A.FLD.Tiles {
    partial class FldNormalTile {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FldNormalTile));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonZero = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.monitSignal1 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.wavelengthControl1 = new Calvetix.LCDriver.CBM20A.FLD.WavelengthControl();
            this.lampControl = new Calvetix.LCDriver.CBM20A.FLD.LampControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.Det_RF_N;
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
            this.ultraButtonZero.AcceptsFocus = false;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance3.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.Det_Zero_N;
            this.ultraButtonZero.Appearance = appearance3;
            this.ultraButtonZero.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.ultraButtonZero.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonZero.HotTrackAppearance = appearance2;
            this.ultraButtonZero.ImageSize = new System.Drawing.Size(28, 25);
            resources.ApplyResources(this.ultraButtonZero, "ultraButtonZero");
            this.ultraButtonZero.Name = "ultraButtonZero";
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonZero.PressedAppearance = appearance4;
            this.ultraButtonZero.ShowFocusRect = false;
            this.ultraButtonZero.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButtonZero, resources.GetString("ultraButtonZero.ToolTip"));
            this.ultraButtonZero.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonZero.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonZero.Click += new System.EventHandler(this.ultraButtonZero_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // monitSignal1
            // 
            this.monitSignal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Signal1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitSignal1, "monitSignal1");
            this.monitSignal1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal1.LabelLocation = new System.Drawing.Point(-6, 0);
            this.monitSignal1.LabelSize = new System.Drawing.Size(55, 24);
            this.monitSignal1.Name = "monitSignal1";
            // 
            // wavelengthControl1
            // 
            this.wavelengthControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.wavelengthControl1.DataBindings.Add(new System.Windows.Forms.Binding("EmText", this.bindingSource, "Em1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.wavelengthControl1.DataBindings.Add(new System.Windows.Forms.Binding("ExText", this.bindingSource, "Ex1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.wavelengthControl1.EmText = "000";
            this.wavelengthControl1.ExText = "000";
            resources.ApplyResources(this.wavelengthControl1, "wavelengthControl1");
            this.wavelengthControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.wavelengthControl1.Name = "wavelengthControl1";
            this.wavelengthControl1.Selected = false;
            this.wavelengthControl1.Click += new System.EventHandler(this.wavelengthControl1_Click);
            // 
            // lampControl
            // 
            this.lampControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControlAndParameterEditable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this.bindingSource, "LampMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lampControl, "lampControl");
            this.lampControl.Mode = 0;
            this.lampControl.Name = "lampControl";
            this.lampControl.Click += new System.EventHandler(this.lampControl_Click);
            // 
            // FldNormalTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.wavelengthControl1);
            this.Controls.Add(this.monitSignal1);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraButtonZero);
            this.Controls.Add(this.lampControl);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            resources.ApplyResources(this, "$this");
            this.Name = "FldNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private LampControl lampControl;
        private Infragistics.Win.Misc.UltraButton ultraButtonZero;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal1;
        private WavelengthControl wavelengthControl1;

    }
}
