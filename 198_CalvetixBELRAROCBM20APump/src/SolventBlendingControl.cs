/*
 * Shows a four-part solvent blend as percentages A to D in a control that can be highlighted.
 * Callers set PercentB, PercentC, PercentD and ValueAvailable, and each change that affects the
 * display calls OnConcChanged, which works out A as what is left of 100 and rewrites the four
 * labels, or blanks them when no value is available. Setting Selected recolors the outer label and
 * both inner panels. A click on any child label or panel area is raised as this control's own
 * Click, its default event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// A control to display current blending condition of the pump.
    /// </summary>
    [DefaultEvent("Click")]
    public partial class SolventBlendingControl : UserControl
    {
        /// <summary>
        /// The default selected color.
        /// </summary>
        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        /// <summary>
        /// Indicates whether the control is selected or unselected.
        /// </summary>
        private bool _selected;

        /// <summary>
        /// Indicates whether the concentration is available or not.
        /// </summary>
        private bool _valueAvailable;

        /// <summary>
        /// Displays %B value.
        /// </summary>
        private double _percentB;

        /// <summary>
        /// Displays %C value.
        /// </summary>
        private double _percentC;

        /// <summary>
        /// Displays %D value.
        /// </summary>
        private double _percentD;

        /// <summary>
        /// Derived value, recomputed in OnConcChanged from the rounded B, C and D; no setter writes
        /// it.
        /// </summary>
        private decimal _mPercentA = 100;

        /// <summary>
        /// The one-decimal rounded copies drive the labels, while the public getters return the
        /// unrounded doubles.
        /// </summary>
        private decimal _mPercentB;

        private decimal _mPercentC;

        private decimal _mPercentD;

        /// <summary>
        /// Indicates whether the control is selected or unselected.
        /// </summary>
        public bool Selected
        {
            get
            {
                return _selected;
            }

            set
            {
                // Colors are only repainted on a real change, so assigning the same value again
                // does nothing.
                if (_selected != value)
                {
                    _selected = value;
                    OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// Indicates whether the concentration is available or not.
        /// </summary>
        public bool ValueAvailable
        {
            get
            {
                return _valueAvailable;
            }

            set
            {
                if (_valueAvailable != value)
                {
                    _valueAvailable = value;
                    // Setters keep storing values while unavailable, so switching this on shows
                    // the values already held.
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets %B.
        /// </summary>
        public double PercentB
        {
            get
            {
                return _percentB;
            }

            set
            {
                // The raw double is always stored, even when rounding hides the change.
                _percentB = value;

                // Comparing the rounded value means a redraw happens only when the shown text
                // would change: 30.04 and 29.96 both round to 30.0. The double-to-decimal cast
                // throws OverflowException for NaN, infinity or very large values.
                decimal percentB = decimal.Round((decimal)value, 1);
                if (_mPercentB != percentB)
                {
                    _mPercentB = percentB;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets %C.
        /// </summary>
        public double PercentC
        {
            get
            {
                return _percentC;
            }

            set
            {
                _percentC = value;

                // Same rounding and compare as PercentB, so a change below 0.05 does not redraw.
                decimal percentC = decimal.Round((decimal)value, 1);
                if (_mPercentC != percentC)
                {
                    _mPercentC = percentC;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets %D.
        /// </summary>
        public double PercentD
        {
            get
            {
                return _percentD;
            }

            set
            {
                _percentD = value;

                // Same rounding and compare as PercentB.
                decimal percentD = decimal.Round((decimal)value, 1);
                if (_mPercentD != percentD)
                {
                    _mPercentD = percentD;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the SolventBlendingControl class.
        /// </summary>
        public SolventBlendingControl()
        {
            InitializeComponent();
            // _valueAvailable starts false, so this first call clears the designer's "100.0"
            // placeholders, and the labels stay blank until ValueAvailable is set.
            OnConcChanged();
        }

        private void OnSelectedChanged()
        {
            if (_selected)
            {
                this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                this.ultraPanelInner1.Appearance.BackColor = _selectedColor;
                this.ultraPanelInner2.Appearance.BackColor = _selectedColor;
            }
            else
            {
                this.ultraLabelOuter.Appearance.BackColor = Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = Color.White;
                this.ultraPanelInner1.Appearance.BackColor = Color.White;
                this.ultraPanelInner2.Appearance.BackColor = Color.White;
            }
        }

        private void OnConcChanged()
        {
            if (!_valueAvailable)
            {
                this.ultraLabelPercentA.Text = string.Empty;
                this.ultraLabelPercentB.Text = string.Empty;
                this.ultraLabelPercentC.Text = string.Empty;
                this.ultraLabelPercentD.Text = string.Empty;
            }
            else
            {
                // 不足がち端数を%Aで計算を行う。
                _mPercentA = 100M - _mPercentB - _mPercentC - _mPercentD;
                // If B, C and D add up to more than 100, A is clamped: 60.0 + 30.0 + 20.0 gives
                // -10.0, which is shown as 0.0, so the four shown values then add up to more than
                // 100.
                if (_mPercentA < 0M)
                {
                    _mPercentA = 0M;
                }
                // "F1" always shows one decimal, using the current culture's separator: 100 - 25.5
                // - 0 - 0 shows "74.5".
                this.ultraLabelPercentA.Text = _mPercentA.ToString("F1");
                this.ultraLabelPercentB.Text = _mPercentB.ToString("F1");
                this.ultraLabelPercentC.Text = _mPercentC.ToString("F1");
                this.ultraLabelPercentD.Text = _mPercentD.ToString("F1");
            }
        }

        /// <summary>
        /// Forwarding only e means handlers of the control's Click cannot tell which child was
        /// clicked.
        /// </summary>
        private void OnChildClick(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
    }
}
