namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    partial class RVIconControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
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
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelAB = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList6pos
            // 
            this.imageList6pos.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList6pos.ImageStream")));
            this.imageList6pos.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList6pos.Images.SetKeyName(0, "SC_Valve6_1.png");
            this.imageList6pos.Images.SetKeyName(1, "SC_Valve6_2.png");
            this.imageList6pos.Images.SetKeyName(2, "SC_Valve6_3.png");
            this.imageList6pos.Images.SetKeyName(3, "SC_Valve6_4.png");
            this.imageList6pos.Images.SetKeyName(4, "SC_Valve6_5.png");
            this.imageList6pos.Images.SetKeyName(5, "SC_Valve6_6.png");
            this.imageList6pos.Images.SetKeyName(6, "SC_Valve6_E.png");
            // 
            // imageList2pos
            // 
            this.imageList2pos.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2pos.ImageStream")));
            this.imageList2pos.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2pos.Images.SetKeyName(0, "SC_Valve2_0.png");
            this.imageList2pos.Images.SetKeyName(1, "SC_Valve2_1.png");
            this.imageList2pos.Images.SetKeyName(2, "SC_Valve2_E.png");
            //
            // ultraLabelOuter
            //             
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance1;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(36, 51);
            this.ultraLabelOuter.TabIndex = 0;
            //
            // ultraPanelInner
            //             
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner.Appearance = appearance2;
            //
            // ultraPanelInner.ClientArea
            //             
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelAB);
            this.ultraPanelInner.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner.Location = new System.Drawing.Point(2, 1);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(32, 49);
            this.ultraPanelInner.TabIndex = 2;
            //
            // ultraPictureBox
            // 
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.Location = new System.Drawing.Point(0, 14);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.Click += new System.EventHandler(this.OnChildClick);
            //
            // ultraLabelAB
            //             
            this.ultraLabelAB.Location = new System.Drawing.Point(-2, -2);
            this.ultraLabelAB.Name = "ultraLabelAB";
            this.ultraLabelAB.Size = new System.Drawing.Size(14, 17);
            this.ultraLabelAB.TabIndex = 0;
            this.ultraLabelAB.Text = "A";
            this.ultraLabelAB.Click += new System.EventHandler(this.OnChildClick);
            //          
            // RVIconControl
            //             
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RVIconControl";
            this.Size = new System.Drawing.Size(36, 51);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList6pos;
        private System.Windows.Forms.ImageList imageList2pos;
        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        private Infragistics.Win.Misc.UltraLabel ultraLabelAB;
    }
}
