/*
 * Hosts four solenoid-valve icon controls and a solvent blending control in one slot, and shows
 * only the child that matches the current valve type and blending flag. The Blending and ValveType
 * setters rebuild the child list through OnConfigChanged. ValvePosition and Selected only push
 * their stored values into the icon for the current type. The designer creates all five children
 * once and keeps them in fields, so a hidden child keeps its last state until it is shown again
 * and refreshed. Clicks on the children are re-raised as Valve_Click or Blending_Click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 负责根据 type 和 blending 切换显示不同的子控件。
    /// </summary>
    [DefaultEvent("Click")]
    public partial class L_ValveControl : UserControl
    {
        #region field

        /// <summary>
        /// With these defaults a new control shows svIcon_10AL at position 1, not selected, because
        /// the constructor applies them through OnConfigChanged.
        /// </summary>
        EnumSolenoidValveType _valveType = EnumSolenoidValveType.FCV10AL;
        int                   _valvePosition = 1;
        bool                  _blending = false;
        bool                  _selected = false;

        #endregion

        #region property

        public bool Blending
        {
            get { return _blending; }
            set
            {
                // Each setter acts only on a real change, so assigning the current value again
                // neither rebuilds nor refreshes anything.
                if (_blending != value)
                {
                    _blending = value;
                    OnConfigChanged();
                }
            }
        }

        public EnumSolenoidValveType ValveType
        {
            get { return _valveType; }
            set
            {
                if (_valveType != value)
                {
                    _valveType = value;
                    OnConfigChanged();
                }
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// Passes straight through to the blending control with no local copy, so it applies even
        /// while a valve icon is shown instead.
        /// </summary>
        public bool ValueAvailable {
            get { return solventBlendingControl.ValueAvailable; }
            set { solventBlendingControl.ValueAvailable = value; }
        }

        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                // No range check is made here; the value goes unchanged to the icon picked by the
                // current valve type, even while blending is shown.
                if (_valvePosition != value)
                {
                    _valvePosition = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// BlendingPercentB, C and D are not stored here; they read and write the blending control
        /// directly, so values set while an icon is shown are already in place when Blending
        /// becomes true.
        /// </summary>
        public double BlendingPercentB
        {
            get { return solventBlendingControl.PercentB; }
            set
            {
                solventBlendingControl.PercentB = value;
            }
        }
        public double BlendingPercentC
        {
            get { return solventBlendingControl.PercentC; }
            set
            {
                solventBlendingControl.PercentC = value;
            }
        }
        public double BlendingPercentD
        {
            get { return solventBlendingControl.PercentD; }
            set
            {
                solventBlendingControl.PercentD = value;
            }
        }

        #endregion

        #region event

        /// <summary>
        /// Raised with the clicked child as sender, not this control; a click on a child does not
        /// raise this control's own Click event.
        /// </summary>
        public event EventHandler Valve_Click;
        public event EventHandler Blending_Click;

        #endregion

        #region constructor

        public L_ValveControl()
        {

            // InitializeComponent adds all five children at the same location, so the
            // OnConfigChanged call after it is what leaves just one of them attached.
            InitializeComponent();

            OnConfigChanged();
        }

        #endregion

        #region privater method

        /// <summary>
        /// 当配置（type 或 blending）发生变化时，
        /// 先清空子控件，再把当前要显示的那一个加入
        /// </summary>
        private void OnConfigChanged()
        {
            // Suspending layout makes the remove and add steps cost a single layout pass;
            // ResumeLayout(false) skips the pending pass and PerformLayout below runs it once.
            this.SuspendLayout();
            // Clear only detaches the children; the fields still hold them, so they can be added
            // back on a later rebuild.
            this.Controls.Clear();

            if (_blending)
            {
                this.Controls.Add(solventBlendingControl);
            }
            else
            {
                // FCV10AL, LPGEUnit and FCV10ALvp share one icon, as do FCV11ALS and RSV30A; a
                // type outside these cases adds nothing and leaves the slot empty.
                switch (_valveType)
                {
                    case EnumSolenoidValveType.FCV10AL:
                    case EnumSolenoidValveType.LPGEUnit:
                    case EnumSolenoidValveType.FCV10ALvp:
                        this.Controls.Add(svIcon_10AL);
                        break;
                    case EnumSolenoidValveType.FCV11AL:
                        this.Controls.Add(svIcon_11AL);
                        break;
                    case EnumSolenoidValveType.FCV11ALS:
                    case EnumSolenoidValveType.RSV30A:
                        this.Controls.Add(svIcon_11ALS);
                        break;
                    case EnumSolenoidValveType.FCV15AL:
                        this.Controls.Add(svIcon_15AL);
                        break;
                }
                // A position set under an earlier valve type went to that type's icon, so the
                // rebuild pushes the stored value to the icon now shown.
                OnValvePositionChanged();

            }

            // Runs in both branches so the newly shown child takes the current Selected flag
            // rather than whatever it held when it was last hidden.
            OnSelectedChanged();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void OnValvePositionChanged()
        {
            // There is no blending check, so the current type's icon is updated even while the
            // blending control is shown and is already right when Blending turns false.
            switch (_valveType)
            {
                case EnumSolenoidValveType.FCV10AL:
                case EnumSolenoidValveType.LPGEUnit:
                case EnumSolenoidValveType.FCV10ALvp:
                    this.svIcon_10AL.ValvePosition = _valvePosition;
                    break;
                case EnumSolenoidValveType.FCV11AL:
                    this.svIcon_11AL.ValvePosition = _valvePosition;
                    break;
                case EnumSolenoidValveType.FCV11ALS:
                case EnumSolenoidValveType.RSV30A:
                    this.svIcon_11ALS.ValvePosition = _valvePosition;
                    break;
                case EnumSolenoidValveType.FCV15AL:
                    this.svIcon_15AL.ValvePosition = _valvePosition;
                    break;
            }

        }

        private void OnSelectedChanged()
        {
            // In blending mode only the blending control gets the flag; the icons keep their old
            // value until a rebuild calls this again.
            if (_blending)
            {
                this.solventBlendingControl.Selected = _selected;
                return;
            }

            switch (_valveType)
            {
                case EnumSolenoidValveType.FCV10AL:
                case EnumSolenoidValveType.LPGEUnit:
                case EnumSolenoidValveType.FCV10ALvp:
                    this.svIcon_10AL.Selected = _selected;
                    break;
                case EnumSolenoidValveType.FCV11AL:
                    this.svIcon_11AL.Selected = _selected;
                    break;
                case EnumSolenoidValveType.FCV11ALS:
                case EnumSolenoidValveType.RSV30A:
                    this.svIcon_11ALS.Selected = _selected;
                    break;
                case EnumSolenoidValveType.FCV15AL:
                    this.svIcon_15AL.Selected = _selected;
                    break;
            }
        }

        private void solventBlendingControl_Click(object sender, EventArgs e)
        {
            // Forwards the blending control's click with its original sender and arguments;
            // nothing happens if no handler is attached.
            this.Blending_Click?.Invoke(sender, e);
        }
        /// <summary>
        /// 触发 Valve_Click 事件（让上层容器也能处理）
        /// </summary>
        /// <param name="e"></param>
        private void svIcon_Click(object sender, EventArgs e)
        {
            // All four icons share this handler, so subscribers tell them apart by the sender.
            this.Valve_Click?.Invoke(sender, e);
        }

        #endregion


    }
}
