namespace Calvetix.LCDriver.CBM20A.Pump
{
    partial class SolventBlendingControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelPercentD = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentC = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentB = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentA = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner1.ClientArea.SuspendLayout();
            this.ultraPanelInner1.SuspendLayout();
            this.ultraPanelInner2.ClientArea.SuspendLayout();
            this.ultraPanelInner2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelOuter
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance1;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(137, 29);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelInner1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner1.Appearance = appearance2;
            // 
            // ultraPanelInner1.ClientArea
            // 
            this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelInner1.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner1.ForeColor = System.Drawing.Color.Black;
            this.ultraPanelInner1.Location = new System.Drawing.Point(1, 1);
            this.ultraPanelInner1.Name = "ultraPanelInner1";
            this.ultraPanelInner1.Size = new System.Drawing.Size(135, 12);
            this.ultraPanelInner1.TabIndex = 1;
            // 
            // ultraLabel4
            // 
            appearance3.TextHAlignAsString = "Center";
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.Location = new System.Drawing.Point(112, -2);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "D";
            this.ultraLabel4.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel3
            // 
            appearance4.TextHAlignAsString = "Center";
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.Location = new System.Drawing.Point(78, -2);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "C";
            this.ultraLabel3.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel2
            // 
            appearance5.TextHAlignAsString = "Center";
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.Location = new System.Drawing.Point(44, -2);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "B";
            this.ultraLabel2.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel1
            // 
            appearance6.TextHAlignAsString = "Center";
            this.ultraLabel1.Appearance = appearance6;
            this.ultraLabel1.Location = new System.Drawing.Point(10, -2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "A";
            this.ultraLabel1.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPanelInner2
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner2.Appearance = appearance7;
            // 
            // ultraPanelInner2.ClientArea
            // 
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentD);
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentC);
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentB);
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentA);
            this.ultraPanelInner2.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraPanelInner2.Location = new System.Drawing.Point(1, 13);
            this.ultraPanelInner2.Name = "ultraPanelInner2";
            this.ultraPanelInner2.Size = new System.Drawing.Size(135, 15);
            this.ultraPanelInner2.TabIndex = 2;
            // 
            // ultraLabelPercentD
            // 
            appearance8.TextHAlignAsString = "Center";
            this.ultraLabelPercentD.Appearance = appearance8;
            this.ultraLabelPercentD.Location = new System.Drawing.Point(100, -1);
            this.ultraLabelPercentD.Name = "ultraLabelPercentD";
            this.ultraLabelPercentD.Size = new System.Drawing.Size(36, 18);
            this.ultraLabelPercentD.TabIndex = 3;
            this.ultraLabelPercentD.Text = "100.0";
            this.ultraLabelPercentD.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentC
            // 
            appearance9.TextHAlignAsString = "Center";
            this.ultraLabelPercentC.Appearance = appearance9;
            this.ultraLabelPercentC.Location = new System.Drawing.Point(66, -1);
            this.ultraLabelPercentC.Name = "ultraLabelPercentC";
            this.ultraLabelPercentC.Size = new System.Drawing.Size(36, 18);
            this.ultraLabelPercentC.TabIndex = 2;
            this.ultraLabelPercentC.Text = "100.0";
            this.ultraLabelPercentC.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentB
            // 
            appearance10.TextHAlignAsString = "Center";
            this.ultraLabelPercentB.Appearance = appearance10;
            this.ultraLabelPercentB.Location = new System.Drawing.Point(32, -1);
            this.ultraLabelPercentB.Name = "ultraLabelPercentB";
            this.ultraLabelPercentB.Size = new System.Drawing.Size(36, 18);
            this.ultraLabelPercentB.TabIndex = 1;
            this.ultraLabelPercentB.Text = "100.0";
            this.ultraLabelPercentB.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentA
            // 
            appearance11.TextHAlignAsString = "Center";
            this.ultraLabelPercentA.Appearance = appearance11;
            this.ultraLabelPercentA.Location = new System.Drawing.Point(-2, -1);
            this.ultraLabelPercentA.Name = "ultraLabelPercentA";
            this.ultraLabelPercentA.Size = new System.Drawing.Size(36, 18);
            this.ultraLabelPercentA.TabIndex = 0;
            this.ultraLabelPercentA.Text = "100.0";
            this.ultraLabelPercentA.Click += new System.EventHandler(this.OnChildClick);
            // 
            // SolventBlendingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner2);
            this.Controls.Add(this.ultraPanelInner1);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this.Name = "SolventBlendingControl";
            this.Size = new System.Drawing.Size(137, 29);
            this.ultraPanelInner1.ClientArea.ResumeLayout(false);
            this.ultraPanelInner1.ResumeLayout(false);
            this.ultraPanelInner2.ClientArea.ResumeLayout(false);
            this.ultraPanelInner2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner1;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPercentA;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPercentB;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPercentC;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPercentD;
    }
}
