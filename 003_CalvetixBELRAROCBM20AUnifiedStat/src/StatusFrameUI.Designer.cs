namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
	partial class StatusFrameUI
	{
		/// <summary>
		/// 必要なデザイナー変数です。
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

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusFrameUI));
			this._ultraPictureBorder = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.SuspendLayout();
			// 
			// _ultraPictureBorder
			// 
			this._ultraPictureBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Left;
			this._ultraPictureBorder.Appearance = appearance1;
			this._ultraPictureBorder.BorderShadowColor = System.Drawing.Color.Empty;
			this._ultraPictureBorder.Image = resources.GetObject("_ultraPictureBorder.Image");
			this._ultraPictureBorder.Location = new System.Drawing.Point(0, 75);
			this._ultraPictureBorder.MaintainAspectRatio = false;
			this._ultraPictureBorder.Name = "_ultraPictureBorder";
			this._ultraPictureBorder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this._ultraPictureBorder.Size = new System.Drawing.Size(160, 1);
			this._ultraPictureBorder.TabIndex = 0;
			// 
			// StatusFrameUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this._ultraPictureBorder);
			this.Name = "StatusFrameUI";
			this.Size = new System.Drawing.Size(160, 151);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBorder;
	}
}
