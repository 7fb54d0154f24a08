namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class L_MobilePhaseControl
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
            this.mobilePhaseBottleA = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleB = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleC = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleD = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.SuspendLayout();
            // 
            // mobilePhaseBottleA
            // 
            this.mobilePhaseBottleA.AutoSize = true;
            this.mobilePhaseBottleA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mobilePhaseBottleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleA.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Small;
            this.mobilePhaseBottleA.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.A;
            this.mobilePhaseBottleA.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePhaseBottleA.Location = new System.Drawing.Point(0, 0);
            this.mobilePhaseBottleA.Name = "mobilePhaseBottleA";
            this.mobilePhaseBottleA.RemainingPercent = 0;
            this.mobilePhaseBottleA.Size = new System.Drawing.Size(14, 25);
            this.mobilePhaseBottleA.TabIndex = 0;
            // 
            // mobilePhaseBottleB
            // 
            this.mobilePhaseBottleB.AutoSize = true;
            this.mobilePhaseBottleB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mobilePhaseBottleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleB.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Small;
            this.mobilePhaseBottleB.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.B;
            this.mobilePhaseBottleB.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePhaseBottleB.Location = new System.Drawing.Point(16, 0);
            this.mobilePhaseBottleB.Name = "mobilePhaseBottleB";
            this.mobilePhaseBottleB.RemainingPercent = 0;
            this.mobilePhaseBottleB.Size = new System.Drawing.Size(14, 25);
            this.mobilePhaseBottleB.TabIndex = 1;
            // 
            // mobilePhaseBottleC
            // 
            this.mobilePhaseBottleC.AutoSize = true;
            this.mobilePhaseBottleC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mobilePhaseBottleC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleC.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Small;
            this.mobilePhaseBottleC.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.C;
            this.mobilePhaseBottleC.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePhaseBottleC.Location = new System.Drawing.Point(32, 0);
            this.mobilePhaseBottleC.Name = "mobilePhaseBottleC";
            this.mobilePhaseBottleC.RemainingPercent = 0;
            this.mobilePhaseBottleC.Size = new System.Drawing.Size(14, 25);
            this.mobilePhaseBottleC.TabIndex = 2;
            // 
            // mobilePhaseBottleD
            // 
            this.mobilePhaseBottleD.AutoSize = true;
            this.mobilePhaseBottleD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mobilePhaseBottleD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleD.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Small;
            this.mobilePhaseBottleD.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.D;
            this.mobilePhaseBottleD.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePhaseBottleD.Location = new System.Drawing.Point(48, 0);
            this.mobilePhaseBottleD.Name = "mobilePhaseBottleD";
            this.mobilePhaseBottleD.RemainingPercent = 0;
            this.mobilePhaseBottleD.Size = new System.Drawing.Size(14, 25);
            this.mobilePhaseBottleD.TabIndex = 3;
            // 
            // L_MobilePhaseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.mobilePhaseBottleD);
            this.Controls.Add(this.mobilePhaseBottleC);
            this.Controls.Add(this.mobilePhaseBottleB);
            this.Controls.Add(this.mobilePhaseBottleA);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "L_MobilePhaseControl";
            this.Size = new System.Drawing.Size(62, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private L_MobilePhaseBottleControl mobilePhaseBottleA;
        private L_MobilePhaseBottleControl mobilePhaseBottleB;
        private L_MobilePhaseBottleControl mobilePhaseBottleC;
        private L_MobilePhaseBottleControl mobilePhaseBottleD;
    }
}
