/*
 * Displays a four-part concentration split (A, B, C, D) as one-decimal percentages inside a
 * rounded tile that can be highlighted. Callers set PercentB, PercentC and PercentD. Each setter
 * rounds the value to one decimal and refreshes the labels only when that rounded value changes. A
 * is derived as what is left of 100, floored at zero. ValueAvailable toggles between blank labels
 * and the numbers, and Selected swaps the tile background between white and light blue. Clicks on
 * the inner panel or its labels are re-raised as this control's Click, its default event.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;

#endregion

namespace Calvetix.BELRARO.CBM20A.Pump
{
    #region Library

    [DefaultEvent("Click")]
    public class L_ConcControl_QGE : UserControl
    {

        #region Private Fields

        private bool _selected = false;
        private Color _selectedColor = Color.FromArgb(117, 191, 249);
        private bool _valueAvailable = false;

        private double _percentB = 0;
        private double _percentC = 0;
        private double _percentD = 0;
        /// <summary>
        /// Rounded copies of the inputs drive the display and the change checks, while the double
        /// fields keep the raw values for the getters.
        /// </summary>
        private decimal _mPercentB = 0;
        private decimal _mPercentC = 0;
        private decimal _mPercentD = 0;
        private decimal _mPercentA = 100;

        #endregion

        #region Public Properties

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
        /// The raw double is always stored, but a redraw happens only if the rounded value moves;
        /// setting 12.34 and then 12.31 updates the getter both times, yet the second call leaves
        /// the display at 12.3.
        /// </summary>
        public double PercentB
        {
            get { return _percentB; }
            set
            {
                _percentB = value;
                // Casting NaN, infinity or a value outside the decimal range throws
                // OverflowException; decimal Math.Round sends midpoints to even, so 0.25 shows as
                // 0.2 and 0.35 as 0.4.
                decimal mval = Math.Round((decimal)value, 1);
                if (_mPercentB != mval)
                {
                    _mPercentB = mval;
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
                decimal mval = Math.Round((decimal)value, 1);
                if (_mPercentC != mval)
                {
                    _mPercentC = mval;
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
                decimal mval = Math.Round((decimal)value, 1);
                if (_mPercentD != mval)
                {
                    _mPercentD = mval;
                    OnConcChanged();
                }
            }
        }
        #endregion

        #region Constructor

        public L_ConcControl_QGE()
        {
            // InitializeComponent leaves "100.0" placeholders in the percent labels; the refresh
            // after it blanks them, since ValueAvailable starts false.
            InitializeComponent();

            // 表示の初期化
            OnConcChanged();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// The outer label and inner panel get the same color so the one-pixel rounded border
        /// blends into the fill.
        /// </summary>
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
        /// <summary>
        /// A is recomputed on every visible refresh from the rounded B, C and D, so the four shown
        /// values add up to 100.0 while the inputs stay within 100; B 30.0, C 25.5 and D 50.0 give
        /// -5.5, which is shown as 0.0.
        /// </summary>
        private void OnConcChanged()
        {
            if (_valueAvailable == false)
            {
                ultraLabelPercentA.Text = String.Empty;
                ultraLabelPercentB.Text = String.Empty;
                ultraLabelPercentC.Text = String.Empty;
                ultraLabelPercentD.Text = String.Empty;
            }
            else
            {
                _mPercentA = 100 - _mPercentB - _mPercentC - _mPercentD;
                if (_mPercentA < 0)
                    _mPercentA = 0;

                ultraLabelPercentA.Text = _mPercentA.ToString("F1");
                ultraLabelPercentB.Text = _mPercentB.ToString("F1");
                ultraLabelPercentC.Text = _mPercentC.ToString("F1");
                ultraLabelPercentD.Text = _mPercentD.ToString("F1");
            }
        }
        /// <summary>
        /// Wired to every child label and the panel client area, so a click on any of them raises
        /// the UserControl's own Click.
        /// </summary>
        private void OnChildClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelPercentD = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentC = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentB = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentA = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelOuter
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance5;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(283, 40);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelInner
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner.Appearance = appearance6;
            // 
            // ultraPanelInner.ClientArea
            // 
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentD);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentC);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentB);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentA);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelInner.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraPanelInner.Location = new System.Drawing.Point(1, 1);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(281, 38);
            this.ultraPanelInner.TabIndex = 1;
            // 
            // ultraLabelPercentD
            // 
            this.ultraLabelPercentD.Location = new System.Drawing.Point(227, 3);
            this.ultraLabelPercentD.Name = "ultraLabelPercentD";
            this.ultraLabelPercentD.Size = new System.Drawing.Size(61, 31);
            this.ultraLabelPercentD.TabIndex = 7;
            this.ultraLabelPercentD.Text = "100.0";
            this.ultraLabelPercentD.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentC
            // 
            this.ultraLabelPercentC.Location = new System.Drawing.Point(156, 3);
            this.ultraLabelPercentC.Name = "ultraLabelPercentC";
            this.ultraLabelPercentC.Size = new System.Drawing.Size(61, 31);
            this.ultraLabelPercentC.TabIndex = 6;
            this.ultraLabelPercentC.Text = "100.0";
            this.ultraLabelPercentC.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentB
            // 
            this.ultraLabelPercentB.Location = new System.Drawing.Point(85, 3);
            this.ultraLabelPercentB.Name = "ultraLabelPercentB";
            this.ultraLabelPercentB.Size = new System.Drawing.Size(61, 31);
            this.ultraLabelPercentB.TabIndex = 5;
            this.ultraLabelPercentB.Text = "100.0";
            this.ultraLabelPercentB.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentA
            // 
            this.ultraLabelPercentA.Location = new System.Drawing.Point(15, 3);
            this.ultraLabelPercentA.Name = "ultraLabelPercentA";
            this.ultraLabelPercentA.Size = new System.Drawing.Size(61, 31);
            this.ultraLabelPercentA.TabIndex = 4;
            this.ultraLabelPercentA.Text = "100.0";
            this.ultraLabelPercentA.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel4
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel4.Appearance = appearance1;
            this.ultraLabel4.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(215, 9);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(18, 22);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "D";
            this.ultraLabel4.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel3
            // 
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(144, 9);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(18, 22);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "C";
            this.ultraLabel3.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel2
            // 
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(73, 9);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(18, 22);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "B";
            this.ultraLabel2.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel1
            // 
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 9);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(18, 22);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "A";
            this.ultraLabel1.Click += new System.EventHandler(this.OnChildClick);
            // 
            // L_ConcControl_QGE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.Name = "L_ConcControl_QGE";
            this.Size = new System.Drawing.Size(283, 40);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// ultraLabelOuter lies behind ultraPanelInner and is one pixel larger on each side, which
        /// draws the rounded border around the tile.
        /// </summary>
        private UltraLabel ultraLabelOuter;
        private UltraPanel ultraPanelInner;
        private UltraLabel ultraLabelPercentD;
        private UltraLabel ultraLabelPercentC;
        private UltraLabel ultraLabelPercentB;
        private UltraLabel ultraLabelPercentA;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;

        #endregion
    }
    #endregion
}
