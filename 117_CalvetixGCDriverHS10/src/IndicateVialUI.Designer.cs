using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS10
{
    partial class IndicateVialUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel _lbMonitor;
        private Infragistics.Win.Misc.UltraLabel _lbName;
        private GCUIControl.LaunchFormButton _btDetail;

        private HS20.IVialViewModel _monitorViewModel;
        private GCUIControl.ScaleConverer _converter;

        readonly Size _originalSize; 
        readonly Size _originalNameSize;
        readonly Size _originalMonitorSize;
        readonly Point _originalButtonLocation;
        readonly float _originalNameFontSize;
        readonly float _originalMonitorFontSize;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ で生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._lbMonitor = new Infragistics.Win.Misc.UltraLabel();
            this._lbName = new Infragistics.Win.Misc.UltraLabel();
            this._btDetail = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
            this.SuspendLayout();
            // 
            // _lbMonitor
            // 
            this._lbMonitor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._lbMonitor.Appearance.ForeColor = System.Drawing.Color.Black;
            this._lbMonitor.Appearance.TextHAlignAsString = "Left";
            this._lbMonitor.Appearance.TextVAlignAsString = "Middle";
            this._lbMonitor.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbMonitor.Location = new System.Drawing.Point(0, 16);
            this._lbMonitor.Margin = new System.Windows.Forms.Padding(0);
            this._lbMonitor.Name = "_lbMonitor";
            this._lbMonitor.Size = new System.Drawing.Size(87, 22);
            this._lbMonitor.TabIndex = 5;
            this._lbMonitor.Text = "1, 2, 3, 4, 5, 6";
            // 
            // _lbName
            // 
            this._lbName.Appearance.TextHAlignAsString = "Left";
            this._lbName.Appearance.TextVAlignAsString = "Middle";
            this._lbName.Location = new System.Drawing.Point(0, 0);
            this._lbName.Margin = new System.Windows.Forms.Padding(0);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(73, 16);
            this._lbName.TabIndex = 4;
            this._lbName.Text = "Name";
            // 
            // _btDetail
            // 
            this._btDetail.AbstructImage = global::Calvetix.GCDriver.HS10.Properties.Resources.Vial_Abstruct;
            this._btDetail.AbstructImage_Large = global::Calvetix.GCDriver.HS10.Properties.Resources.Vial_L_Abstruct;
            this._btDetail.AbstructSize = new System.Drawing.Size(30, 15);
            this._btDetail.AbstructSize_Large = new System.Drawing.Size(40, 20);
            this._btDetail.Image = global::Calvetix.GCDriver.HS10.Properties.Resources.Vial;
            this._btDetail.Image_Large = global::Calvetix.GCDriver.HS10.Properties.Resources.Vial_L;
            this._btDetail.Location = new System.Drawing.Point(78, 6);
            this._btDetail.Margin = new System.Windows.Forms.Padding(0);
            this._btDetail.Name = "_btDetail";
            this._btDetail.Size = new System.Drawing.Size(32, 32);
            this._btDetail.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._btDetail.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._btDetail.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._btDetail.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._btDetail.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._btDetail.TabIndex = 6;
            // 
            // IndicateVialUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._btDetail);
            this.Controls.Add(this._lbMonitor);
            this.Controls.Add(this._lbName);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IndicateVialUI";
            this.Size = new System.Drawing.Size(115, 38);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
