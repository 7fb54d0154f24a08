namespace Calvetix.LCDriver.CBM20A.CommonUI
{
	partial class SVSettingControl_10AL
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SVSettingControl_10AL));
			this.imageListPictureBoxImage = new System.Windows.Forms.ImageList(this.components);
			this.radioButtonA = new System.Windows.Forms.RadioButton();
			this.radioButtonB = new System.Windows.Forms.RadioButton();
			this.radioButtonC = new System.Windows.Forms.RadioButton();
			this.radioButtonD = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// imageListPictureBoxImage
			// 
			this.imageListPictureBoxImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImage.ImageStream")));
			this.imageListPictureBoxImage.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPictureBoxImage.Images.SetKeyName(0, "P_10AL_A.png");
			this.imageListPictureBoxImage.Images.SetKeyName(1, "P_10AL_B.png");
			this.imageListPictureBoxImage.Images.SetKeyName(2, "P_10AL_C.png");
			this.imageListPictureBoxImage.Images.SetKeyName(3, "P_10AL_D.png");
			// 
			// radioButtonA
			// 
			this.radioButtonA.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.radioButtonA.ImageIndex = 0;
			this.radioButtonA.ImageList = this.imageListPictureBoxImage;
			this.radioButtonA.Location = new System.Drawing.Point(0, 0);
			this.radioButtonA.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonA.Name = "radioButtonA";
			this.radioButtonA.Size = new System.Drawing.Size(53, 42);
			this.radioButtonA.TabIndex = 0;
			this.radioButtonA.TabStop = true;
			this.radioButtonA.Text = "A";
			this.radioButtonA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.radioButtonA.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.radioButtonA.UseVisualStyleBackColor = true;
			this.radioButtonA.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonB
			// 
			this.radioButtonB.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.radioButtonB.ImageIndex = 1;
			this.radioButtonB.ImageList = this.imageListPictureBoxImage;
			this.radioButtonB.Location = new System.Drawing.Point(53, 0);
			this.radioButtonB.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonB.Name = "radioButtonB";
			this.radioButtonB.Size = new System.Drawing.Size(53, 42);
			this.radioButtonB.TabIndex = 1;
			this.radioButtonB.TabStop = true;
			this.radioButtonB.Text = "B";
			this.radioButtonB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.radioButtonB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.radioButtonB.UseVisualStyleBackColor = true;
			this.radioButtonB.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonC
			// 
			this.radioButtonC.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.radioButtonC.ImageIndex = 2;
			this.radioButtonC.ImageList = this.imageListPictureBoxImage;
			this.radioButtonC.Location = new System.Drawing.Point(106, 0);
			this.radioButtonC.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonC.Name = "radioButtonC";
			this.radioButtonC.Size = new System.Drawing.Size(53, 42);
			this.radioButtonC.TabIndex = 2;
			this.radioButtonC.TabStop = true;
			this.radioButtonC.Text = "C";
			this.radioButtonC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.radioButtonC.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.radioButtonC.UseVisualStyleBackColor = true;
			this.radioButtonC.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonD
			// 
			this.radioButtonD.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.radioButtonD.ImageIndex = 3;
			this.radioButtonD.ImageList = this.imageListPictureBoxImage;
			this.radioButtonD.Location = new System.Drawing.Point(159, 0);
			this.radioButtonD.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonD.Name = "radioButtonD";
			this.radioButtonD.Size = new System.Drawing.Size(53, 42);
			this.radioButtonD.TabIndex = 3;
			this.radioButtonD.TabStop = true;
			this.radioButtonD.Text = "D";
			this.radioButtonD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.radioButtonD.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.radioButtonD.UseVisualStyleBackColor = true;
			this.radioButtonD.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// SVSettingControl_10AL
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			this.Controls.Add(this.radioButtonD);
			this.Controls.Add(this.radioButtonC);
			this.Controls.Add(this.radioButtonB);
			this.Controls.Add(this.radioButtonA);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "SVSettingControl_10AL";
			this.Size = new System.Drawing.Size(212, 42);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ImageList imageListPictureBoxImage;
		private System.Windows.Forms.RadioButton radioButtonA;
		private System.Windows.Forms.RadioButton radioButtonB;
		private System.Windows.Forms.RadioButton radioButtonC;
		private System.Windows.Forms.RadioButton radioButtonD;
	}
}
