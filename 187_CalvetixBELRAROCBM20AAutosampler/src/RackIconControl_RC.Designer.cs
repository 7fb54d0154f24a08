namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    partial class RackIconControl_RC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RackIconControl_RC));
            this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBoxPlate = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.imageListPlate = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ultraLabelName
            // 
            this.ultraLabelName.Location = new System.Drawing.Point(31, 0);
            this.ultraLabelName.Name = "ultraLabelName";
            this.ultraLabelName.Size = new System.Drawing.Size(110, 17);
            this.ultraLabelName.TabIndex = 0;
            this.ultraLabelName.Text = "MTP 96 well";
            // 
            // ultraPictureBoxPlate
            // 
            this.ultraPictureBoxPlate.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxPlate.Location = new System.Drawing.Point(0, 0);
            this.ultraPictureBoxPlate.Name = "ultraPictureBoxPlate";
            this.ultraPictureBoxPlate.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBoxPlate.Size = new System.Drawing.Size(23, 16);
            this.ultraPictureBoxPlate.TabIndex = 1;
            // 
            // imageListPlate
            // 
            this.imageListPlate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlate.ImageStream")));
            this.imageListPlate.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPlate.Images.SetKeyName(0, "Plate_MTP96_S.png");
            this.imageListPlate.Images.SetKeyName(1, "Plate_MTP384_S.png");
            this.imageListPlate.Images.SetKeyName(2, "Plate_DWP96_S.png");
            this.imageListPlate.Images.SetKeyName(3, "Plate_DWP384_S.png");
            this.imageListPlate.Images.SetKeyName(4, "Plate_1_5mL_S.png");
            this.imageListPlate.Images.SetKeyName(5, "Plate_None_S.png");
            // 
            // RackIconControl_RC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraPictureBoxPlate);
            this.Controls.Add(this.ultraLabelName);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RackIconControl_RC";
            this.Size = new System.Drawing.Size(160, 16);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelName;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxPlate;
        private System.Windows.Forms.ImageList imageListPlate;
    }
}
