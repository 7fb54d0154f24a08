namespace Calvetix.GCDriver.GCUIControl
{
    partial class IPAddressUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _ipAddress;
        private System.Windows.Forms.ErrorProvider _errorProvider;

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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._ipAddress = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ipAddress
            // 
            this._ipAddress.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ipAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this._ipAddress.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.ByDataType;
            this._ipAddress.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            this._ipAddress.Location = new System.Drawing.Point(0, 0);
            this._ipAddress.Name = "_ipAddress";
            this._ipAddress.PromptChar = ' ';
            this._ipAddress.Size = new System.Drawing.Size(147, 19);
            this._ipAddress.TabIndex = 0;
            this._ipAddress.Text = "...";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // IPAddressUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ipAddress);
            this.Name = "IPAddressUI";
            this.Size = new System.Drawing.Size(147, 21);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
