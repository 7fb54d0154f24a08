/*
 * Shows either a labelled solvent blending control or a labelled valve icon chosen from four icon
 * controls, depending on the blending flag and valve type. The Blending and ValveType setters
 * rebuild the child list through OnConfigChanged, which also re-applies the stored position and
 * selection. ValvePosition and Selected alone only update the icon for the current type. The
 * designer creates all seven children once, with sizes and places from the form resources, and
 * they stay in fields while hidden. Clicks on an icon or the blending control are re-raised as
 * Valve_Click or Blending_Click.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 负责根据 type 和 blending 切换显示不同的子控件。
    /// </summary>
    [DefaultEvent("Click")]
    public partial class L_ValveControl_ISO : UserControl
    {
        #region field

        /// <summary>
        /// The constructor applies these defaults, so a new control starts with the valve label and
        /// svIcon_10AL at position 1, unselected.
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
                // A setter does nothing when given the value it already holds, so repeated
                // assignments cause no rebuild.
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
        /// Reads and writes the blending control directly, whether or not it is currently attached.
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
                // The number is not checked here; it is stored and handed unchanged to the icon
                // for the current type.
                if (_valvePosition != value)
                {
                    _valvePosition = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// These three percentages live only in the blending control, so they survive switching
        /// Blending off and on again.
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
        /// Both events carry the clicked child as sender; this control's own Click is not raised by
        /// clicks on its children.
        /// </summary>
        public event EventHandler Valve_Click;
        public event EventHandler Blending_Click;

        #endregion

        #region constructor

        public L_ValveControl_ISO()
        {

            // The designer attaches all seven children, labels included, so OnConfigChanged must
            // follow to leave only one label and one child.
            InitializeComponent();

            OnConfigChanged();
        }

        #endregion

        #region privater method

        /// <summary>
        /// Rebuilds the visible set: a blending label plus the blending control, or a valve label
        /// plus the icon for the valve type, and then reapplies position and selection.
        /// </summary>
        private void OnConfigChanged()
        {
            // Layout is held while children are removed and added; ResumeLayout(false) skips the
            // queued pass and the final PerformLayout runs one pass over the new set.
            this.SuspendLayout();
            this.Controls.Clear();

            if (_blending)
            {
                // Each label is added with its child and cleared with it, so the label always
                // matches the mode shown.
                this.Controls.Add(ultraLabelBlending);
                this.Controls.Add(solventBlendingControl);
            }
            else
            {
                this.Controls.Add(ultraLabelValve);
                // Valve types are grouped so several share an icon; an unlisted type shows the
                // valve label with no icon.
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
                // Without this, an icon shown after a ValveType change would keep the position it
                // had before, since earlier position updates went to another icon.
                OnValvePositionChanged();

            }

            // Gives the newly attached child the current selection flag, which it may have missed
            // while detached.
            OnSelectedChanged();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void OnValvePositionChanged()
        {
            // Ignores the blending flag, so the icon for the current type stays up to date even
            // while hidden.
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
            // While blending, the icons are not touched; their flag is refreshed when a rebuild
            // shows them again.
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
            // Sender is the blending control itself; with no subscribers the click is dropped.
            this.Blending_Click?.Invoke(sender, e);
        }

        private void svIcon_Click(object sender, EventArgs e)
        {
            // Shared by all four icons; subscribers can use the sender to see which icon was
            // clicked.
            this.Valve_Click?.Invoke(sender, e);
        }

        #endregion


    }
}
