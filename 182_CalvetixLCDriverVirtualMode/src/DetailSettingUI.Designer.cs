namespace Calvetix.LCDriver.VirtualMode
{
    partial class DetailSettingUI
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
            this._labelItem = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _labelItem
            // 
            this._labelItem.Location = new System.Drawing.Point(3, 6);
            this._labelItem.Name = "_labelItem";
            this._labelItem.Size = new System.Drawing.Size(150, 12);
            this._labelItem.TabIndex = 4;
            this._labelItem.Text = "(Module name)";
            this._labelItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DetailSettingUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._labelItem);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DetailSettingUI";
            this.Size = new System.Drawing.Size(280, 26);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 項目名のラベル
        /// </summary>
        protected System.Windows.Forms.Label _labelItem;
    }
}
