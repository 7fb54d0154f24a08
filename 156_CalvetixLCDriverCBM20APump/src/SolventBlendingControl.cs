/*
 * Shows the A, B, C and D solvent percentages in two rows of labels, with A derived as 100 minus
 * B, C and D. The B, C and D setters store the raw double and refresh the labels only when the
 * value rounded to one decimal changes. ValueAvailable decides whether numbers or blanks are
 * shown. Selected switches the background between white and a highlight color. Clicks on any child
 * label or panel are raised as this control's own Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.ComponentModel;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 2液／3液溶媒の比率表示ユーザコントロールを提供
    /// </summary>
    [DefaultEvent("Click")]
    public partial class SolventBlendingControl : UserControl
    {
        #region 定数

        /// <summary>
        /// Background and border color used for the outer label and both inner panels while
        /// Selected is true.
        /// </summary>
        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        #endregion

        #region プロパティ

        /// <summary>
        /// 本コントロールの選択状態
        /// </summary>
        public bool Selected
        {
            get
            {
                return (_selected);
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
        /// 値が有意かどうか
        /// </summary>
        public bool ValueAvailable
        {
            get
            {
                return (_valueAvailable);
            }
            set
            {
                // Any change triggers a refresh; turning it off blanks all four labels.
                if (_valueAvailable != value)
                {
                    _valueAvailable = value;
                    OnConcChanged();
                }
            }
        }

        public double PercentB
        {
            get { return _percentB; }
            set
            {
                _percentB = value;
                // decimal.Round uses banker's rounding, so 12.25 becomes 12.2 and 12.35 becomes
                // 12.4; casting NaN or infinity to decimal throws OverflowException.
                decimal mPercentB = decimal.Round((decimal)value, 1);
                // Only a change in the rounded value refreshes the labels: after 12.34, setting
                // 12.31 still rounds to 12.3 and shows nothing new, though the getter returns
                // 12.31.
                if (_mPercentB != mPercentB)
                {
                    _mPercentB = mPercentB;
                    OnConcChanged();
                }
            }
        }

        public double PercentC
        {
            get { return _percentC; }
            set
            {
                _percentC = value;
                decimal mPercentC = decimal.Round((decimal)value, 1);
                if (_mPercentC != mPercentC)
                {
                    _mPercentC = mPercentC;
                    OnConcChanged();
                }
            }
        }

        public double PercentD
        {
            get { return _percentD; }
            set
            {
                _percentD = value;
                decimal mPercentD = decimal.Round((decimal)value, 1);
                if (_mPercentD != mPercentD)
                {
                    _mPercentD = mPercentD;
                    OnConcChanged();
                }
            }
        }

        /// <summary>
        /// Only recomputed in OnConcChanged while values are available.
        /// </summary>
        private decimal _mPercentA = 100;
        #endregion

        #region フィールド

        private bool _selected;
        private bool _valueAvailable;
        private double _percentB;
        private double _percentC;
        private double _percentD;
        private decimal _mPercentB;
        private decimal _mPercentC;
        private decimal _mPercentD;

        #endregion

        #region コンストラクタ

        public SolventBlendingControl()
        {
            InitializeComponent();
            // _valueAvailable starts false, so this blanks the designer's "100.0" placeholder
            // texts until values are made available.
            OnConcChanged();
        }

        #endregion

        #region イベント ハンドラ

        private void OnSelectedChanged()
        {
            if (_selected)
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

        private void OnConcChanged()
        {
            if (!_valueAvailable)
            {
                ultraLabelPercentA.Text = string.Empty;
                ultraLabelPercentB.Text = string.Empty;
                ultraLabelPercentC.Text = string.Empty;
                ultraLabelPercentD.Text = string.Empty;
            }
            else
            {
                // Worked from the rounded values, e.g. B 20.0, C 30.0, D 10.0 gives A 40.0.
                _mPercentA = 100 - _mPercentB - _mPercentC - _mPercentD;
                // If B, C and D add up to more than 100 (say 30 + 50 + 30), A would be -10 and is
                // shown as 0.0 instead.
                if (_mPercentA < 0)
                {
                    _mPercentA = 0;
                }

                ultraLabelPercentA.Text = _mPercentA.ToString("F1");
                ultraLabelPercentB.Text = _mPercentB.ToString("F1");
                ultraLabelPercentC.Text = _mPercentC.ToString("F1");
                ultraLabelPercentD.Text = _mPercentD.ToString("F1");
            }
        }

        // 子コントロールでイベントが発生したとき，本コントロールのイベントを発生させる
        private void OnChildClick(object sender, EventArgs e)
        {
            // Lets a click anywhere on the labels or panels reach handlers of this control's
            // Click, which is its default event.
            this.OnClick(e);
        }

        #endregion
    }
}
