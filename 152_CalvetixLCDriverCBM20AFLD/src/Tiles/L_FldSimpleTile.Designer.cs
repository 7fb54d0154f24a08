using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.FLD.Properties;

namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
    partial class L_FldSimpleTile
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

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_FldSimpleTile));
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.monitSignal1 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.L_Det_RF_N;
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
            // monitSignal1
            // 
            this.monitSignal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Signal1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitSignal1, "monitSignal1");
            this.monitSignal1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal1.LabelLocation = new System.Drawing.Point(-6, -2);
            this.monitSignal1.LabelSize = new System.Drawing.Size(96, 43);
            this.monitSignal1.Name = "monitSignal1";
            // 
            // L_FldSimpleTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.monitSignal1);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            resources.ApplyResources(this, "$this");
            this.Name = "L_FldSimpleTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        private UltraLabel ultraLabelModelName;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraPictureBox ultraPictureBox1;
        private MonitControl monitSignal1;
    }
}
