/*
 * Shows the A to D percentages of a solvent blend and highlights itself when selected. B, C and D
 * come in through their properties, while A is always derived as whatever remains of 100. Each
 * setter stores the raw double, rounds it to one decimal, and redraws the labels through
 * OnConcChanged only when the rounded value changes. ValueAvailable decides whether numbers are
 * shown at all, and Selected swaps the background colours. Clicks on any inner label or panel are
 * raised as this control's own Click event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Pump
{		
    /// <summary>
    /// 溶媒混合比選択パネル
    /// </summary>
    [DefaultEvent("Click")]
    public partial class L_SolventBlendingControl_ISO : UserControl
    {
        #region プロパティ
        /// <summary>
        /// 選択状態かを取得または設定します。
        /// </summary>
        /// <value>true で選択状態</value>
        public bool Selected
        {
            get
            {
                return _selected;
            }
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
        /// 濃度を表示するかを取得または設定します。
        /// </summary>
        /// <value>true で濃度を表示</value>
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
                    // Turning display on recomputes A from the current B, C and D, so they can be
                    // set before or after this flag.
                    OnConcChanged();
                }
            }
        }

        public double PercentB
        {
            get
            {
                return _percentB;
            }
            // The getter returns this unrounded value, so callers get back exactly what they set.
            // The labels only change when the rounded value does: 30.04 after 30.03 both round to
            // 30.0, so there is no redraw.
            set
            {
                _percentB = value;
                // Casting NaN or infinity to decimal throws OverflowException. decimal.Round
                // rounds halves to even, so 12.25 becomes 12.2.
                decimal new_value = decimal.Round((decimal)value, 1);
                if (_mPercentB != new_value)
                {
                    _mPercentB = new_value;
                    OnConcChanged();
                }
            }
        }

        public double PercentC
        {
            get
            {
                return _percentC;
            }
            // Same store, round and compare steps as PercentB, for channel C.
            set
            {
                _percentC = value;
                decimal new_value = decimal.Round((decimal)value, 1);
                if (_mPercentC != new_value)
                {
                    _mPercentC = new_value;
                    OnConcChanged();
                }
            }
        }

        public double PercentD
        {
            get
            {
                return _percentD;
            }
            set
            {
                _percentD = value;
                decimal new_value = decimal.Round((decimal)value, 1);
                if (_mPercentD != new_value)
                {
                    _mPercentD = new_value;
                    OnConcChanged();
                }
            }
        }
        #endregion

        #region member
        private bool _selected;

        private bool _valueAvailable;

        private double _percentB;
        private double _percentC;
        private double _percentD;
        #endregion

        /// <summary>
        /// Used by OnSelectedChanged for the outer border and both inner panels. White is the
        /// unselected colour.
        /// </summary>
        private System.Drawing.Color _selectedColor = Color.FromArgb(117, 191, 249);
        /// <summary>
        /// Rounded values that back the labels. A is never set from outside and is recomputed on
        /// every redraw while values are shown.
        /// </summary>
        private Decimal _mPercentA = 100;
        private Decimal _mPercentB = 0;
        private Decimal _mPercentC = 0;
        private Decimal _mPercentD = 0;

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        public L_SolventBlendingControl_ISO()
        {
            InitializeComponent();

            // _valueAvailable starts false, so this blanks the "100.0" placeholders set by the
            // designer until a caller enables values.
            OnConcChanged();
        }

        /// <summary>
        /// 選択状態によって見た目を変更します。
        /// </summary>
        private void OnSelectedChanged()
        {
            if (_selected == true)
            {
                ultraLabelOuter.Appearance.BackColor = _selectedColor;
                ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                ultraPanelInner1.Appearance.BackColor = _selectedColor;
                ultraPanelInner2.Appearance.BackColor = _selectedColor;
            }
            else
            {
                ultraLabelOuter.Appearance.BackColor = Color.White;
                ultraLabelOuter.Appearance.BorderColor = Color.White;
                ultraPanelInner1.Appearance.BackColor = Color.White;
                ultraPanelInner2.Appearance.BackColor = Color.White;
            }
        }

        /// <summary>
        /// 濃度情報から表示を更新します。
        /// </summary>
        private void OnConcChanged()
        {
            if (false == _valueAvailable)
            {
                ultraLabelPercentA.Text = string.Empty;
                ultraLabelPercentB.Text = string.Empty;
                ultraLabelPercentC.Text = string.Empty;
                ultraLabelPercentD.Text = string.Empty;
            }
            else
            {
                // Example: B 30.0, C 20.0, D 60.0 gives -10.0, which is clamped to 0. The shown
                // total then exceeds 100.
                _mPercentA = 100 - _mPercentB - _mPercentC - _mPercentD;
                if (_mPercentA < 0)
                {
                    _mPercentA = 0;
                }

                // "F1" always prints one decimal, so 0 shows as "0.0".
                ultraLabelPercentA.Text = _mPercentA.ToString("F1");
                ultraLabelPercentB.Text = _mPercentB.ToString("F1");
                ultraLabelPercentC.Text = _mPercentC.ToString("F1");
                ultraLabelPercentD.Text = _mPercentD.ToString("F1");
            }
        }
        // 子コントロールがクリックされたら、親コントロールのクリックも発生させます
        private void OnChildClick(object sender, EventArgs e)
        {
            // The child labels and panels cover the whole control, so without this forwarding a
            // click would never reach this control's Click event.
            this.OnClick(e);
        }
    }
}
