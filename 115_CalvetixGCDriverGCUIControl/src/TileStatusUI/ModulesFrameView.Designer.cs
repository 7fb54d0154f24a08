namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    public partial class ModulesFrameView
    {
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._pnlHeader = new Infragistics.Win.Misc.UltraPanel();
            this._btContents = new Infragistics.Win.Misc.UltraButton();
            this._btDevice = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelDeviceName = new Infragistics.Win.Misc.UltraLabel();
            this._pnlStatusUIArea = new Infragistics.Win.Misc.UltraPanel();
            this._toolTipChangeDevice = new System.Windows.Forms.ToolTip(this.components);
            this._toolTipChangeDisplay = new System.Windows.Forms.ToolTip(this.components);
            this._imageListButton = new System.Windows.Forms.ImageList(this.components);
            this._imageListlargeButton = new System.Windows.Forms.ImageList(this.components);
            this._pnlHeader.ClientArea.SuspendLayout();
            this._pnlHeader.SuspendLayout();
            this._pnlStatusUIArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlHeader
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._pnlHeader.Appearance = appearance10;
            // 
            // _pnlHeader.ClientArea
            // 
            this._pnlHeader.ClientArea.Controls.Add(this._btContents);
            this._pnlHeader.ClientArea.Controls.Add(this._btDevice);
            this._pnlHeader.ClientArea.Controls.Add(this._ultraLabelDeviceName);
            this._pnlHeader.Location = new System.Drawing.Point(0, 0);
            this._pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this._pnlHeader.Name = "_pnlHeader";
            this._pnlHeader.Size = new System.Drawing.Size(220, 19);
            this._pnlHeader.TabIndex = 2;
            this._pnlHeader.TabStop = false;
            // 
            // _btContents
            // 
            this._btContents.AcceptsFocus = false;
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Top";
            this._btContents.Appearance = appearance5;
            this._btContents.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this._btContents.Location = new System.Drawing.Point(206, 3);
            this._btContents.MaximumSize = new System.Drawing.Size(18, 18);
            this._btContents.MinimumSize = new System.Drawing.Size(13, 13);
            this._btContents.Name = "_btContents";
            this._btContents.Size = new System.Drawing.Size(13, 13);
            this._btContents.TabIndex = 3;
            this._btContents.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._btContents.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btContents.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btContents.Click += new System.EventHandler(this._btContents_Click);
            // 
            // _btDevice
            // 
            this._btDevice.AcceptsFocus = false;
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Top";
            this._btDevice.Appearance = appearance13;
            this._btDevice.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this._btDevice.Location = new System.Drawing.Point(3, 3);
            this._btDevice.MaximumSize = new System.Drawing.Size(18, 18);
            this._btDevice.MinimumSize = new System.Drawing.Size(13, 13);
            this._btDevice.Name = "_btDevice";
            this._btDevice.Size = new System.Drawing.Size(13, 13);
            this._btDevice.TabIndex = 2;
            this._btDevice.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._btDevice.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btDevice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btDevice.Click += new System.EventHandler(this._btDevice_Click);
            // 
            // _ultraLabelDeviceName
            // 
            this._ultraLabelDeviceName.AutoSize = true;
            this._ultraLabelDeviceName.Location = new System.Drawing.Point(19, 3);
            this._ultraLabelDeviceName.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelDeviceName.Name = "_ultraLabelDeviceName";
            this._ultraLabelDeviceName.Size = new System.Drawing.Size(62, 14);
            this._ultraLabelDeviceName.TabIndex = 1;
            this._ultraLabelDeviceName.Text = "ultraLabel1";
            // 
            // _pnlStatusUIArea
            // 
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            this._pnlStatusUIArea.Appearance = appearance7;
            this._pnlStatusUIArea.Location = new System.Drawing.Point(0, 19);
            this._pnlStatusUIArea.Margin = new System.Windows.Forms.Padding(0);
            this._pnlStatusUIArea.Name = "_pnlStatusUIArea";
            this._pnlStatusUIArea.Size = new System.Drawing.Size(220, 151);
            this._pnlStatusUIArea.TabIndex = 3;
            this._pnlStatusUIArea.TabStop = false;
            // 
            // _imageListButton
            // 
            this._imageListButton.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this._imageListButton.ImageSize = new System.Drawing.Size(16, 16);
            this._imageListButton.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _imageListlargeButton
            // 
            this._imageListlargeButton.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this._imageListlargeButton.ImageSize = new System.Drawing.Size(16, 16);
            this._imageListlargeButton.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ModulesFrameView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlStatusUIArea);
            this.Controls.Add(this._pnlHeader);
            this.Name = "ModulesFrameView";
            this.Size = new System.Drawing.Size(220, 170);
            this._pnlHeader.ClientArea.ResumeLayout(false);
            this._pnlHeader.ClientArea.PerformLayout();
            this._pnlHeader.ResumeLayout(false);
            this._pnlStatusUIArea.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel _pnlHeader;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDeviceName;
        private Infragistics.Win.Misc.UltraButton _btContents;
        private Infragistics.Win.Misc.UltraButton _btDevice;
        private Infragistics.Win.Misc.UltraPanel _pnlStatusUIArea;
        private System.Windows.Forms.ToolTip _toolTipChangeDevice;
        private System.Windows.Forms.ToolTip _toolTipChangeDisplay;
        private System.Windows.Forms.ImageList _imageListButton;
        private System.Windows.Forms.ImageList _imageListlargeButton;
    }
}
