namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	partial class InstrumentsConfigPage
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
			this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
			this._ultraPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ultraPanel
			// 
			this._ultraPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this._ultraPanel.Location = new System.Drawing.Point(12, 12);
			this._ultraPanel.Name = "_ultraPanel";
			this._ultraPanel.Size = new System.Drawing.Size(276, 276);
			this._ultraPanel.TabIndex = 0;
			// 
			// InstrumentsConfigPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._ultraPanel);
			this.Name = "InstrumentsConfigPage";
			this.Size = new System.Drawing.Size(300, 300);
			this._ultraPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel _ultraPanel;
	}
}
