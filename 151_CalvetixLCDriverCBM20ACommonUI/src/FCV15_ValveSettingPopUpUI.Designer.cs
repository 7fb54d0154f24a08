namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    partial class FCV15_ValveSettingPopUpUI
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelLeft;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureSolventA;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureSolventB;
        private System.Windows.Forms.ImageList _imageListValve;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureRinsingPump;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabel1A;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCV15_ValveSettingPopUpUI));
            Infragistics.Win.Misc.UltraLabel ultraLabel1B;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolvent;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ltraLabelRinsePump;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this._ultraPanelLeft = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPictureSolventA = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraPictureSolventB = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._imageListValve = new System.Windows.Forms.ImageList(this.components);
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPictureRinsingPump = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            _ultraLabel1A = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1B = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolvent = new Infragistics.Win.Misc.UltraLabel();
            _ltraLabelRinsePump = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelLeft.ClientArea.SuspendLayout();
            this._ultraPanelLeft.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            _ultraLabel1A.Appearance = appearance6;
            resources.ApplyResources(_ultraLabel1A, "_ultraLabel1A");
            _ultraLabel1A.Name = "_ultraLabel1A";
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            ultraLabel1B.Appearance = appearance7;
            resources.ApplyResources(ultraLabel1B, "ultraLabel1B");
            ultraLabel1B.Name = "ultraLabel1B";
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            _ultraLabelSolvent.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelSolvent, "_ultraLabelSolvent");
            _ultraLabelSolvent.Name = "_ultraLabelSolvent";
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            _ltraLabelRinsePump.Appearance = appearance2;
            resources.ApplyResources(_ltraLabelRinsePump, "_ltraLabelRinsePump");
            _ltraLabelRinsePump.Name = "_ltraLabelRinsePump";
            appearance4.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this._ultraPanelLeft.Appearance = appearance4;
            this._ultraPanelLeft.BorderStyle = (Infragistics.Win.UIElementBorderStyle)16;
            this._ultraPanelLeft.ClientArea.Controls.Add(_ultraLabelSolvent);
            this._ultraPanelLeft.ClientArea.Controls.Add(_ultraLabel1A);
            this._ultraPanelLeft.ClientArea.Controls.Add(ultraLabel1B);
            this._ultraPanelLeft.ClientArea.Controls.Add(this._ultraPictureSolventA);
            this._ultraPanelLeft.ClientArea.Controls.Add(this._ultraPictureSolventB);
            this._ultraPanelLeft.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelLeft, "_ultraPanelLeft");
            this._ultraPanelLeft.Name = "_ultraPanelLeft";
            this._ultraPictureSolventA.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureSolventA, "_ultraPictureSolventA");
            this._ultraPictureSolventA.Name = "_ultraPictureSolventA";
            this._ultraPictureSolventA.Click += new System.EventHandler(this.PictureSolvent_Click);
            this._ultraPictureSolventB.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureSolventB, "_ultraPictureSolventB");
            this._ultraPictureSolventB.Name = "_ultraPictureSolventB";
            this._ultraPictureSolventB.Click += new System.EventHandler(this.PictureSolvent_Click);
            this._imageListValve.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListValve.ImageStream")));
            this._imageListValve.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListValve.Images.SetKeyName(0, "valveinout-Off.PNG");
            this._imageListValve.Images.SetKeyName(1, "valveinout-On.PNG");
            appearance13.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            this.ultraPanel1.Appearance = appearance13;
            this.ultraPanel1.BorderStyle = (Infragistics.Win.UIElementBorderStyle)16;
            this.ultraPanel1.ClientArea.Controls.Add(_ltraLabelRinsePump);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraPictureRinsingPump);
            this.ultraPanel1.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this._ultraPictureRinsingPump.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureRinsingPump, "_ultraPictureRinsingPump");
            this._ultraPictureRinsingPump.Name = "_ultraPictureRinsingPump";
            this._ultraPictureRinsingPump.Click += new System.EventHandler(this.PictureRinsingPump_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._ultraPanelLeft);
            this.Name = "FCV15_ValveSettingPopUpUI";
            this._ultraPanelLeft.ClientArea.ResumeLayout(false);
            this._ultraPanelLeft.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
