namespace Calvetix.LCDriver.CBM20A.FLD
{
    partial class WavelengthControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
        private Infragistics.Win.Misc.UltraPanel ultraPanelEx;
        private Infragistics.Win.Misc.UltraLabel ultraLabelEx;
        private Infragistics.Win.Misc.UltraPanel ultraPanelEm;
        private Infragistics.Win.Misc.UltraLabel ultraLabelEm;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInner;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelEx = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelEx = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelEm = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelEm = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelInner = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelEx.ClientArea.SuspendLayout();
            this.ultraPanelEx.SuspendLayout();
            this.ultraPanelEm.ClientArea.SuspendLayout();
            this.ultraPanelEm.SuspendLayout();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelOuter
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance4;
            this.ultraLabelOuter.BorderStyleOuter = (Infragistics.Win.UIElementBorderStyle)16;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Margin = new System.Windows.Forms.Padding(0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(68, 22);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelEx
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.ultraPanelEx.Appearance = appearance5;
            // 
            // ultraPanelEx.ClientArea
            // 
            this.ultraPanelEx.ClientArea.Controls.Add(this.ultraLabelEx);
            this.ultraPanelEx.Location = new System.Drawing.Point(1, 1);
            this.ultraPanelEx.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelEx.Name = "ultraPanelEx";
            this.ultraPanelEx.Size = new System.Drawing.Size(30, 20);
            this.ultraPanelEx.TabIndex = 1;
            // 
            // ultraLabelEx
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabelEx.Appearance = appearance3;
            this.ultraLabelEx.Location = new System.Drawing.Point(-3, -1);
            this.ultraLabelEx.Name = "ultraLabelEx";
            this.ultraLabelEx.Size = new System.Drawing.Size(34, 24);
            this.ultraLabelEx.TabIndex = 0;
            this.ultraLabelEx.Text = "000";
            this.ultraLabelEx.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPanelEm
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraPanelEm.Appearance = appearance1;
            // 
            // ultraPanelEm.ClientArea
            // 
            this.ultraPanelEm.ClientArea.Controls.Add(this.ultraLabelEm);
            this.ultraPanelEm.Location = new System.Drawing.Point(36, 1);
            this.ultraPanelEm.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelEm.Name = "ultraPanelEm";
            this.ultraPanelEm.Size = new System.Drawing.Size(30, 20);
            this.ultraPanelEm.TabIndex = 3;
            // 
            // ultraLabelEm
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabelEm.Appearance = appearance2;
            this.ultraLabelEm.Location = new System.Drawing.Point(-3, -1);
            this.ultraLabelEm.Name = "ultraLabelEm";
            this.ultraLabelEm.Size = new System.Drawing.Size(34, 24);
            this.ultraLabelEm.TabIndex = 0;
            this.ultraLabelEm.Text = "000";
            this.ultraLabelEm.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPanelInner
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner.Appearance = appearance6;
            // 
            // ultraPanelInner.ClientArea
            // 
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelInner);
            this.ultraPanelInner.Location = new System.Drawing.Point(30, 1);
            this.ultraPanelInner.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(8, 20);
            this.ultraPanelInner.TabIndex = 2;
            // 
            // ultraLabelInner
            // 
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.ultraLabelInner.Appearance = appearance7;
            this.ultraLabelInner.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ultraLabelInner.Location = new System.Drawing.Point(-1, 0);
            this.ultraLabelInner.Name = "ultraLabelInner";
            this.ultraLabelInner.Size = new System.Drawing.Size(10, 20);
            this.ultraLabelInner.TabIndex = 0;
            this.ultraLabelInner.Text = "/";
            this.ultraLabelInner.Click += new System.EventHandler(this.OnChildClick);
            // 
            // WavelengthControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraPanelEm);
            this.Controls.Add(this.ultraPanelEx);
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.Name = "WavelengthControl";
            this.Size = new System.Drawing.Size(68, 22);
            this.ultraPanelEx.ClientArea.ResumeLayout(false);
            this.ultraPanelEx.ResumeLayout(false);
            this.ultraPanelEm.ClientArea.ResumeLayout(false);
            this.ultraPanelEm.ResumeLayout(false);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
