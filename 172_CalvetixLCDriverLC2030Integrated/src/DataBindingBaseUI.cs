/*
 * Empty UserControl base for the data-bound configuration screens; ConfigBaseUI derives from it.
 * It adds no members of its own, and its designer code only names the control and turns automatic
 * scaling off with AutoScaleMode.None.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// データバインディングが必要なベースUC
    /// </summary>
    public partial class DataBindingBaseUI : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataBindingBaseUI():base()
        {
            InitializeComponent();
        }

        #region Designer Code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never created in this class, so only base disposal has an effect here.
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
            this.SuspendLayout();
            // 
            // DataBindingBaseUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DataBindingBaseUI";
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
