namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	partial class PostAutoConfigUIFrame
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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this._panelHost = new Infragistics.Win.Misc.UltraPanel();
			this._ultraOKButton = new Infragistics.Win.Misc.UltraButton();
			this._ultraCancelButton = new Infragistics.Win.Misc.UltraButton();
			this._ultraHelpButton = new Infragistics.Win.Misc.UltraButton();
			this._panelHost.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panelHost
			// 
			this._panelHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this._panelHost.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this._panelHost.Location = new System.Drawing.Point(12, 12);
			this._panelHost.Name = "_panelHost";
			this._panelHost.Size = new System.Drawing.Size(383, 125);
			this._panelHost.TabIndex = 10;
			// 
			// _ultraOKButton
			// 
			this._ultraOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._ultraOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._ultraOKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ultraOKButton.Location = new System.Drawing.Point(143, 143);
			this._ultraOKButton.Name = "_ultraOKButton";
			this._ultraOKButton.Size = new System.Drawing.Size(80, 25);
			this._ultraOKButton.TabIndex = 11;
			this._ultraOKButton.Text = "OK";
			this._ultraOKButton.Click += new System.EventHandler(this._ultraOKButton_Click);
			// 
			// _ultraCancelButton
			// 
			this._ultraCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._ultraCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._ultraCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ultraCancelButton.Location = new System.Drawing.Point(229, 143);
			this._ultraCancelButton.Name = "_ultraCancelButton";
			this._ultraCancelButton.Size = new System.Drawing.Size(80, 25);
			this._ultraCancelButton.TabIndex = 12;
			this._ultraCancelButton.Text = "Cancel";
			this._ultraCancelButton.Click += new System.EventHandler(this._ultraCancelButton_Click);
			// 
			// _ultraHelpButton
			// 
			this._ultraHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._ultraHelpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ultraHelpButton.Location = new System.Drawing.Point(315, 143);
			this._ultraHelpButton.Name = "_ultraHelpButton";
			this._ultraHelpButton.Size = new System.Drawing.Size(80, 25);
			this._ultraHelpButton.TabIndex = 13;
			this._ultraHelpButton.Text = "Help";
			this._ultraHelpButton.Click += new System.EventHandler(this._ultraHelpButton_Click);
			// 
			// PostAutoConfigUIFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(407, 180);
			this.Controls.Add(this._ultraOKButton);
			this.Controls.Add(this._ultraCancelButton);
			this.Controls.Add(this._ultraHelpButton);
			this.Controls.Add(this._panelHost);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PostAutoConfigUIFrame";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "System Settings";
			this._panelHost.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel _panelHost;
		private Infragistics.Win.Misc.UltraButton _ultraOKButton;
		private Infragistics.Win.Misc.UltraButton _ultraCancelButton;
		private Infragistics.Win.Misc.UltraButton _ultraHelpButton;
	}
}
