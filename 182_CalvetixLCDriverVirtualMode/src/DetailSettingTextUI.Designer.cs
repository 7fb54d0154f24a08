namespace Calvetix.LCDriver.VirtualMode
{
    partial class DetailSettingTextUI
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox _textBox;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.Label _labelUnit;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._textBox = new System.Windows.Forms.TextBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._labelUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _textBox
            // 
            this._textBox.Location = new System.Drawing.Point(159, 3);
            this._textBox.Name = "_textBox";
            this._textBox.Size = new System.Drawing.Size(100, 19);
            this._textBox.TabIndex = 2;
            this._textBox.Leave += new System.EventHandler(this._textBox_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _labelUnit
            // 
            this._labelUnit.Location = new System.Drawing.Point(261, 6);
            this._labelUnit.Name = "_labelUnit";
            this._labelUnit.Size = new System.Drawing.Size(20, 12);
            this._labelUnit.TabIndex = 5;
            // 
            // DetailSettingTextUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._labelUnit);
            this.Controls.Add(this._textBox);
            this.Name = "DetailSettingTextUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
