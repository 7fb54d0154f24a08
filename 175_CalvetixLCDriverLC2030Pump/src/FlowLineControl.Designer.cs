using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.Pump
{
    partial class FlowLineControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;

        internal UltraLabel _ultraLabelFlowLine;
        internal UltraLabel _ultraLabelLineIndex;
        internal UltraPictureBox _ultraPictureBoxMixer;
        internal System.Windows.Forms.ImageList _imageListMixers;
        internal ParamControl _paramControlMixerVolume;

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
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowLineControl));
            this._ultraLabelFlowLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelLineIndex = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPictureBoxMixer = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._imageListMixers = new System.Windows.Forms.ImageList(this.components);
            this._paramControlMixerVolume = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.SuspendLayout();
            // 
            // ultraLabelFlowLine
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BorderColor = System.Drawing.Color.White;
            this._ultraLabelFlowLine.Appearance = appearance21;
            this._ultraLabelFlowLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this._ultraLabelFlowLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ultraLabelFlowLine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelFlowLine.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelFlowLine.Name = "_ultraLabelFlowLine";
            this._ultraLabelFlowLine.Size = new System.Drawing.Size(55, 34);
            this._ultraLabelFlowLine.TabIndex = 3;
            this._ultraLabelFlowLine.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelLineIndex
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this._ultraLabelLineIndex.Appearance = appearance19;
            this._ultraLabelLineIndex.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._ultraLabelLineIndex.Location = new System.Drawing.Point(3, 2);
            this._ultraLabelLineIndex.Name = "_ultraLabelLineIndex";
            this._ultraLabelLineIndex.Size = new System.Drawing.Size(16, 16);
            this._ultraLabelLineIndex.TabIndex = 4;
            this._ultraLabelLineIndex.Text = "1.";
            this._ultraLabelLineIndex.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPictureBoxMixer
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this._ultraPictureBoxMixer.Appearance = appearance20;
            this._ultraPictureBoxMixer.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBoxMixer.Location = new System.Drawing.Point(16, 1);
            this._ultraPictureBoxMixer.Name = "_ultraPictureBoxMixer";
            this._ultraPictureBoxMixer.Size = new System.Drawing.Size(24, 19);
            this._ultraPictureBoxMixer.TabIndex = 5;
            this._ultraPictureBoxMixer.Click += new System.EventHandler(this.OnChildClick);
            // 
            // imageListMixers
            // 
            this._imageListMixers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListMixers.ImageStream")));
            this._imageListMixers.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListMixers.Images.SetKeyName(0, "MixerBlueS.png");
            this._imageListMixers.Images.SetKeyName(1, "MixerGreenS.png");
            // 
            // _paramControlMixerVolume
            // 
            this._paramControlMixerVolume.BackColor = System.Drawing.Color.White;
            this._paramControlMixerVolume.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._paramControlMixerVolume.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this._paramControlMixerVolume.InnerMargin = 1;
            this._paramControlMixerVolume.LabelLocation = new System.Drawing.Point(-42, -3);
            this._paramControlMixerVolume.LabelSize = new System.Drawing.Size(88, 33);
            this._paramControlMixerVolume.Location = new System.Drawing.Point(3, 19);
            this._paramControlMixerVolume.Name = "_paramControlMixerVolume";
            this._paramControlMixerVolume.Selected = false;
            this._paramControlMixerVolume.Size = new System.Drawing.Size(49, 15);
            this._paramControlMixerVolume.TabIndex = 6;
            this._paramControlMixerVolume.Text = "00000";
            this._paramControlMixerVolume.Click += new System.EventHandler(this.OnChildClick);
            // 
            // FlowLineControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelLineIndex);
            this.Controls.Add(this._paramControlMixerVolume);
            this.Controls.Add(this._ultraPictureBoxMixer);
            this.Controls.Add(this._ultraLabelFlowLine);
            this.Name = "FlowLineControl";
            this.Size = new System.Drawing.Size(55, 34);
            this.ResumeLayout(false);

        } 

        #endregion
    }
}
