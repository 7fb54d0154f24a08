namespace Calvetix.LCDriver.LC2030.Oven
{
    partial class ColumnIconControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPos;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelNickname;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.ImageList imageListColumn;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。/// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnIconControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo aUltraToolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Kine2 6C18", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraPanelInner1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelPos = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelNickname = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.imageListColumn = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraPanelInner1.ClientArea.SuspendLayout();
            this.ultraPanelInner1.SuspendLayout();
            this.ultraPanelInner2.ClientArea.SuspendLayout();
            this.ultraPanelInner2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelInner1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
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
            this.ultraPictureBox.BackColor = System.Drawing.Color.White;
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ultraPictureBox, "ultraPictureBox");
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPos
            // 
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.ultraLabelPos.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabelPos, "ultraLabelPos");
            this.ultraLabelPos.Name = "ultraLabelPos";
            this.ultraLabelPos.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPanelInner2
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.ultraPanelInner2.Appearance = appearance3;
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
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.ultraLabelNickname.Appearance = appearance4;
            resources.ApplyResources(this.ultraLabelNickname, "ultraLabelNickname");
            this.ultraLabelNickname.Name = "ultraLabelNickname";
            resources.ApplyResources(aUltraToolTipInfo, "ultraToolTipInfo1");
            this.ultraToolTipManager.SetUltraToolTip(this.ultraLabelNickname, aUltraToolTipInfo);
            this.ultraLabelNickname.WrapText = false;
            this.ultraLabelNickname.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelOuter
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            appearance5.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance5;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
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
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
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
    }
}
