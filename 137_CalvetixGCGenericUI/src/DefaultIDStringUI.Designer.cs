#pragma warning disable 1591

namespace Calvetix.GCGenericUI
{
    partial class DefaultIDStringUI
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
            this._lbKey = new System.Windows.Forms.Label();
            this._txValue = new System.Windows.Forms.TextBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbKey
            // 
            this._lbKey.Location = new System.Drawing.Point(3, 4);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(195, 12);
            this._lbKey.TabIndex = 0;
            this._lbKey.Text = "lbKey";
            // 
            // _txValue
            // 
            this._txValue.Location = new System.Drawing.Point(204, 1);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(210, 19);
            this._txValue.TabIndex = 1;
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // DefaultIDStringUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbKey);
            this.Name = "DefaultIDStringUI";
            this.Size = new System.Drawing.Size(450, 22);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lbKey;
        private System.Windows.Forms.TextBox _txValue;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        
    }
}
#pragma warning restore 1591
