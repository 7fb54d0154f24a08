namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    partial class L_SVIconControl_10AL
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPosition;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
        private System.Windows.Forms.ImageList imageListPictureBoxImage;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_SVIconControl_10AL));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.imageListPictureBoxImage = new System.Windows.Forms.ImageList(this.components);
            this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelPosition = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.SuspendLayout();
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance1;
            this.ultraLabelOuter.BorderStyleOuter = (Infragistics.Win.UIElementBorderStyle)16;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(70, 40);
            this.ultraLabelOuter.TabIndex = 0;
            this.imageListPictureBoxImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImage.ImageStream")));
            this.imageListPictureBoxImage.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImage.Images.SetKeyName(0, "L_P_10AL_A.png");
            this.imageListPictureBoxImage.Images.SetKeyName(1, "L_P_10AL_B.png");
            this.imageListPictureBoxImage.Images.SetKeyName(2, "L_P_10AL_C.png");
            this.imageListPictureBoxImage.Images.SetKeyName(3, "L_P_10AL_D.png");
            this.imageListPictureBoxImage.Images.SetKeyName(4, "L_P_10AL_E.png");
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner.Appearance = appearance2;
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition);
            this.ultraPanelInner.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner.Location = new System.Drawing.Point(1, 1);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(68, 38);
            this.ultraPanelInner.TabIndex = 1;
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.Location = new System.Drawing.Point(4, 16);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(59, 17);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.Click += new System.EventHandler(this.OnChildClick);
            appearance3.TextHAlignAsString = "Center";
            this.ultraLabelPosition.Appearance = appearance3;
            this.ultraLabelPosition.Location = new System.Drawing.Point(25, -2);
            this.ultraLabelPosition.Name = "ultraLabelPosition";
            this.ultraLabelPosition.Size = new System.Drawing.Size(17, 22);
            this.ultraLabelPosition.TabIndex = 0;
            this.ultraLabelPosition.Text = "A";
            this.ultraLabelPosition.Click += new System.EventHandler(this.OnChildClick);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this.Name = "L_SVIconControl_10AL";
            this.Size = new System.Drawing.Size(70, 40);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
