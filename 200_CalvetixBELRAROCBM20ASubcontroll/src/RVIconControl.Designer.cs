using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	partial class RVIconControl
	{
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private global::System.ComponentModel.IContainer components = null;

            #region Component Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new global::System.ComponentModel.Container();
                global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Calvetix.BELRARO.CBM20A.Subcontroller.RVIconControl));
                global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
                global::Infragistics.Win.Appearance appearance2 = new global::Infragistics.Win.Appearance();
                this.imageList6pos = new global::System.Windows.Forms.ImageList(this.components);
                this.imageList2pos = new global::System.Windows.Forms.ImageList(this.components);
                this.ultraLabelOuter = new global::Infragistics.Win.Misc.UltraLabel();
                this.ultraPanelInner = new global::Infragistics.Win.Misc.UltraPanel();
                this.ultraPictureBox = new global::Infragistics.Win.UltraWinEditors.UltraPictureBox();
                this.ultraLabelAB = new global::Infragistics.Win.Misc.UltraLabel();
                this.ultraPanelInner.ClientArea.SuspendLayout();
                this.ultraPanelInner.SuspendLayout();
                this.SuspendLayout();
                // 
                // imageList6pos
                // 
                this.imageList6pos.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList6pos.ImageStream")));
                this.imageList6pos.TransparentColor = global::System.Drawing.Color.Transparent;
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
                this.imageList2pos.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2pos.ImageStream")));
                this.imageList2pos.TransparentColor = global::System.Drawing.Color.Transparent;
                this.imageList2pos.Images.SetKeyName(0, "SC_Valve2_0.png");
                this.imageList2pos.Images.SetKeyName(1, "SC_Valve2_1.png");
                this.imageList2pos.Images.SetKeyName(2, "SC_Valve2_E.png");
                // 
                // ultraLabelOuter
                // 
                appearance1.BackColor = global::System.Drawing.Color.White;
                appearance1.BorderColor = global::System.Drawing.Color.White;
                this.ultraLabelOuter.Appearance = appearance1;
                this.ultraLabelOuter.BorderStyleOuter = global::Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
                this.ultraLabelOuter.Location = new global::System.Drawing.Point(0, 0);
                this.ultraLabelOuter.Name = "ultraLabelOuter";
                this.ultraLabelOuter.Size = new global::System.Drawing.Size(36, 51);
                this.ultraLabelOuter.TabIndex = 0;
                // 
                // ultraPanelInner
                // 
                appearance2.BackColor = global::System.Drawing.Color.White;
                this.ultraPanelInner.Appearance = appearance2;
                // 
                // ultraPanelInner.ClientArea
                // 
                this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox);
                this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelAB);
                this.ultraPanelInner.ClientArea.Click += new global::System.EventHandler(this.OnChildClick);
                this.ultraPanelInner.Location = new global::System.Drawing.Point(2, 1);
                this.ultraPanelInner.Name = "ultraPanelInner";
                this.ultraPanelInner.Size = new global::System.Drawing.Size(32, 49);
                this.ultraPanelInner.TabIndex = 2;
                // 
                // ultraPictureBox
                // 
                this.ultraPictureBox.BorderShadowColor = global::System.Drawing.Color.Empty;
                this.ultraPictureBox.Location = new global::System.Drawing.Point(0, 14);
                this.ultraPictureBox.Name = "ultraPictureBox";
                this.ultraPictureBox.Size = new global::System.Drawing.Size(32, 32);
                this.ultraPictureBox.TabIndex = 1;
                this.ultraPictureBox.Click += new global::System.EventHandler(this.OnChildClick);
                // 
                // ultraLabelAB
                // 
                this.ultraLabelAB.Location = new global::System.Drawing.Point(-2, -2);
                this.ultraLabelAB.Name = "ultraLabelAB";
                this.ultraLabelAB.Size = new global::System.Drawing.Size(14, 17);
                this.ultraLabelAB.TabIndex = 0;
                this.ultraLabelAB.Text = "A";
                this.ultraLabelAB.Click += new global::System.EventHandler(this.OnChildClick);
                // 
                // RVIconControl
                // 
                this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
                this.Controls.Add(this.ultraPanelInner);
                this.Controls.Add(this.ultraLabelOuter);
                this.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Name = "RVIconControl";
                this.Size = new global::System.Drawing.Size(36, 51);
                this.ultraPanelInner.ClientArea.ResumeLayout(false);
                this.ultraPanelInner.ResumeLayout(false);
                this.ResumeLayout(false);

            }

            #endregion

            /// <summary>使われているリソースに後始末をする。</summary>
            /// <param name="disposing">ﾏﾈｰｼﾞｱｰﾌﾞﾙ、ｱﾝﾏﾈｰｼﾞｱｰﾌﾞﾙ･ﾘｿｰｽを後始末する場合はtrue</param>
            protected override void Dispose(bool disposing)
            {
                if( disposing  &&  (components != null) )
                {	components.Dispose();
                }
                base.Dispose(disposing);
            }

		/// <summary>6ポート･バルブの画像リスト</summary>
		private ImageList imageList6pos;

		/// <summary>2ポート･バルブの画像リスト。</summary>
		private ImageList imageList2pos;

		/// <summary>バルブの外見を作るウィジェット。</summary>
		private UltraLabel ultraLabelOuter;

		/// <summary>バルブ部分が描かれるところ。</summary>
		private UltraPanel ultraPanelInner;

		/// <summary>バルブを表現するピクチャボックス</summary>
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;

		/// <summary>POINT : C</summary>
		private UltraLabel ultraLabelAB;
	}
}
