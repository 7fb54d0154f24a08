namespace Calvetix.GCGenericUI
{
    partial class DefaultIDIntUI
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
            this.components = new System.ComponentModel.Container();
            this._lbUnit = new System.Windows.Forms.Label();
            this._lbKey = new System.Windows.Forms.Label();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._txValue = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbUnit
            // 
            this._lbUnit.Location = new System.Drawing.Point(404, 5);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(45, 12);
            this._lbUnit.TabIndex = 5;
            this._lbUnit.Text = "lbUnit";
            // 
            // _lbKey
            // 
            this._lbKey.Location = new System.Drawing.Point(2, 5);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(195, 12);
            this._lbKey.TabIndex = 3;
            this._lbKey.Text = "lbKey";
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // _txValue
            // 
            this._txValue.Location = new System.Drawing.Point(203, 1);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(195, 19);
            this._txValue.TabIndex = 6;
            // 
            // DefaultIDIntUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this._lbKey);
            this.Name = "DefaultIDIntUI";
            this.Size = new System.Drawing.Size(450, 22);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lbUnit;
        private System.Windows.Forms.Label _lbKey;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.TextBox _txValue;
    }
}
