/*
 * Lines up four Small bottle controls, types A to D, and passes each one's fill percent through.
 * Blending decides whether all four bottles are shown or only bottle A. OnConfigChanged rebuilds
 * the child list whenever Blending changes, and once in the constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Makes Click the event the designer creates a handler for when the control is double-clicked.
    /// </summary>
    [DefaultEvent("Click")]
    public class MobilePhaseControl : UserControl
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
        /// These accessors go straight to the child, so values set on B to D are kept while those
        /// bottles are hidden.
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


        public MobilePhaseControl()
        {
            InitializeComponent();

            // _blending starts false, so this call leaves only bottle A shown, even though
            // InitializeComponent added all four.
            OnConfigChanged();
        }

        private void OnConfigChanged()
        {
            SuspendLayout();

            // Clearing and re-adding keeps the shown set exact; the children keep the positions
            // set in InitializeComponent (x = 0, 12, 24, 36).
            Controls.Clear();

            if (_blending)
            {
                Controls.Add(this.mobilePhaseBottleA);
                Controls.Add(this.mobilePhaseBottleB);
                Controls.Add(this.mobilePhaseBottleC);
                Controls.Add(this.mobilePhaseBottleD);
            }
            else
            {
                Controls.Add(this.mobilePhaseBottleA);
            }

            // ResumeLayout(false) holds layout back until the explicit PerformLayout, so the
            // rebuilt set is laid out once.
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
        private MobilePhaseBottleControl mobilePhaseBottleA;
        private MobilePhaseBottleControl mobilePhaseBottleB;
        private MobilePhaseBottleControl mobilePhaseBottleC;
        private MobilePhaseBottleControl mobilePhaseBottleD;

        private void InitializeComponent()
        {
            this.mobilePhaseBottleA = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
            this.mobilePhaseBottleB = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
            this.mobilePhaseBottleC = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
            this.mobilePhaseBottleD = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
            this.SuspendLayout();
            // 
            // mobilePhaseBottleA
            // 
            this.mobilePhaseBottleA.AutoSize = true;
            this.mobilePhaseBottleA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mobilePhaseBottleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleA.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Small;
            this.mobilePhaseBottleA.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.A;
            this.mobilePhaseBottleA.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePhaseBottleA.Location = new System.Drawing.Point(0, 0);
            this.mobilePhaseBottleA.Name = "mobilePhaseBottleA";
            this.mobilePhaseBottleA.RemainingPercent = 0;
            this.mobilePhaseBottleA.Size = new System.Drawing.Size(10, 18);
            this.mobilePhaseBottleA.TabIndex = 0;
            // 
            // mobilePhaseBottleB
            // 
            this.mobilePhaseBottleB.AutoSize = true;
            this.mobilePhaseBottleB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mobilePhaseBottleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleB.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Small;
            this.mobilePhaseBottleB.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.B;
            this.mobilePhaseBottleB.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePhaseBottleB.Location = new System.Drawing.Point(12, 0);
            this.mobilePhaseBottleB.Name = "mobilePhaseBottleB";
            this.mobilePhaseBottleB.RemainingPercent = 0;
            this.mobilePhaseBottleB.Size = new System.Drawing.Size(10, 18);
            this.mobilePhaseBottleB.TabIndex = 1;
            // 
            // mobilePhaseBottleC
            // 
            this.mobilePhaseBottleC.AutoSize = true;
            this.mobilePhaseBottleC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mobilePhaseBottleC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleC.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Small;
            this.mobilePhaseBottleC.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.C;
            this.mobilePhaseBottleC.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePhaseBottleC.Location = new System.Drawing.Point(24, 0);
            this.mobilePhaseBottleC.Name = "mobilePhaseBottleC";
            this.mobilePhaseBottleC.RemainingPercent = 0;
            this.mobilePhaseBottleC.Size = new System.Drawing.Size(10, 18);
            this.mobilePhaseBottleC.TabIndex = 2;
            // 
            // mobilePhaseBottleD
            // 
            this.mobilePhaseBottleD.AutoSize = true;
            this.mobilePhaseBottleD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mobilePhaseBottleD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleD.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Small;
            this.mobilePhaseBottleD.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.D;
            this.mobilePhaseBottleD.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mobilePhaseBottleD.Location = new System.Drawing.Point(36, 0);
            this.mobilePhaseBottleD.Name = "mobilePhaseBottleD";
            this.mobilePhaseBottleD.RemainingPercent = 0;
            this.mobilePhaseBottleD.Size = new System.Drawing.Size(10, 18);
            this.mobilePhaseBottleD.TabIndex = 3;
            // 
            // MobilePhaseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.mobilePhaseBottleD);
            this.Controls.Add(this.mobilePhaseBottleC);
            this.Controls.Add(this.mobilePhaseBottleB);
            this.Controls.Add(this.mobilePhaseBottleA);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MobilePhaseControl";
            this.Size = new System.Drawing.Size(46, 18);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
