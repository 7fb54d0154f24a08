/*
 * Base user control for the subcontroller tiles. It owns a BindingSource whose data source is the
 * TileData type, exposes it through the BindingSource property, and holds the StatusUI that
 * derived tiles forward their clicks to. Its constructor builds the binding source before any
 * derived constructor body runs, which lets derived tiles add bindings to it in their own
 * InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace Calvetix.LCDriver.CBM20A.Subcontroller.Tiles
{
    /// <summary>
    /// タイルのベースクラス
    /// </summary>
    public class TileBase : UserControl
    {
        /// <summary>
        /// StatusUI
        /// </summary>
        protected StatusUI _statusUI;

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        public TileBase()
        {
            // Creates the components container and the bindingSource typed to TileData; every
            // derived tile depends on this having run.
            InitializeComponent();
        }
        #endregion

        #region Property
        /// <summary>
        /// バインディングソース
        /// </summary>
        public BindingSource BindingSource
        {
            get
            {
                // Returns the same instance that the derived tiles' controls are bound to.
                return bindingSource;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// StatusUIを設定
        /// </summary>
        public void SetStatusUI(StatusUI statusUI)
        {
            // Replaces any earlier StatusUI; passing null makes the derived tiles ignore clicks
            // again, since their handlers check for null.
            _statusUI = statusUI;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes bindingSource, which was created inside that
            // container.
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
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(TileData);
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

       
        #endregion

        /// <summary>
        /// バインディングソース
        /// </summary>
        protected System.Windows.Forms.BindingSource bindingSource;
    }
}
