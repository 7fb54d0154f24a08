namespace Calvetix.LCDriver.LCBaseUI
{
    partial class ConfigUIBase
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConfigUIBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ConfigUIBase";
            this.Size = new System.Drawing.Size(17, 19);
            this.Load += new System.EventHandler(this.ConfigUIBase_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUIBase_HelpRequested);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
