using System.ComponentModel;
using System.Drawing;
using Calvetix.BELRARO.DataHelper;
using System.Windows.Forms;
namespace Calvetix.BELRARO.CBM20A.Pump.ParamUI
{
    public partial class ParamSettingForm : Form
    {
        /// <summary>
        /// 必要な、デザイナー変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合に true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を、
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(144, 123);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ParamSettingForm";
            this.Text = "Parameter setting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ParamSettingForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
