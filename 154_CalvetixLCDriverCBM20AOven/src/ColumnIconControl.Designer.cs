namespace Calvetix.LCDriver.CBM20A.Oven
{
    partial class ColumnIconControl
    {
        #region Variables

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion //Variables

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calvetix.LCDriver.CBM20A.Oven.ColumnIconControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraPanelInner1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelPos = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelNickname = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.imageListColumn = new System.Windows.Forms.ImageList(this.components);
            this.ultraPanelInner1.ClientArea.SuspendLayout();
            this.ultraPanelInner1.SuspendLayout();
            this.ultraPanelInner2.ClientArea.SuspendLayout();
            this.ultraPanelInner2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelInner1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner1.Appearance = appearance1;
            // 
            // ultraPanelInner1.ClientArea
            // 
            this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraPictureBox);
            this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabelPos);
            this.ultraPanelInner1.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            resources.ApplyResources(this.ultraPanelInner1, "ultraPanelInner1");
            this.ultraPanelInner1.Name = "ultraPanelInner1";
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ultraPictureBox, "ultraPictureBox");
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPos
            // 
            resources.ApplyResources(this.ultraLabelPos, "ultraLabelPos");
            this.ultraLabelPos.Name = "ultraLabelPos";
            this.ultraLabelPos.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPanelInner2
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner2.Appearance = appearance2;
            // 
            // ultraPanelInner2.ClientArea
            // 
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelNickname);
            this.ultraPanelInner2.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            resources.ApplyResources(this.ultraPanelInner2, "ultraPanelInner2");
            this.ultraPanelInner2.Name = "ultraPanelInner2";
            // 
            // ultraLabelNickname
            // 
            resources.ApplyResources(this.ultraLabelNickname, "ultraLabelNickname");
            this.ultraLabelNickname.Name = "ultraLabelNickname";
            this.ultraLabelNickname.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelOuter
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance3;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            resources.ApplyResources(this.ultraLabelOuter, "ultraLabelOuter");
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            // 
            // imageListColumn
            // 
            this.imageListColumn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListColumn.ImageStream")));
            this.imageListColumn.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListColumn.Images.SetKeyName(0, "O_Column_1.png");
            this.imageListColumn.Images.SetKeyName(1, "O_Column_2.png");
            this.imageListColumn.Images.SetKeyName(2, "O_Column_3.png");
            this.imageListColumn.Images.SetKeyName(3, "O_Column_4.png");
            this.imageListColumn.Images.SetKeyName(4, "O_Column_5.png");
            this.imageListColumn.Images.SetKeyName(5, "O_Column_6.png");
            this.imageListColumn.Images.SetKeyName(6, "O_Column_E.png");
            // 
            // ColumnIconControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner2);
            this.Controls.Add(this.ultraPanelInner1);
            this.Controls.Add(this.ultraLabelOuter);
            resources.ApplyResources(this, "$this");
            this.Name = "ColumnIconControl";
            this.ultraPanelInner1.ClientArea.ResumeLayout(false);
            this.ultraPanelInner1.ResumeLayout(false);
            this.ultraPanelInner2.ClientArea.ResumeLayout(false);
            this.ultraPanelInner2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Instance Variables
        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPos;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelNickname;
        private System.Windows.Forms.ImageList imageListColumn;
        #endregion //Instance Variables
    }
}
