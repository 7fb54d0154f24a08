namespace Calvetix.LCDriver.CBM20A.CommonUI
{
	partial class SVIconControl_15AL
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

		#region コンポーネント デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SVIconControl_15AL));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
			this.imageListPictureBox1Image = new System.Windows.Forms.ImageList(this.components);
			this.imageListPictureBox3Image = new System.Windows.Forms.ImageList(this.components);
			this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPictureBox3 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelPosition3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelPosition1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelInner.ClientArea.SuspendLayout();
			this.ultraPanelInner.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraLabelOuter
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.White;
			this.ultraLabelOuter.Appearance = appearance1;
			this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.WindowsVista;
			this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
			this.ultraLabelOuter.Name = "ultraLabelOuter";
			this.ultraLabelOuter.Size = new System.Drawing.Size(51, 29);
			this.ultraLabelOuter.TabIndex = 0;
			// 
			// imageListPictureBox1Image
			// 
			this.imageListPictureBox1Image.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBox1Image.ImageStream")));
			this.imageListPictureBox1Image.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPictureBox1Image.Images.SetKeyName(0, "P_11ALS_A.png");
			this.imageListPictureBox1Image.Images.SetKeyName(1, "P_11ALS_B.png");
			this.imageListPictureBox1Image.Images.SetKeyName(2, "P_11ALS_E.png");
			// 
			// imageListPictureBox3Image
			// 
			this.imageListPictureBox3Image.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBox3Image.ImageStream")));
			this.imageListPictureBox3Image.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPictureBox3Image.Images.SetKeyName(0, "P_15AL_Off.png");
			this.imageListPictureBox3Image.Images.SetKeyName(1, "P_15AL_On.png");
			this.imageListPictureBox3Image.Images.SetKeyName(2, "P_15AL_E.png");
			// 
			// ultraPanelInner
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.ultraPanelInner.Appearance = appearance2;
			// 
			// ultraPanelInner.ClientArea
			// 
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox3);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox1);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition3);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition1);
			this.ultraPanelInner.ClientArea.Click += new System.EventHandler(this.OnChildClick);
			this.ultraPanelInner.Location = new System.Drawing.Point(1, 1);
			this.ultraPanelInner.Name = "ultraPanelInner";
			this.ultraPanelInner.Size = new System.Drawing.Size(49, 27);
			this.ultraPanelInner.TabIndex = 1;
			// 
			// ultraPictureBox3
			// 
			this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox3.Location = new System.Drawing.Point(33, 12);
			this.ultraPictureBox3.Name = "ultraPictureBox3";
			this.ultraPictureBox3.Size = new System.Drawing.Size(13, 12);
			this.ultraPictureBox3.TabIndex = 3;
			this.ultraPictureBox3.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Location = new System.Drawing.Point(3, 12);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(27, 12);
			this.ultraPictureBox1.TabIndex = 2;
			this.ultraPictureBox1.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelPosition3
			// 
			appearance3.TextHAlignAsString = "Center";
			this.ultraLabelPosition3.Appearance = appearance3;
			this.ultraLabelPosition3.Location = new System.Drawing.Point(28, -2);
			this.ultraLabelPosition3.Name = "ultraLabelPosition3";
			this.ultraLabelPosition3.Size = new System.Drawing.Size(21, 17);
			this.ultraLabelPosition3.TabIndex = 1;
			this.ultraLabelPosition3.Text = "Off";
			this.ultraLabelPosition3.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelPosition1
			// 
			this.ultraLabelPosition1.Location = new System.Drawing.Point(11, -2);
			this.ultraLabelPosition1.Name = "ultraLabelPosition1";
			this.ultraLabelPosition1.Size = new System.Drawing.Size(11, 17);
			this.ultraLabelPosition1.TabIndex = 0;
			this.ultraLabelPosition1.Text = "A";
			this.ultraLabelPosition1.Click += new System.EventHandler(this.OnChildClick);
			// 
			// SVIconControl_15AL
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ultraPanelInner);
			this.Controls.Add(this.ultraLabelOuter);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
			this.Name = "SVIconControl_15AL";
			this.Size = new System.Drawing.Size(51, 29);
			this.ultraPanelInner.ClientArea.ResumeLayout(false);
			this.ultraPanelInner.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
		private System.Windows.Forms.ImageList imageListPictureBox1Image;
		private System.Windows.Forms.ImageList imageListPictureBox3Image;
		private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPosition1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPosition3;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox3;
	}
}
