namespace Calvetix.BELRARO.CBM20A.Analog.Tiles
{
    partial class L_AnalogSimpleTile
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_AnalogSimpleTile));
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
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
			// L_AnalogSimpleTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.monitSignal);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabelModelName);
			this.Controls.Add(this.ultraPictureBox1);
			resources.ApplyResources(this, "$this");
			this.Name = "L_AnalogSimpleTile";
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal;
    }
}
