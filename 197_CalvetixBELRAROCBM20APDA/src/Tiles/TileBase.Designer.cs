#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.PDA.Tiles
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
            this._tileDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _tileDataBindingSource
            // 
            this._tileDataBindingSource.DataSource = typeof(Calvetix.BELRARO.CBM20A.PDA.TileData);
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
#pragma warning restore 1591
