namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
    partial class SamplerSimpleTile
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelVial;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl _monitControl1;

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

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SamplerSimpleTile));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelVial = new Infragistics.Win.Misc.UltraLabel();
            this._monitControl1 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureBox1
            // 
            this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.Image = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.S_Sampler_N;
            resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
            this._ultraPictureBox1.Name = "_ultraPictureBox1";
            this._ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            // 
            // _ultraLabel1
            // 
            resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
            this._ultraLabel1.Name = "_ultraLabel1";
            // 
            // _ultraLabel2
            // 
            resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
            this._ultraLabel2.Name = "_ultraLabel2";
            // 
            // _ultraLabel3
            // 
            resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
            this._ultraLabel3.Name = "_ultraLabel3";
            // 
            // _ultraLabelVial
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._ultraLabelVial.Appearance = appearance2;
            this._ultraLabelVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Vial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelVial, "_ultraLabelVial");
            this._ultraLabelVial.Name = "_ultraLabelVial";
            // 
            // _monitControl1
            // 
            this._monitControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._monitControl1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Volume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitControl1, "_monitControl1");
            this._monitControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._monitControl1.LabelLocation = new System.Drawing.Point(-3, -5);
            this._monitControl1.LabelSize = new System.Drawing.Size(61, 33);
            this._monitControl1.Name = "_monitControl1";
            // 
            // SamplerSimpleTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._monitControl1);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._ultraLabel2);
            this.Controls.Add(this._ultraLabel1);
            this.Controls.Add(this._ultraPictureBox1);
            this.Controls.Add(this._ultraLabelVial);
            resources.ApplyResources(this, "$this");
            this.Name = "SamplerSimpleTile";
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
