namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	partial class RackConfigControl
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
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this._ultraRackPanel = new Infragistics.Win.Misc.UltraPanel();
			this._ultraRackPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ultraRackPanel
			// 
			this._ultraRackPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this._ultraRackPanel.Location = new System.Drawing.Point(12, 12);
			this._ultraRackPanel.Name = "_ultraRackPanel";
			this._ultraRackPanel.Size = new System.Drawing.Size(276, 276);
			this._ultraRackPanel.TabIndex = 0;
			// 
			// RackConfigControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._ultraRackPanel);
			this.Name = "RackConfigControl";
			this.Size = new System.Drawing.Size(300, 300);
			this._ultraRackPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel _ultraRackPanel;
	}
}
