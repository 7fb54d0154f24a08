/*
 * Arranges the inherited signal-indicator labels and panels into a single 242×33 strip for panel
 * display. InitializeComponent sets their positions, sizes and fonts. The constructor then turns
 * the sub-signal display off and moves the sub-channel panel to the top.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// パネル表示するシグナルインジケータです。
    /// </summary>
    public class SignalIndicator_L : SignalIndicator
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public SignalIndicator_L()
        {
            // Must run before the next two lines, because the designer code places the sub-channel
            // panel at Y=32 and would otherwise overwrite the Top set below.
            InitializeComponent();

            ShowSubSignal = false;

            //Subチャンネル関連のコントロールを上端に移動する。
            _ultraPanelSubChannel.Top = 0;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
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
            this._ultraPanelSubChannel.ClientArea.SuspendLayout();
            this._ultraPanelSubChannel.SuspendLayout();
            this._ultraPanelSettings.ClientArea.SuspendLayout();
            this._ultraPanelSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelChannel
            // 
            this._ultraLabelChannel.Location = new System.Drawing.Point(0, 2);
            this._ultraLabelChannel.Size = new System.Drawing.Size(35, 31);
            // 
            // _ultraLabelSignal
            // 
            this._ultraLabelSignal.Font = new System.Drawing.Font("Segoe UI", 16.5F);
            this._ultraLabelSignal.Location = new System.Drawing.Point(27, 0);
            this._ultraLabelSignal.Size = new System.Drawing.Size(80, 31);
            // 
            // _ultraPanelSubChannel
            // 
            this._ultraPanelSubChannel.Location = new System.Drawing.Point(120, 32);
            this._ultraPanelSubChannel.Size = new System.Drawing.Size(120, 31);
            // 
            // _ultraLabelSubChannel
            // 
            this._ultraLabelSubChannel.Location = new System.Drawing.Point(0, 2);
            this._ultraLabelSubChannel.Size = new System.Drawing.Size(35, 31);
            // 
            // _ultraLabelSubSignal
            // 
            this._ultraLabelSubSignal.Font = new System.Drawing.Font("Segoe UI", 16.5F);
            this._ultraLabelSubSignal.Location = new System.Drawing.Point(27, 0);
            this._ultraLabelSubSignal.Size = new System.Drawing.Size(80, 31);
            // 
            // _ultraPanelSettings
            // 
            this._ultraPanelSettings.Location = new System.Drawing.Point(106, 0);
            this._ultraPanelSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._ultraPanelSettings.Size = new System.Drawing.Size(136, 31);
            // 
            // _ultraLabelWavelength
            // 
            this._ultraLabelWavelength.Location = new System.Drawing.Point(14, 0);
            this._ultraLabelWavelength.Size = new System.Drawing.Size(122, 31);
            // 
            // _ultraLabelSepareter
            // 
            this._ultraLabelSepareter.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this._ultraLabelSepareter.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelSepareter.Size = new System.Drawing.Size(13, 32);
            // 
            // SignalIndicator_L
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SignalIndicator_L";
            this.Size = new System.Drawing.Size(242, 33);
            this._ultraPanelSubChannel.ClientArea.ResumeLayout(false);
            this._ultraPanelSubChannel.ResumeLayout(false);
            this._ultraPanelSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
