namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class L_MobilePhaseControl_ISO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_MobilePhaseControl_ISO));
            this.ultraLabelMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this.mobilePhaseBottleD = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleC = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleB = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleA = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.SuspendLayout();
            // 
            // ultraLabelMobilePhase
            // 
            resources.ApplyResources(this.ultraLabelMobilePhase, "ultraLabelMobilePhase");
            this.ultraLabelMobilePhase.Name = "ultraLabelMobilePhase";
            // 
            // mobilePhaseBottleD
            // 
            resources.ApplyResources(this.mobilePhaseBottleD, "mobilePhaseBottleD");
            this.mobilePhaseBottleD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleD.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleD.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.D;
            this.mobilePhaseBottleD.Name = "mobilePhaseBottleD";
            this.mobilePhaseBottleD.RemainingPercent = 0;
            // 
            // mobilePhaseBottleC
            // 
            resources.ApplyResources(this.mobilePhaseBottleC, "mobilePhaseBottleC");
            this.mobilePhaseBottleC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleC.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleC.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.C;
            this.mobilePhaseBottleC.Name = "mobilePhaseBottleC";
            this.mobilePhaseBottleC.RemainingPercent = 0;
            // 
            // mobilePhaseBottleB
            // 
            resources.ApplyResources(this.mobilePhaseBottleB, "mobilePhaseBottleB");
            this.mobilePhaseBottleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleB.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleB.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.B;
            this.mobilePhaseBottleB.Name = "mobilePhaseBottleB";
            this.mobilePhaseBottleB.RemainingPercent = 0;
            // 
            // mobilePhaseBottleA
            // 
            resources.ApplyResources(this.mobilePhaseBottleA, "mobilePhaseBottleA");
            this.mobilePhaseBottleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleA.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleA.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.A;
            this.mobilePhaseBottleA.Name = "mobilePhaseBottleA";
            this.mobilePhaseBottleA.RemainingPercent = 0;
            // 
            // L_MobilePhaseControl_ISO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.mobilePhaseBottleD);
            this.Controls.Add(this.mobilePhaseBottleC);
            this.Controls.Add(this.mobilePhaseBottleB);
            this.Controls.Add(this.mobilePhaseBottleA);
            this.Controls.Add(this.ultraLabelMobilePhase);
            resources.ApplyResources(this, "$this");
            this.Name = "L_MobilePhaseControl_ISO";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelMobilePhase;
        private L_MobilePhaseBottleControl mobilePhaseBottleA;
        private L_MobilePhaseBottleControl mobilePhaseBottleB;
        private L_MobilePhaseBottleControl mobilePhaseBottleC;
        private L_MobilePhaseBottleControl mobilePhaseBottleD;
    }
}
