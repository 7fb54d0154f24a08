namespace Calvetix.LCDriver.LC2030.AutoConfiguration
{
    partial class PostAutoConfigUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。false の場合は、アンマネージ リソースを破棄します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostAutoConfigUI));
            this.SuspendLayout();
            // 
            // PostAutoConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PostAutoConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PostAutoConfigUI_HelpRequested);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
