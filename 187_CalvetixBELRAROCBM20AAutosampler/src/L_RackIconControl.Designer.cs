namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	 
#pragma warning disable 0414
#pragma warning restore 0414
#pragma warning disable 1591

	partial class L_RackIconControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_RackIconControl));
			this.imageListRack = new System.Windows.Forms.ImageList(this.components);
			this.imageListPlate = new System.Windows.Forms.ImageList(this.components);
			this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPictureBoxRack = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraPictureBoxPlate1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraPictureBoxPlate2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.SuspendLayout();
			// 
			// imageListRack
			// 
			this.imageListRack.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRack.ImageStream")));
			this.imageListRack.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListRack.Images.SetKeyName(0, "L_Rack_105_M.png");
			this.imageListRack.Images.SetKeyName(1, "L_Rack_70_M.png");
			this.imageListRack.Images.SetKeyName(2, "L_Rack_1mL_M.png");
			this.imageListRack.Images.SetKeyName(3, "L_Rack_4mL_M.png");
			this.imageListRack.Images.SetKeyName(4, "L_Rack_None_M.png");
			// 
			// imageListPlate
			// 
			this.imageListPlate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlate.ImageStream")));
			this.imageListPlate.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPlate.Images.SetKeyName(0, "L_Plate_MTP96_M.png");
			this.imageListPlate.Images.SetKeyName(1, "L_Plate_MTP384_M.png");
			this.imageListPlate.Images.SetKeyName(2, "L_Plate_DWP96_M.png");
			this.imageListPlate.Images.SetKeyName(3, "L_Plate_DWP384_M.png");
			// 
			// ultraLabelName
			// 
			this.ultraLabelName.Location = new System.Drawing.Point(91, 4);
			this.ultraLabelName.Name = "ultraLabelName";
			this.ultraLabelName.Size = new System.Drawing.Size(150, 22);
			this.ultraLabelName.TabIndex = 0;
			this.ultraLabelName.Text = "1.5mL 105 vials";
			// 
			// ultraPictureBoxRack
			// 
			this.ultraPictureBoxRack.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxRack.Location = new System.Drawing.Point(0, 0);
			this.ultraPictureBoxRack.Name = "ultraPictureBoxRack";
			this.ultraPictureBoxRack.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.ultraPictureBoxRack.Size = new System.Drawing.Size(84, 28);
			this.ultraPictureBoxRack.TabIndex = 1;
			// 
			// ultraPictureBoxPlate1
			// 
			this.ultraPictureBoxPlate1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxPlate1.Location = new System.Drawing.Point(0, 0);
			this.ultraPictureBoxPlate1.Name = "ultraPictureBoxPlate1";
			this.ultraPictureBoxPlate1.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.ultraPictureBoxPlate1.Size = new System.Drawing.Size(41, 28);
			this.ultraPictureBoxPlate1.TabIndex = 2;
			// 
			// ultraPictureBoxPlate2
			// 
			this.ultraPictureBoxPlate2.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxPlate2.Location = new System.Drawing.Point(42, 0);
			this.ultraPictureBoxPlate2.Name = "ultraPictureBoxPlate2";
			this.ultraPictureBoxPlate2.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.ultraPictureBoxPlate2.Size = new System.Drawing.Size(41, 28);
			this.ultraPictureBoxPlate2.TabIndex = 3;
			// 
			// L_RackIconControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.ultraPictureBoxPlate2);
			this.Controls.Add(this.ultraPictureBoxPlate1);
			this.Controls.Add(this.ultraPictureBoxRack);
			this.Controls.Add(this.ultraLabelName);
			this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "L_RackIconControl";
			this.Size = new System.Drawing.Size(237, 28);
			this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.ImageList imageListRack;
		private System.Windows.Forms.ImageList imageListPlate;
		private Infragistics.Win.Misc.UltraLabel ultraLabelName;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxRack;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxPlate1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxPlate2;
	}
}
