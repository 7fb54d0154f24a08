namespace Calvetix.LCDriver.LC2030.PDA.Tiles
{
    partial class TileBase
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tileDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _tileDataBindingSource
            // 
            this._tileDataBindingSource.DataSource = typeof(StatusUIData);
            // 
            // TileBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "TileBase";
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.BindingSource _tileDataBindingSource;
        protected System.Windows.Forms.ToolTip _toolTip;
    }
}
