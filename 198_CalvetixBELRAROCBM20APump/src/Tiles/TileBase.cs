/*
 * Provides the base user control for tiles, owning a BindingSource typed to TileData and a
 * ToolTip. It also holds an optional StatusUI and offers shared click handlers that forward to it.
 * Derived tiles bind their controls to bindingSource in their own InitializeComponent, which runs
 * after this constructor. Callers supply data through the BindingSource property and the click
 * target through SetStatusUI. Each forwarding handler checks for a null StatusUI first, so a tile
 * can serve as a display only before SetStatusUI is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    /// <summary>
    /// TileBaseクラス
    /// </summary>
    public class TileBase : UserControl
    {
        /// <summary>
        /// Stays null until SetStatusUI is called. Every handler that uses it checks for null
        /// first.
        /// </summary>
        protected StatusUI _statusUI;

        public TileBase()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// バインディングソース
        /// </summary>
        public BindingSource BindingSource
        {
            // Exposes the same instance that derived controls bind to. Setting its DataSource or
            // current item from outside updates the bound controls.
            get { return this.bindingSource; }
        }

        /// <summary>
        /// StatusUIインスタンスの設定
        /// </summary>
        /// <param name="statusUI"></param>
        public void SetStatusUI(StatusUI statusUI)
        {
            // Replaces any previous StatusUI. Passing null turns all the forwarding handlers into
            // no-ops.
            this._statusUI = statusUI;
        }

        #region Event Handlers


        /// <summary>
        /// Flowコントロールのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ControlFlow_Click(object sender, EventArgs e)
        {
            // Calls flow_Click111 only when a StatusUI has been set. PMin_Click and PMax_Click
            // below follow the same pattern with their own StatusUI methods.
            if (this._statusUI != null)
            {
                this._statusUI.flow_Click111();
            }
        }

        /// <summary>
        /// 最下限圧力値リミットコントロールのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void PMin_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.PMin_Click111();
            }
        }

        /// <summary>
        /// 最上限圧力値リミットコントロールのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void PMax_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.PMax_Click111();
            }
        }
        #endregion Event Handlers

        #region Component Designer generated code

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
            // The components container holds bindingSource and toolTip, so disposing it releases
            // both before the UserControl itself is disposed.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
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
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// DataSource is set to the TileData type, so bindings resolve against TileData's
        /// properties before any object is supplied. It is created inside components, so Dispose
        /// releases it.
        /// </summary>
        protected System.Windows.Forms.BindingSource bindingSource;
        protected System.Windows.Forms.ToolTip toolTip;

        #endregion
    }
}
