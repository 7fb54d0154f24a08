/*
 * Designer half of the heater tile. It creates the single UltraPanel that fills the control and
 * hosts all status views, and disposes the designer component container.
 */
namespace Calvetix.GCDriver.GC2030UI.Status {
    partial class AddHeaterTile {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only if it was ever created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this._contentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._contentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentsPanel.Location = new System.Drawing.Point(0, 0);
            this._contentsPanel.Name = "_contentsPanel";
            this._contentsPanel.Size = new System.Drawing.Size(150, 150);
            this._contentsPanel.TabIndex = 2;            
            // 
            // AddHeaterTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._contentsPanel);
            this.Name = "AddHeaterTile";
            this._contentsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The constructor adds every status view to this panel's ClientArea, not to the tile
        /// itself.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _contentsPanel;
        
    }
}
