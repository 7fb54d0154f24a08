/*
 * Base control for the analog tiles. It supplies the binding source and tooltip that derived tiles
 * bind their controls to, and it holds a back-reference to the StatusUI that owns them. The owner
 * sets that reference with SetStatusUI and replaces the binding source's design-time type with its
 * shared TileData instance.
 */
namespace Calvetix.BELRARO.CBM20A.Analog.Tiles {
    #region using
    using System.ComponentModel;
    using System.Windows.Forms;
    #endregion

    public class TileBase : UserControl {
        /// <summary>
        /// 基本コントロール
        /// </summary>
        protected StatusUI _statusUI;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region プロパティ
        public TileBase() {
            // このメソッド呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// Exposed so that the owning control can assign the shared TileData as the DataSource.
        /// </summary>
        public BindingSource BindingSource {
            get {
                return this.bindingSource;
            }
        }
        #endregion

        public void SetStatusUI(StatusUI statusUI) {
            this._statusUI = statusUI;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナにより生成されたコード

        /// <summary>
        /// Created inside the components container, so disposing the tile also disposes the binding
        /// source and the tooltip.
        /// </summary>
        protected System.Windows.Forms.BindingSource bindingSource;
        protected System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Calvetix.BELRARO.CBM20A.Analog.TileData);
            // 
            // TileBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TileBase";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
