/*
 * Follows the same scheme as L_MobilePhaseControl, but with Normal-size bottles and a label that
 * stays visible in both modes. Blending decides whether bottles A to D or only A are children, and
 * each RemainingPercent property forwards to its bottle.
 */
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    public partial class L_MobilePhaseControl_ISO : UserControl
    {
        private bool _blending;

        public bool Blending
        {
            get
            {
                return _blending;
            }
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
        /// Forwards to bottle A, and B, C and D match it. A bottle removed from Controls still
        /// keeps and redraws its value, so it is current when Blending turns on.
        /// </summary>
        public int RemainingPercentA
        {
            get
            {
                return mobilePhaseBottleA.RemainingPercent;
            }
            set
            {
                mobilePhaseBottleA.RemainingPercent = value;
            }
        }

        public int RemainingPercentB
        {
            get
            {
                return mobilePhaseBottleB.RemainingPercent;
            }
            set
            {
                mobilePhaseBottleB.RemainingPercent = value;
            }
        }

        public int RemainingPercentC
        {
            get
            {
                return mobilePhaseBottleC.RemainingPercent;
            }
            set
            {
                mobilePhaseBottleC.RemainingPercent = value;
            }
        }

        public int RemainingPercentD
        {
            get
            {
                return mobilePhaseBottleD.RemainingPercent;
            }
            set
            {
                mobilePhaseBottleD.RemainingPercent = value;
            }
        }

        public L_MobilePhaseControl_ISO()
        {
            InitializeComponent();

            // Blending starts false, so only the label and bottle A remain after construction.
            OnConfigChanged();
        }

        private void OnConfigChanged()
        {
            this.SuspendLayout();
            // Clearing and re-adding resets the z-order: the label is now added first, so it sits
            // at index 0, in front of the bottles, unlike the designer order.
            this.Controls.Clear();

            if (_blending)
            {
                this.Controls.Add(ultraLabelMobilePhase);
                this.Controls.Add(mobilePhaseBottleA);
                this.Controls.Add(mobilePhaseBottleB);
                this.Controls.Add(mobilePhaseBottleC);
                this.Controls.Add(mobilePhaseBottleD);
            }
            else
            {
                this.Controls.Add(ultraLabelMobilePhase);
                this.Controls.Add(mobilePhaseBottleA);
            }

            // One layout pass runs after all the Adds instead of one per Add.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
