/*
 * Works like MobilePhaseControl but with Normal-size bottles and a label that stays shown in both
 * modes. Positions, sizes and the label text come from the resource file through ApplyResources.
 * Blending chooses between all four bottles and bottle A alone. OnConfigChanged rebuilds the
 * children when Blending changes, and once at construction.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    public class MobilePhaseControl_ISO : UserControl
    {
        private bool _blending;

        public bool Blending
        {
            get { return _blending; }
            set
            {
                if (_blending != value)
                {
                    _blending = value;
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// These accessors go straight to the child, so a hidden bottle still keeps its value.
        /// </summary>
        public int RemainingPercentA
        {
            get { return mobilePhaseBottleA.RemainingPercent; }
            set { mobilePhaseBottleA.RemainingPercent = value; }
        }

        public int RemainingPercentB
        {
            get { return mobilePhaseBottleB.RemainingPercent; }
            set { mobilePhaseBottleB.RemainingPercent = value; }
        }

        public int RemainingPercentC
        {
            get { return mobilePhaseBottleC.RemainingPercent; }
            set { mobilePhaseBottleC.RemainingPercent = value; }
        }

        public int RemainingPercentD
        {
            get { return mobilePhaseBottleD.RemainingPercent; }
            set { mobilePhaseBottleD.RemainingPercent = value; }
        }


        public MobilePhaseControl_ISO()
        {
            InitializeComponent();

            // With _blending false by default, the first rebuild shows only the label and bottle
            // A.
            OnConfigChanged();
        }

        private void OnConfigChanged()
        {
            SuspendLayout();

            Controls.Clear();

            if (_blending)
            {
                // The label is added again in both branches, because Clear removes it along with
                // the bottles.
                Controls.Add(this.ultraLabelMobilePhase);
                Controls.Add(this.mobilePhaseBottleA);
                Controls.Add(this.mobilePhaseBottleB);
                Controls.Add(this.mobilePhaseBottleC);
                Controls.Add(this.mobilePhaseBottleD);
            }
            else
            {
                Controls.Add(this.ultraLabelMobilePhase);
                Controls.Add(this.mobilePhaseBottleA);
            }

            // ResumeLayout(false) holds layout back until PerformLayout, so the new set of
            // children is laid out in one pass.
            ResumeLayout(false);
            PerformLayout();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region コンポーネント デザイナで生成されたコード

        private IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelMobilePhase;
        private MobilePhaseBottleControl mobilePhaseBottleA;
        private MobilePhaseBottleControl mobilePhaseBottleB;
        private MobilePhaseBottleControl mobilePhaseBottleC;
        private MobilePhaseBottleControl mobilePhaseBottleD;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobilePhaseControl_ISO));
            this.ultraLabelMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this.mobilePhaseBottleD = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
            this.mobilePhaseBottleC = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
            this.mobilePhaseBottleB = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
            this.mobilePhaseBottleA = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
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
            this.mobilePhaseBottleD.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleD.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.D;
            this.mobilePhaseBottleD.Name = "mobilePhaseBottleD";
            this.mobilePhaseBottleD.RemainingPercent = 0;
            // 
            // mobilePhaseBottleC
            // 
            resources.ApplyResources(this.mobilePhaseBottleC, "mobilePhaseBottleC");
            this.mobilePhaseBottleC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleC.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleC.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.C;
            this.mobilePhaseBottleC.Name = "mobilePhaseBottleC";
            this.mobilePhaseBottleC.RemainingPercent = 0;
            // 
            // mobilePhaseBottleB
            // 
            resources.ApplyResources(this.mobilePhaseBottleB, "mobilePhaseBottleB");
            this.mobilePhaseBottleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleB.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleB.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.B;
            this.mobilePhaseBottleB.Name = "mobilePhaseBottleB";
            this.mobilePhaseBottleB.RemainingPercent = 0;
            // 
            // mobilePhaseBottleA
            // 
            resources.ApplyResources(this.mobilePhaseBottleA, "mobilePhaseBottleA");
            this.mobilePhaseBottleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleA.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleA.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.A;
            this.mobilePhaseBottleA.Name = "mobilePhaseBottleA";
            this.mobilePhaseBottleA.RemainingPercent = 0;
            // 
            // MobilePhaseControl_ISO
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.mobilePhaseBottleD);
            this.Controls.Add(this.mobilePhaseBottleC);
            this.Controls.Add(this.mobilePhaseBottleB);
            this.Controls.Add(this.mobilePhaseBottleA);
            this.Controls.Add(this.ultraLabelMobilePhase);
            this.Name = "MobilePhaseControl_ISO";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
