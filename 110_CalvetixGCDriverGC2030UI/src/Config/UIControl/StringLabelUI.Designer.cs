namespace Calvetix.GCDriver.GC2030UI.Config.UIControl
{
    partial class StringLabelUI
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

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._txValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _txValue
            // 
            this._txValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._txValue.Location = new System.Drawing.Point(140, 0);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(100, 21);
            this._txValue.TabIndex = 1;
            // 
            // _lbKey
            // 
            appearance3.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance3;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 2;
            this._lbKey.Text = "lbKey";
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // StringLabelUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbKey);
            this.Name = "StringLabelUI";
            this.Size = new System.Drawing.Size(277, 22);
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValue;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
