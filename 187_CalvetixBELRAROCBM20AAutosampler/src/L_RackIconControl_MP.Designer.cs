namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	 
#pragma warning disable 0414
#pragma warning restore 0414
#pragma warning disable 1591

	partial class L_RackIconControl_MP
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_RackIconControl_MP));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.imageListPlate = new System.Windows.Forms.ImageList(this.components);
			this.ultraLabelLMR = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPictureBoxPlate1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraPictureBoxPlate2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListPlate
			// 
			this.imageListPlate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlate.ImageStream")));
			this.imageListPlate.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPlate.Images.SetKeyName(0, "L_Plate_MTP96_MP.png");
			this.imageListPlate.Images.SetKeyName(1, "L_Plate_MTP384_MP.png");
			this.imageListPlate.Images.SetKeyName(2, "L_Plate_DWP96_MP.png");
			this.imageListPlate.Images.SetKeyName(3, "L_Plate_DWP384_MP.png");
			this.imageListPlate.Images.SetKeyName(4, "L_Plate_1_5mL_MP.png");
			this.imageListPlate.Images.SetKeyName(5, "L_Plate_None_MP.png");
			// 
			// ultraLabelLMR
			// 
			appearance1.TextHAlignAsString = "Center";
			this.ultraLabelLMR.Appearance = appearance1;
			this.ultraLabelLMR.Location = new System.Drawing.Point(29, 85);
			this.ultraLabelLMR.Name = "ultraLabelLMR";
			this.ultraLabelLMR.Size = new System.Drawing.Size(20, 22);
			this.ultraLabelLMR.TabIndex = 2;
			this.ultraLabelLMR.Text = "L";
			// 
			// ultraPanel1
			// 
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabelName);
			this.ultraPanel1.Location = new System.Drawing.Point(0, 101);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(78, 20);
			this.ultraPanel1.TabIndex = 3;
			// 
			// ultraLabelName
			// 
			appearance2.TextHAlignAsString = "Center";
			this.ultraLabelName.Appearance = appearance2;
			this.ultraLabelName.Location = new System.Drawing.Point(-2, -1);
			this.ultraLabelName.Name = "ultraLabelName";
			this.ultraLabelName.Size = new System.Drawing.Size(82, 22);
			this.ultraLabelName.TabIndex = 0;
			this.ultraLabelName.Text = "MTP 96";
			// 
			// ultraPictureBoxPlate1
			// 
			this.ultraPictureBoxPlate1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxPlate1.Location = new System.Drawing.Point(25, 0);
			this.ultraPictureBoxPlate1.Name = "ultraPictureBoxPlate1";
			this.ultraPictureBoxPlate1.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.ultraPictureBoxPlate1.Size = new System.Drawing.Size(28, 41);
			this.ultraPictureBoxPlate1.TabIndex = 0;
			// 
			// ultraPictureBoxPlate2
			// 
			this.ultraPictureBoxPlate2.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxPlate2.Location = new System.Drawing.Point(25, 42);
			this.ultraPictureBoxPlate2.Name = "ultraPictureBoxPlate2";
			this.ultraPictureBoxPlate2.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.ultraPictureBoxPlate2.Size = new System.Drawing.Size(28, 41);
			this.ultraPictureBoxPlate2.TabIndex = 4;
			// 
			// L_RackIconControl_MP
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.ultraPictureBoxPlate2);
			this.Controls.Add(this.ultraPictureBoxPlate1);
			this.Controls.Add(this.ultraPanel1);
			this.Controls.Add(this.ultraLabelLMR);
			this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "L_RackIconControl_MP";
			this.Size = new System.Drawing.Size(78, 121);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.ImageList imageListPlate;
		private Infragistics.Win.Misc.UltraLabel ultraLabelLMR;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelName;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxPlate1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxPlate2;
	}
}
