namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	 
#pragma warning disable 0414
#pragma warning restore 0414
#pragma warning disable 1591

	partial class L_RackIconControl_RC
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_RackIconControl_RC));
			this.imageListPlate = new System.Windows.Forms.ImageList(this.components);
			this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPictureBoxPlate = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.SuspendLayout();
			// 
			// imageListPlate
			// 
			this.imageListPlate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlate.ImageStream")));
			this.imageListPlate.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPlate.Images.SetKeyName(0, "L_Plate_MTP96_S.png");
			this.imageListPlate.Images.SetKeyName(1, "L_Plate_MTP384_S.png");
			this.imageListPlate.Images.SetKeyName(2, "L_Plate_DWP96_S.png");
			this.imageListPlate.Images.SetKeyName(3, "L_Plate_DWP384_S.png");
			this.imageListPlate.Images.SetKeyName(4, "L_Plate_1_5mL_S.png");
			this.imageListPlate.Images.SetKeyName(5, "L_Plate_None_S.png");
			// 
			// ultraLabelName
			// 
			this.ultraLabelName.Location = new System.Drawing.Point(45, 0);
			this.ultraLabelName.Name = "ultraLabelName";
			this.ultraLabelName.Size = new System.Drawing.Size(175, 22);
			this.ultraLabelName.TabIndex = 0;
			this.ultraLabelName.Text = "MTP 96 well";
			// 
			// ultraPictureBoxPlate
			// 
			this.ultraPictureBoxPlate.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxPlate.Location = new System.Drawing.Point(0, 0);
			this.ultraPictureBoxPlate.Name = "ultraPictureBoxPlate";
			this.ultraPictureBoxPlate.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.ultraPictureBoxPlate.Size = new System.Drawing.Size(32, 22);
			this.ultraPictureBoxPlate.TabIndex = 1;
			// 
			// L_RackIconControl_RC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.ultraPictureBoxPlate);
			this.Controls.Add(this.ultraLabelName);
			this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "L_RackIconControl_RC";
			this.Size = new System.Drawing.Size(217, 22);
			this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.ImageList imageListPlate;
		private Infragistics.Win.Misc.UltraLabel ultraLabelName;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxPlate;
	}
}
