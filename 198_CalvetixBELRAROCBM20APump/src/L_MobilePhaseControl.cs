/*
 * Groups four small bottles A to D in a row and shows either all of them or only bottle A,
 * depending on Blending. The RemainingPercent properties pass straight through to the matching
 * child bottle, which redraws itself, and setting Blending rebuilds the child list.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    [System.ComponentModel.DefaultEvent("Click")]
    public partial class L_MobilePhaseControl : UserControl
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
        /// Forwards to bottle A. The B, C and D properties work the same way and still store and
        /// redraw the value when their bottle is not currently shown.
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

        public L_MobilePhaseControl()
        {
            InitializeComponent();

            // Blending starts false, so after the designer adds all four bottles, this leaves only
            // bottle A.
            OnConfigChanged();
        }

        private void OnConfigChanged()
        {
            this.SuspendLayout();
            // Clear only detaches the children. The bottle fields keep their instances, positions
            // and percent values, so the bottles can be added back later.
            this.Controls.Clear();

            if (_blending)
            {
                this.Controls.Add(mobilePhaseBottleA);
                this.Controls.Add(mobilePhaseBottleB);
                this.Controls.Add(mobilePhaseBottleC);
                this.Controls.Add(mobilePhaseBottleD);
            }
            else
            {
                this.Controls.Add(mobilePhaseBottleA);
            }

            // Layout is suspended around the rebuild so it runs once, here, rather than after each
            // Add.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
