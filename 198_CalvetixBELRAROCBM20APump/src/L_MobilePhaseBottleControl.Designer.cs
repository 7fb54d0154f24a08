namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class L_MobilePhaseBottleControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_MobilePhaseBottleControl));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("0 %", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.imageListPictureBoxImageBL = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageGL = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImagePL = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageRL = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageBS = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageGS = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImagePS = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageRS = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.SuspendLayout();
            // 
            // imageListPictureBoxImageBL
            // 
            this.imageListPictureBoxImageBL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageBL.ImageStream")));
            this.imageListPictureBoxImageBL.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageBL.Images.SetKeyName(0, "L_P_MB0L.png");
            this.imageListPictureBoxImageBL.Images.SetKeyName(1, "L_P_MB25L.png");
            this.imageListPictureBoxImageBL.Images.SetKeyName(2, "L_P_MB50L.png");
            this.imageListPictureBoxImageBL.Images.SetKeyName(3, "L_P_MB75L.png");
            this.imageListPictureBoxImageBL.Images.SetKeyName(4, "L_P_MB100L.png");
            // 
            // imageListPictureBoxImageGL
            // 
            this.imageListPictureBoxImageGL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageGL.ImageStream")));
            this.imageListPictureBoxImageGL.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageGL.Images.SetKeyName(0, "L_P_MG0L.png");
            this.imageListPictureBoxImageGL.Images.SetKeyName(1, "L_P_MG25L.png");
            this.imageListPictureBoxImageGL.Images.SetKeyName(2, "L_P_MG50L.png");
            this.imageListPictureBoxImageGL.Images.SetKeyName(3, "L_P_MG75L.png");
            this.imageListPictureBoxImageGL.Images.SetKeyName(4, "L_P_MG100L.png");
            // 
            // imageListPictureBoxImagePL
            // 
            this.imageListPictureBoxImagePL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImagePL.ImageStream")));
            this.imageListPictureBoxImagePL.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImagePL.Images.SetKeyName(0, "L_P_MP0L.png");
            this.imageListPictureBoxImagePL.Images.SetKeyName(1, "L_P_MP25L.png");
            this.imageListPictureBoxImagePL.Images.SetKeyName(2, "L_P_MP50L.png");
            this.imageListPictureBoxImagePL.Images.SetKeyName(3, "L_P_MP75L.png");
            this.imageListPictureBoxImagePL.Images.SetKeyName(4, "L_P_MP100L.png");
            // 
            // imageListPictureBoxImageRL
            // 
            this.imageListPictureBoxImageRL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageRL.ImageStream")));
            this.imageListPictureBoxImageRL.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageRL.Images.SetKeyName(0, "L_P_MR0L.png");
            this.imageListPictureBoxImageRL.Images.SetKeyName(1, "L_P_MR25L.png");
            this.imageListPictureBoxImageRL.Images.SetKeyName(2, "L_P_MR50L.png");
            this.imageListPictureBoxImageRL.Images.SetKeyName(3, "L_P_MR75L.png");
            this.imageListPictureBoxImageRL.Images.SetKeyName(4, "L_P_MR100L.png");
            // 
            // imageListPictureBoxImageBS
            // 
            this.imageListPictureBoxImageBS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageBS.ImageStream")));
            this.imageListPictureBoxImageBS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageBS.Images.SetKeyName(0, "L_P_MB0S.png");
            this.imageListPictureBoxImageBS.Images.SetKeyName(1, "L_P_MB25S.png");
            this.imageListPictureBoxImageBS.Images.SetKeyName(2, "L_P_MB50S.png");
            this.imageListPictureBoxImageBS.Images.SetKeyName(3, "L_P_MB75S.png");
            this.imageListPictureBoxImageBS.Images.SetKeyName(4, "L_P_MB100S.png");
            // 
            // imageListPictureBoxImageGS
            // 
            this.imageListPictureBoxImageGS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageGS.ImageStream")));
            this.imageListPictureBoxImageGS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageGS.Images.SetKeyName(0, "L_P_MG0S.png");
            this.imageListPictureBoxImageGS.Images.SetKeyName(1, "L_P_MG25S.png");
            this.imageListPictureBoxImageGS.Images.SetKeyName(2, "L_P_MG50S.png");
            this.imageListPictureBoxImageGS.Images.SetKeyName(3, "L_P_MG75S.png");
            this.imageListPictureBoxImageGS.Images.SetKeyName(4, "L_P_MG100S.png");
            // 
            // imageListPictureBoxImagePS
            // 
            this.imageListPictureBoxImagePS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImagePS.ImageStream")));
            this.imageListPictureBoxImagePS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImagePS.Images.SetKeyName(0, "L_P_MP0S.png");
            this.imageListPictureBoxImagePS.Images.SetKeyName(1, "L_P_MP25S.png");
            this.imageListPictureBoxImagePS.Images.SetKeyName(2, "L_P_MP50S.png");
            this.imageListPictureBoxImagePS.Images.SetKeyName(3, "L_P_MP75S.png");
            this.imageListPictureBoxImagePS.Images.SetKeyName(4, "L_P_MP100S.png");
            // 
            // imageListPictureBoxImageRS
            // 
            this.imageListPictureBoxImageRS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageRS.ImageStream")));
            this.imageListPictureBoxImageRS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageRS.Images.SetKeyName(0, "L_P_MR0S.png");
            this.imageListPictureBoxImageRS.Images.SetKeyName(1, "L_P_MR25S.png");
            this.imageListPictureBoxImageRS.Images.SetKeyName(2, "L_P_MR50S.png");
            this.imageListPictureBoxImageRS.Images.SetKeyName(3, "L_P_MR75S.png");
            this.imageListPictureBoxImageRS.Images.SetKeyName(4, "L_P_MR100S.png");
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.AutoSize = true;
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.Location = new System.Drawing.Point(0, 0);
            this.ultraPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(19, 35);
            this.ultraPictureBox.TabIndex = 0;
            toolTipInfo1.ToolTipText = "0 %";
            this.ultraToolTipManager.SetUltraToolTip(this.ultraPictureBox, toolTipInfo1);
            // 
            // L_MobilePhaseBottleControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraPictureBox);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "L_MobilePhaseBottleControl";
            this.Size = new System.Drawing.Size(19, 35);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageListPictureBoxImageBL;
        private System.Windows.Forms.ImageList imageListPictureBoxImageGL;
        private System.Windows.Forms.ImageList imageListPictureBoxImagePL;
        private System.Windows.Forms.ImageList imageListPictureBoxImageRL;
        private System.Windows.Forms.ImageList imageListPictureBoxImageBS;
        private System.Windows.Forms.ImageList imageListPictureBoxImageGS;
        private System.Windows.Forms.ImageList imageListPictureBoxImagePS;
        private System.Windows.Forms.ImageList imageListPictureBoxImageRS;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
    }
}
