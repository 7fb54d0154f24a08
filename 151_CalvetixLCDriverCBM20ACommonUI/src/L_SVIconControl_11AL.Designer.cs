namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    partial class L_SVIconControl_11AL
    {
        /// <summary>

        /// Required designer variable.

        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>

        /// Clean up any resources being used.

        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を

        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_SVIconControl_11AL));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.imageListPictureBoxImage = new System.Windows.Forms.ImageList(this.components);
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPictureBox3 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelPosition3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPosition2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPosition1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListPictureBoxImage
            // 
            this.imageListPictureBoxImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImage.ImageStream")));
            this.imageListPictureBoxImage.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImage.Images.SetKeyName(0, "L_P_11AL_A.png");
            this.imageListPictureBoxImage.Images.SetKeyName(1, "L_P_11AL_B.png");
            this.imageListPictureBoxImage.Images.SetKeyName(2, "L_P_11AL_E.png");
            // 
            // ultraLabelOuter
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance1;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(90, 40);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelInner
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner.Appearance = appearance2;
            // 
            // ultraPanelInner.ClientArea
            // 
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox3);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox2);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox1);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition3);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition2);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition1);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelInner.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner.Location = new System.Drawing.Point(1, 1);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(88, 38);
            this.ultraPanelInner.TabIndex = 1;
            // 
            // ultraPictureBox3
            // 
            this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox3.Location = new System.Drawing.Point(60, 18);
            this.ultraPictureBox3.Name = "ultraPictureBox3";
            this.ultraPictureBox3.Size = new System.Drawing.Size(25, 13);
            this.ultraPictureBox3.TabIndex = 7;
            this.ultraPictureBox3.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Location = new System.Drawing.Point(32, 18);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(25, 13);
            this.ultraPictureBox2.TabIndex = 6;
            this.ultraPictureBox2.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Location = new System.Drawing.Point(4, 18);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(25, 13);
            this.ultraPictureBox1.TabIndex = 5;
            this.ultraPictureBox1.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPosition3
            // 
            appearance3.TextHAlignAsString = "Center";
            this.ultraLabelPosition3.Appearance = appearance3;
            this.ultraLabelPosition3.Location = new System.Drawing.Point(63, 0);
            this.ultraLabelPosition3.Name = "ultraLabelPosition3";
            this.ultraLabelPosition3.Size = new System.Drawing.Size(17, 22);
            this.ultraLabelPosition3.TabIndex = 4;
            this.ultraLabelPosition3.Text = "A";
            this.ultraLabelPosition3.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPosition2
            // 
            appearance4.TextHAlignAsString = "Center";
            this.ultraLabelPosition2.Appearance = appearance4;
            this.ultraLabelPosition2.Location = new System.Drawing.Point(36, 0);
            this.ultraLabelPosition2.Name = "ultraLabelPosition2";
            this.ultraLabelPosition2.Size = new System.Drawing.Size(17, 22);
            this.ultraLabelPosition2.TabIndex = 2;
            this.ultraLabelPosition2.Text = "A";
            this.ultraLabelPosition2.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPosition1
            // 
            appearance5.TextHAlignAsString = "Center";
            this.ultraLabelPosition1.Appearance = appearance5;
            this.ultraLabelPosition1.Location = new System.Drawing.Point(7, 0);
            this.ultraLabelPosition1.Name = "ultraLabelPosition1";
            this.ultraLabelPosition1.Size = new System.Drawing.Size(17, 22);
            this.ultraLabelPosition1.TabIndex = 0;
            this.ultraLabelPosition1.Text = "A";
            this.ultraLabelPosition1.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel2
            // 
            appearance6.TextHAlignAsString = "Center";
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.Location = new System.Drawing.Point(51, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "-";
            // 
            // ultraLabel1
            // 
            appearance7.TextHAlignAsString = "Center";
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.Location = new System.Drawing.Point(23, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "-";
            // 
            // L_SVIconControl_11AL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.Name = "L_SVIconControl_11AL";
            this.Size = new System.Drawing.Size(90, 40);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPosition1;
        private System.Windows.Forms.ImageList imageListPictureBoxImage;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox3;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPosition3;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPosition2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    }
}
