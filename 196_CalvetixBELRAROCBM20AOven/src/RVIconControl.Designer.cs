namespace Calvetix.BELRARO.CBM20A.Oven
{
    partial class RVIconControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RVIconControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.imageList6pos = new System.Windows.Forms.ImageList(this.components);
            this.imageList2pos = new System.Windows.Forms.ImageList(this.components);
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelLR = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList6pos
            // 
            this.imageList6pos.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList6pos.ImageStream")));
            this.imageList6pos.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList6pos.Images.SetKeyName(0, "O_ValveL_1.png");
            this.imageList6pos.Images.SetKeyName(1, "O_ValveL_2.png");
            this.imageList6pos.Images.SetKeyName(2, "O_ValveL_3.png");
            this.imageList6pos.Images.SetKeyName(3, "O_ValveL_4.png");
            this.imageList6pos.Images.SetKeyName(4, "O_ValveL_5.png");
            this.imageList6pos.Images.SetKeyName(5, "O_ValveL_6.png");
            this.imageList6pos.Images.SetKeyName(6, "O_ValveL_E.png");
            // 
            // imageList2pos
            // 
            this.imageList2pos.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2pos.ImageStream")));
            this.imageList2pos.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2pos.Images.SetKeyName(0, "O_ValveR_0.png");
            this.imageList2pos.Images.SetKeyName(1, "O_ValveR_1.png");
            this.imageList2pos.Images.SetKeyName(2, "O_ValveR_E.png");
            // 
            // ultraLabelOuter
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance1;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(50, 49);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelInner
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner.Appearance = appearance2;
            // 
            // ultraPanelInner.ClientArea
            // 
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelLR);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox);
            this.ultraPanelInner.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner.Location = new System.Drawing.Point(2, 1);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(46, 47);
            this.ultraPanelInner.TabIndex = 1;
            // 
            // ultraLabelLR
            // 
            this.ultraLabelLR.Location = new System.Drawing.Point(-2, -2);
            this.ultraLabelLR.Name = "ultraLabelLR";
            this.ultraLabelLR.Size = new System.Drawing.Size(12, 16);
            this.ultraLabelLR.TabIndex = 0;
            this.ultraLabelLR.Text = "L";
            this.ultraLabelLR.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.Location = new System.Drawing.Point(6, 6);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(38, 38);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.Click += new System.EventHandler(this.OnChildClick);
            // 
            // RVIconControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RVIconControl";
            this.Size = new System.Drawing.Size(50, 49);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLR;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        private System.Windows.Forms.ImageList imageList6pos;
        private System.Windows.Forms.ImageList imageList2pos;
    }
}
