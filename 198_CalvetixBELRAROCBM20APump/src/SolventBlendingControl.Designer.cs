namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class SolventBlendingControl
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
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
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(137, 29);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelInner1
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner1.Appearance = appearance5;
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
            appearance13.TextHAlignAsString = "Center";
            this.ultraLabel4.Appearance = appearance13;
            this.ultraLabel4.Location = new System.Drawing.Point(112, -2);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "D";
            this.ultraLabel4.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel3
            // 
            appearance14.TextHAlignAsString = "Center";
            this.ultraLabel3.Appearance = appearance14;
            this.ultraLabel3.Location = new System.Drawing.Point(78, -2);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "C";
            this.ultraLabel3.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel2
            // 
            appearance15.TextHAlignAsString = "Center";
            this.ultraLabel2.Appearance = appearance15;
            this.ultraLabel2.Location = new System.Drawing.Point(44, -2);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "B";
            this.ultraLabel2.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel1
            // 
            appearance19.TextHAlignAsString = "Center";
            this.ultraLabel1.Appearance = appearance19;
            this.ultraLabel1.Location = new System.Drawing.Point(10, -2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(11, 17);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "A";
            this.ultraLabel1.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraPanelInner2
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner2.Appearance = appearance22;
            // 
            // ultraPanelInner2.ClientArea
            // 
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentD);
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentC);
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentB);
            this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentA);
            this.ultraPanelInner2.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
    ((byte)(0)));
            this.ultraPanelInner2.Location = new System.Drawing.Point(1, 13);
            this.ultraPanelInner2.Name = "ultraPanelInner2";
            this.ultraPanelInner2.Size = new System.Drawing.Size(135, 15);
            this.ultraPanelInner2.TabIndex = 2;
            // 
            // ultraLabelPercentD
            // 
            appearance23.TextHAlignAsString = "Center";
            this.ultraLabelPercentD.Appearance = appearance23;
            this.ultraLabelPercentD.Location = new System.Drawing.Point(100, -1);
            this.ultraLabelPercentD.Name = "ultraLabelPercentD";
            this.ultraLabelPercentD.Size = new System.Drawing.Size(36, 18);
            this.ultraLabelPercentD.TabIndex = 3;
            this.ultraLabelPercentD.Text = "100.0";
            this.ultraLabelPercentD.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentC
            // 
            appearance24.TextHAlignAsString = "Center";
            this.ultraLabelPercentC.Appearance = appearance24;
            this.ultraLabelPercentC.Location = new System.Drawing.Point(66, -1);
            this.ultraLabelPercentC.Name = "ultraLabelPercentC";
            this.ultraLabelPercentC.Size = new System.Drawing.Size(36, 18);
            this.ultraLabelPercentC.TabIndex = 2;
            this.ultraLabelPercentC.Text = "100.0";
            this.ultraLabelPercentC.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentB
            // 
            appearance25.TextHAlignAsString = "Center";
            this.ultraLabelPercentB.Appearance = appearance25;
            this.ultraLabelPercentB.Location = new System.Drawing.Point(32, -1);
            this.ultraLabelPercentB.Name = "ultraLabelPercentB";
            this.ultraLabelPercentB.Size = new System.Drawing.Size(36, 18);
            this.ultraLabelPercentB.TabIndex = 1;
            this.ultraLabelPercentB.Text = "100.0";
            this.ultraLabelPercentB.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentA
            // 
            appearance26.TextHAlignAsString = "Center";
            this.ultraLabelPercentA.Appearance = appearance26;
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
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
    ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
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
