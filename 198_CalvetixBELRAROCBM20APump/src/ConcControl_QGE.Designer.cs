namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class ConcControl_QGE
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelPercentD = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentC = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentB = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentA = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelOuter
            // 
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance1;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(207, 29);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelInner
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner.Appearance = appearance6;
            // 
            // ultraPanelInner.ClientArea
            // 
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentD);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentC);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentB);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentA);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelInner.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.ultraPanelInner.Location = new System.Drawing.Point(1, 1);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(205, 27);
            this.ultraPanelInner.TabIndex = 1;
            // 
            // ultraLabelPercentD
            // 
            this.ultraLabelPercentD.Location = new System.Drawing.Point(166, 4);
            this.ultraLabelPercentD.Name = "ultraLabelPercentD";
            this.ultraLabelPercentD.Size = new System.Drawing.Size(41, 21);
            this.ultraLabelPercentD.TabIndex = 7;
            this.ultraLabelPercentD.Text = "100.0";
            this.ultraLabelPercentD.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentC
            // 
            this.ultraLabelPercentC.Location = new System.Drawing.Point(114, 4);
            this.ultraLabelPercentC.Name = "ultraLabelPercentC";
            this.ultraLabelPercentC.Size = new System.Drawing.Size(41, 21);
            this.ultraLabelPercentC.TabIndex = 6;
            this.ultraLabelPercentC.Text = "100.0";
            this.ultraLabelPercentC.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentB
            // 
            this.ultraLabelPercentB.Location = new System.Drawing.Point(62, 4);
            this.ultraLabelPercentB.Name = "ultraLabelPercentB";
            this.ultraLabelPercentB.Size = new System.Drawing.Size(41, 21);
            this.ultraLabelPercentB.TabIndex = 5;
            this.ultraLabelPercentB.Text = "100.0";
            this.ultraLabelPercentB.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentA
            // 
            this.ultraLabelPercentA.Location = new System.Drawing.Point(11, 4);
            this.ultraLabelPercentA.Name = "ultraLabelPercentA";
            this.ultraLabelPercentA.Size = new System.Drawing.Size(41, 21);
            this.ultraLabelPercentA.TabIndex = 4;
            this.ultraLabelPercentA.Text = "100.0";
            this.ultraLabelPercentA.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel4
            // 
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel4.Appearance = appearance8;
            this.ultraLabel4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ultraLabel4.Location = new System.Drawing.Point(156, 6);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "D";
            this.ultraLabel4.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel3
            // 
            appearance9.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel3.Appearance = appearance9;
            this.ultraLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ultraLabel3.Location = new System.Drawing.Point(105, 6);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "C";
            this.ultraLabel3.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel2
            // 
            appearance16.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel2.Appearance = appearance16;
            this.ultraLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ultraLabel2.Location = new System.Drawing.Point(53, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "B";
            this.ultraLabel2.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel1
            // 
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ultraLabel1.Location = new System.Drawing.Point(2, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "A";
            this.ultraLabel1.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ConcControl_QGE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.Name = "ConcControl_QGE";
            this.Size = new System.Drawing.Size(207, 29);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPercentA;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPercentB;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPercentC;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPercentD;
    }
}
