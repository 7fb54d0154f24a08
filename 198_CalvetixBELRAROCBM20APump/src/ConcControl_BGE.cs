/*
 * Shows a two-liquid concentration pair: callers set PercentB and ValueAvailable, whose setters
 * call OnConcChanged only when the stored or rounded state changes. OnConcChanged then takes A as
 * the remainder of 100 and writes both labels. Selected recolors the background, and clicks on any
 * child label or the inner panel are re-raised as this control's Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Conc Control BGE
    /// </summary>
    [DefaultEvent("Click")]
    public partial class ConcControl_BGE : UserControl
    {
        /// <summary>
        /// Highlight for the outer label and inner panel while Selected is true.
        /// </summary>
        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        private bool _selected = false;
        private bool _valueAvailable = false;
        private double _percentB = 0.0;

        private decimal _mPercentA = 100;
        private decimal _mPercentB = 0;

        /// <summary>
        /// Whether the control is selected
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
        /// Whether the concentration values are valid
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
        /// Composition ratio of B liquid
        /// </summary>
        public double PercentB
        {
            get { return _percentB; }
            set
            {
                // The getter returns this raw value, while the labels use a one-decimal copy; a
                // NaN or infinite value makes the decimal cast throw OverflowException.
                _percentB = value;
                // 表示桁数を絞る
                decimal temp = Math.Round((decimal)value, 1);
                // Sets of 12.34 and then 12.31 both round to 12.3, so the second set does not
                // redraw. B is stored even while values are unavailable, so enabling
                // ValueAvailable shows the latest B.
                if (_mPercentB != temp)
                {
                    _mPercentB = temp;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Conc Control BGE
        /// </summary>
        public ConcControl_BGE()
        {
            InitializeComponent();

            // Values start unavailable, so this clears the designer's "100.0" placeholder text.
            OnConcChanged();
        }

        private void OnSelectedChanged()
        {
            if (_selected)
            {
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
                return;
            }

            // For B = 12.3, A = 87.7; a B of 120 gives -20, which is clamped to 0 while B still
            // shows 120.0.
            _mPercentA = 100 - _mPercentB;
            if (_mPercentA < 0)
                _mPercentA = 0;

            ultraLabelPercentA.Text = _mPercentA.ToString("F1");
            ultraLabelPercentB.Text = _mPercentB.ToString("F1");
        }

        private void OnChildClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}
