namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
    partial class SamplerNormalTile
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelVial;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel3;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl _monitVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel6;
        private CoolerControl _coolerControl;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SamplerNormalTile));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelVial = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._monitVolume = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this._coolerControl = new Calvetix.LCDriver.LC2030.Autosampler.CoolerControl();
            ((System.ComponentModel.ISupportInitialize)this._bindingSource).BeginInit();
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
            // _ultraLabelVial
            // 
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._ultraLabelVial.Appearance = appearance4;
            this._ultraLabelVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Vial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelVial, "_ultraLabelVial");
            this._ultraLabelVial.Name = "_ultraLabelVial";
            // 
            // _ultraLabel3
            // 
            resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
            this._ultraLabel3.Name = "_ultraLabel3";
            // 
            // _monitVolume
            // 
            this._monitVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._monitVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Volume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitVolume, "_monitVolume");
            this._monitVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._monitVolume.LabelLocation = new System.Drawing.Point(-3, -5);
            this._monitVolume.LabelSize = new System.Drawing.Size(61, 33);
            this._monitVolume.Name = "_monitVolume";
            // 
            // _ultraLabel4
            // 
            this._ultraLabel4.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel4, "_ultraLabel4");
            this._ultraLabel4.Name = "_ultraLabel4";
            // 
            // _ultraLabel6
            // 
            this._ultraLabel6.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel6, "_ultraLabel6");
            this._ultraLabel6.Name = "_ultraLabel6";
            // 
            // _coolerControl
            // 
            this._coolerControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._coolerControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "ControlTemperature_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControl.DataBindings.Add(new System.Windows.Forms.Binding("StatusL", this._bindingSource, "RackL_CoolerOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControl.DataBindings.Add(new System.Windows.Forms.Binding("StatusR", this._bindingSource, "RackR_CoolerOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControl.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._coolerControl, "_coolerControl");
            this._coolerControl.Name = "_coolerControl";
            this._coolerControl.StatusL = false;
            this._coolerControl.StatusR = false;
            this._coolerControl.ClickL += new System.EventHandler(this.coolerControl_ClickL);
            this._coolerControl.ClickR += new System.EventHandler(this.coolerControl_ClickR);
            // 
            // SamplerNormalTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._coolerControl);
            this.Controls.Add(this._ultraLabel4);
            this.Controls.Add(this._ultraLabel6);
            this.Controls.Add(this._monitVolume);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._ultraLabel2);
            this.Controls.Add(this._ultraLabel1);
            this.Controls.Add(this._ultraPictureBox1);
            this.Controls.Add(this._ultraLabelVial);
            resources.ApplyResources(this, "$this");
            this.Name = "SamplerNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
