/*
 * Shows a four-liquid concentration set in which B, C and D are given by callers and A is derived
 * as what remains of 100. Each percent setter keeps the raw value and calls OnConcChanged only
 * when the one-decimal value changes. ValueAvailable blanks or restores all four labels. Selected
 * swaps the highlight color, and clicks on child labels or the inner panel surface as this
 * control's Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 濃度コントロール（四液）
    /// </summary>
    [DefaultEvent("Click")]
    public partial class ConcControl_QGE : UserControl
    {
        /// <summary>
        /// Back and border color used by OnSelectedChanged while selected.
        /// </summary>
        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        private bool _selected = false;
        private bool _valueAvailable = false;
        private double _percentB = 0.0;
        private double _percentC = 0.0;
        private double _percentD = 0.0;

        /// <summary>
        /// Rounded values that the labels show; A is overwritten by OnConcChanged whenever values
        /// are available.
        /// </summary>
        private decimal _mPercentA = 100;
        private decimal _mPercentB = 0;
        private decimal _mPercentC = 0;
        private decimal _mPercentD = 0;

        /// <summary>
        /// 選択状態
        /// </summary>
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
        /// 濃度値が有効か？
        /// </summary>
        public bool ValueAvailable
        {
            get { return _valueAvailable; }
            set
            {
                if (_valueAvailable != value)
                {
                    _valueAvailable = value;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Ｂ液の組成比
        /// </summary>
        public double PercentB
        {
            get { return _percentB; }
            set
            {
                // The raw double is kept for the getter, and the rounding uses banker's rounding,
                // so 12.25 becomes 12.2; NaN or infinity makes the decimal cast throw.
                _percentB = value;
                // 表示桁数を絞る
                decimal temp = Math.Round((decimal)value, 1);
                // Redraws only when the displayed tenth changes. Because the rounded value is
                // stored even while unavailable, a later switch of ValueAvailable to true shows
                // current values.
                if (_mPercentB != temp)
                {
                    _mPercentB = temp;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Ｃ液の組成比
        /// </summary>
        public double PercentC
        {
            get { return _percentC; }
            set
            {
                _percentC = value;
                // 表示桁数を絞る
                decimal temp = Math.Round((decimal)value, 1);
                if (_mPercentC != temp)
                {
                    _mPercentC = temp;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Ｄ液の組成比
        /// </summary>
        public double PercentD
        {
            get { return _percentD; }
            set
            {
                _percentD = value;
                // 表示桁数を絞る
                decimal temp = Math.Round((decimal)value, 1);
                if (_mPercentD != temp)
                {
                    _mPercentD = temp;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConcControl_QGE()
        {
            InitializeComponent();

            // Blanks the designer's "100.0" placeholders, since _valueAvailable starts false.
            OnConcChanged();
        }

        private void OnSelectedChanged()
        {
            if (_selected)
            {
                // Changes the Appearance objects assigned in InitializeComponent in place, so both
                // parts recolor together.
                ultraLabelOuter.Appearance.BackColor = _selectedColor;
                ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                ultraPanelInner.Appearance.BackColor = _selectedColor;
            }
            else
            {
                ultraLabelOuter.Appearance.BackColor = Color.White;
                ultraLabelOuter.Appearance.BorderColor = Color.White;
                ultraPanelInner.Appearance.BackColor = Color.White;
            }
        }

        private void OnConcChanged()
        {
            if (!_valueAvailable)
            {
                ultraLabelPercentA.Text = string.Empty;
                ultraLabelPercentB.Text = string.Empty;
                ultraLabelPercentC.Text = string.Empty;
                ultraLabelPercentD.Text = string.Empty;
                return;
            }

            // For B 20.04, C 30.06 and D 10, the rounded values 20.0, 30.1 and 10.0 give A = 39.9.
            // If B + C + D exceed 100, for example 50 + 40 + 20, A is clamped to 0 and the four
            // labels then total 110.
            _mPercentA = 100 - _mPercentB - _mPercentC - _mPercentD;
            if (_mPercentA < 0)
                _mPercentA = 0;

            ultraLabelPercentA.Text = _mPercentA.ToString("F1");
            ultraLabelPercentB.Text = _mPercentB.ToString("F1");
            ultraLabelPercentC.Text = _mPercentC.ToString("F1");
            ultraLabelPercentD.Text = _mPercentD.ToString("F1");
        }

        private void OnChildClick(object sender, EventArgs e)
        {
            // Each child label and the panel client area is wired here in InitializeComponent, so
            // clicking anywhere raises the control's default Click event.
            OnClick(e);
        }
    }
}
