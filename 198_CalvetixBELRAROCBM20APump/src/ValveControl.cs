/*
 * A small WinForms control that shows either one solenoid-valve icon picked by valve type or, in
 * blending mode, a solvent-blending display, and it passes on clicks from whichever one is shown.
 * The designer creates all five children. OnConfigChanged clears them and re-adds only the one
 * matching Blending and ValveType, then pushes the current position and selection into it.
 * ValvePosition and Selected are kept here and copied to the matching child, while ValueAvailable
 * and the blending percentages pass straight through to the blending child. Several valve types
 * share an icon; LPGEUnit and FCV10ALvp, for example, reuse the 10AL icon.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    [System.ComponentModel.DefaultEvent("Click")]
    public partial class ValveControl : UserControl
    {
        #region EventHandlers
        /// <summary>
        /// The sender is the clicked icon, not this control. All four valve icons feed this one
        /// event.
        /// </summary>
        public event EventHandler Valve_Click;
        /// <summary>
        /// Raised with the blending child as sender.
        /// </summary>
        public event EventHandler Blending_Click;
        #endregion

        #region Fields
        bool _blending;
        /// <summary>
        /// These defaults, type FCV10AL and position 1, match the 10AL icon's designer setup. The
        /// first OnConfigChanged therefore shows that icon at position 1.
        /// </summary>
        EnumSolenoidValveType _valveType = EnumSolenoidValveType.FCV10AL;
        bool _selected;
        int _valvePosition = 1;
        #endregion

        #region Initializer
        public ValveControl()
        {
            InitializeComponent();

            // InitializeComponent has added all five children. This call removes them and keeps
            // only the one for the default valve type.
            OnConfigChanged();
        }
        #endregion

        #region Properties
        public bool Blending
        {
            get { return _blending; }
            set
            {
                // This setter and the ones below do their work only when the value really changes,
                // so assigning the same value again causes no relayout.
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

        public bool ValueAvailable
        {
            // Not kept in a field here; the blending child holds the value.
            get { return solventBlendingControl.ValueAvailable; ; }
            set { solventBlendingControl.ValueAvailable = value; }
        }

        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                if (_valvePosition != value)
                {
                    // The position is stored even in blending mode. OnValvePositionChanged still
                    // writes it to the icon for the current type, and OnConfigChanged writes it
                    // again whenever a valve icon is re-added.
                    _valvePosition = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// The three percentages pass straight to the blending child with no change check and no
        /// relayout.
        /// </summary>
        public double BlendingPercentB
        {
            get { return solventBlendingControl.PercentB; }
            set { solventBlendingControl.PercentB = value; }
        }

        public double BlendingPercentC
        {
            get { return solventBlendingControl.PercentC; }
            set { solventBlendingControl.PercentC = value; }
        }


        public double BlendingPercentD
        {
            get { return solventBlendingControl.PercentD; }
            set { solventBlendingControl.PercentD = value; }
        }
        #endregion

        #region Methods
        private void OnConfigChanged()
        {
            this.SuspendLayout();
            // Clear removes the children without disposing them. The fields still reference them,
            // so any of them can be added back later.
            this.Controls.Clear();
            if (_blending)
            {
                this.Controls.Add(solventBlendingControl);
            }
            else
            {
                // A valve type not listed here adds no child and leaves the control empty.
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

                // Only valve icons take a position; the blending child has none.
                OnValvePositionChanged();
            }
            // Selection is applied after the child is added, so the newly shown child matches
            // Selected. For example, switching Blending to true while Selected is true marks the
            // blending child as selected.
            OnSelectedChanged();
            // Layout stays suspended until here, so clearing and re-adding children costs only the
            // single layout pass from PerformLayout.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void OnValvePositionChanged()
        {
            // There is no blending check here, so the position goes to the icon for the current
            // type even while the blending child is shown.
            switch (_valveType)
            {
                case EnumSolenoidValveType.FCV10AL:
                case EnumSolenoidValveType.LPGEUnit:
                case EnumSolenoidValveType.FCV10ALvp:
                    svIcon_10AL.ValvePosition = _valvePosition;
                    break;
                case EnumSolenoidValveType.FCV11AL:
                    svIcon_11AL.ValvePosition = _valvePosition;
                    break;
                case EnumSolenoidValveType.FCV11ALS:
                case EnumSolenoidValveType.RSV30A:
                    svIcon_11ALS.ValvePosition = _valvePosition;
                    break;
                case EnumSolenoidValveType.FCV15AL:
                    svIcon_15AL.ValvePosition = _valvePosition;
                    break;
            }
        }

        private void OnSelectedChanged()
        {
            // Only the child for the current mode and type is updated. A child shown earlier keeps
            // its old Selected value until OnConfigChanged shows it again and reapplies the value.
            if (_blending)
            {
                solventBlendingControl.Selected = _selected;
            }
            else
            {
                switch (_valveType)
                {
                    case EnumSolenoidValveType.FCV10AL:
                    case EnumSolenoidValveType.LPGEUnit:
                    case EnumSolenoidValveType.FCV10ALvp:
                        svIcon_10AL.Selected = _selected;
                        break;
                    case EnumSolenoidValveType.FCV11AL:
                        svIcon_11AL.Selected = _selected;
                        break;
                    case EnumSolenoidValveType.FCV11ALS:
                    case EnumSolenoidValveType.RSV30A:
                        svIcon_11ALS.Selected = _selected;
                        break;
                    case EnumSolenoidValveType.FCV15AL:
                        svIcon_15AL.Selected = _selected;
                        break;
                }
            }
        }
        #endregion

        #region Event Handlers
        private void solventBlendingControl_Click(object sender, EventArgs e)
        {
            // Nothing is raised when no handler is attached.
            if (Blending_Click != null)
                Blending_Click(sender, e);
        }

        private void svIcon_Click(object sender, EventArgs e)
        {
            // Every valve icon's Click ends up here, whichever icon is shown.
            if (Valve_Click != null)
                Valve_Click(sender, e);
        }
        #endregion
    }
}
