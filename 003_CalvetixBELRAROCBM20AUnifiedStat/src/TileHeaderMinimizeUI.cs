/*
 * A compact variant of the tile header: its constructor runs the designer setup, which moves the
 * base class's module label and minimize button panel into a 57 by 15 strip with a fixed gray
 * background and no automatic scaling. Dispose releases the designer container and then hands off
 * to the base class, which owns the label and button panel.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    #region "TileHeaderMinimizeUIクラス"
    /// <summary>
    /// Minimize表示ヘッダー Class
    /// </summary>
    public class TileHeaderMinimizeUI : TileHeaderBaseUI
    {
        #region フィールド
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;
        #endregion

        #region 初期化
        /// <summary>
        /// TileHeaderMinimizeUI 初期化を行います。
        /// </summary>
        public TileHeaderMinimizeUI()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        #endregion

        #region 後始末
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // In this class components is only ever initialized to null, so this branch does
            // nothing unless a container is assigned; the base disposal still runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // _ultraLabelModule
            // 
            this._ultraLabelModule.Location = new System.Drawing.Point(1, 0);
            this._ultraLabelModule.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._ultraLabelModule.Size = new System.Drawing.Size(42, 15);
            // 
            // _ultraButtonPanelMinimize
            // 
            this._ultraButtonPanelMinimize.Location = new System.Drawing.Point(43, 1);
            // 
            // TileHeaderMinimizeUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(163)))), ((int)(((byte)(168)))));
            this.Name = "TileHeaderMinimizeUI";
            this.Size = new System.Drawing.Size(57, 15);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
