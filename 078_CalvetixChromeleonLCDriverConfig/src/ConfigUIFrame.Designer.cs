namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	partial class ConfigUIFrame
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUIFrame));
			this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
			this._panelHost = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
			this._ultraOKButton = new Infragistics.Win.Misc.UltraButton();
			this._ultraCancelButton = new Infragistics.Win.Misc.UltraButton();
			this._ultraHelpButton = new Infragistics.Win.Misc.UltraButton();
			this._panelDeviceName = new Infragistics.Win.Misc.UltraPanel();
			this._textDeviceName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.ultraPanel4.ClientArea.SuspendLayout();
			this.ultraPanel4.SuspendLayout();
			this._panelHost.SuspendLayout();
			this.ultraPanel3.ClientArea.SuspendLayout();
			this.ultraPanel3.SuspendLayout();
			this._panelDeviceName.ClientArea.SuspendLayout();
			this._panelDeviceName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._textDeviceName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPanel4
			// 
			this.ultraPanel4.ClientArea.Controls.Add(this._panelHost);
			this.ultraPanel4.ClientArea.Controls.Add(this.ultraPanel3);
			resources.ApplyResources(this.ultraPanel4, "ultraPanel4");
			this.ultraPanel4.Name = "ultraPanel4";
			// 
			// _panelHost
			// 
			resources.ApplyResources(this._panelHost, "_panelHost");
			this._panelHost.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this._panelHost.Name = "_panelHost";
			// 
			// ultraPanel3
			// 
			this.ultraPanel3.ClientArea.Controls.Add(this._ultraOKButton);
			this.ultraPanel3.ClientArea.Controls.Add(this._ultraCancelButton);
			this.ultraPanel3.ClientArea.Controls.Add(this._ultraHelpButton);
			resources.ApplyResources(this.ultraPanel3, "ultraPanel3");
			this.ultraPanel3.Name = "ultraPanel3";
			// 
			// _ultraOKButton
			// 
			resources.ApplyResources(this._ultraOKButton, "_ultraOKButton");
			this._ultraOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._ultraOKButton.Name = "_ultraOKButton";
			this._ultraOKButton.Click += new System.EventHandler(this._ultraOKButton_Click);
			// 
			// _ultraCancelButton
			// 
			resources.ApplyResources(this._ultraCancelButton, "_ultraCancelButton");
			this._ultraCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._ultraCancelButton.Name = "_ultraCancelButton";
			this._ultraCancelButton.Click += new System.EventHandler(this._ultraCancelButton_Click);
			// 
			// _ultraHelpButton
			// 
			resources.ApplyResources(this._ultraHelpButton, "_ultraHelpButton");
			this._ultraHelpButton.Name = "_ultraHelpButton";
			this._ultraHelpButton.Click += new System.EventHandler(this._ultraHelpButton_Click);
			// 
			// _panelDeviceName
			// 
			this._panelDeviceName.ClientArea.Controls.Add(this._textDeviceName);
			this._panelDeviceName.ClientArea.Controls.Add(this.ultraLabel1);
			resources.ApplyResources(this._panelDeviceName, "_panelDeviceName");
			this._panelDeviceName.Name = "_panelDeviceName";
			// 
			// _textDeviceName
			// 
			resources.ApplyResources(this._textDeviceName, "_textDeviceName");
			this._textDeviceName.MaxLength = 24;
			this._textDeviceName.Name = "_textDeviceName";
			this._textDeviceName.ValueChanged += new System.EventHandler(this.textDeviceName_ValueChanged);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// ConfigUIFrame
			// 
			this.AcceptButton = this._ultraOKButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this._ultraCancelButton;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.ultraPanel4);
			this.Controls.Add(this._panelDeviceName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigUIFrame";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUIFrame_HelpRequested);
			this.ultraPanel4.ClientArea.ResumeLayout(false);
			this.ultraPanel4.ResumeLayout(false);
			this._panelHost.ResumeLayout(false);
			this.ultraPanel3.ClientArea.ResumeLayout(false);
			this.ultraPanel3.ResumeLayout(false);
			this._panelDeviceName.ClientArea.ResumeLayout(false);
			this._panelDeviceName.ClientArea.PerformLayout();
			this._panelDeviceName.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._textDeviceName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel ultraPanel4;
		private Infragistics.Win.Misc.UltraPanel _panelHost;
		private Infragistics.Win.Misc.UltraPanel ultraPanel3;
		private Infragistics.Win.Misc.UltraButton _ultraOKButton;
		private Infragistics.Win.Misc.UltraButton _ultraCancelButton;
		private Infragistics.Win.Misc.UltraButton _ultraHelpButton;
		private Infragistics.Win.Misc.UltraPanel _panelDeviceName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _textDeviceName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.ErrorProvider _errorProvider;
	}
}
