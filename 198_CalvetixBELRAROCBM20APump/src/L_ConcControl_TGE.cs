/*
 * Shows a three-part concentration split (A, B, C) as one-decimal percentages in a rounded tile
 * that can be highlighted. The PercentB and PercentC setters round to one decimal and refresh the
 * labels only when the rounded value changes, with A shown as the remainder of 100, never below
 * zero. ValueAvailable chooses between blank labels and numbers, and Selected swaps the background
 * between white and light blue. Clicks on the inner panel or any label surface as this control's
 * Click.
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
    public class L_ConcControl_TGE : UserControl
    {

        #region Private Fields

        private bool _selected = false;
        private Color _selectedColor = Color.FromArgb(117, 191, 249);
        private bool _valueAvailable = false;

        private double _percentB = 0;
        private double _percentC = 0;
        /// <summary>
        /// These rounded values are used for display and change detection; the double fields hold
        /// exactly what callers set.
        /// </summary>
        private decimal _mPercentB = 0;
        private decimal _mPercentC = 0;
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
        /// The raw value is stored each time, but the labels are redrawn only on a change at one
        /// decimal; setting 40.04 after 40.0 causes no redraw.
        /// </summary>
        public double PercentB
        {
            get { return _percentB; }
            set
            {
                _percentB = value;
                // The decimal cast throws OverflowException for NaN, infinity or values outside
                // the decimal range.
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
        #endregion

        #region Constructor

        public L_ConcControl_TGE()
        {
            // The labels start as "100.0" placeholders; the refresh that follows clears them while
            // ValueAvailable is still false.
            InitializeComponent();

            // 表示の初期化
            OnConcChanged();
        }

        #endregion

        #region Private Methods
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
        /// With ValueAvailable true, A is 100 - B - C from the rounded values; B 60.0 and C 45.0
        /// give -5.0, which is clamped to 0.0, so the three displayed values then exceed 100.
        /// </summary>
        private void OnConcChanged()
        {
            if (_valueAvailable == false)
            {
                ultraLabelPercentA.Text = String.Empty;
                ultraLabelPercentB.Text = String.Empty;
                ultraLabelPercentC.Text = String.Empty;
            }
            else
            {
                _mPercentA = 100 - _mPercentB - _mPercentC;
                if (_mPercentA < 0)
                    _mPercentA = 0;

                ultraLabelPercentA.Text = _mPercentA.ToString("F1");
                ultraLabelPercentB.Text = _mPercentB.ToString("F1");
                ultraLabelPercentC.Text = _mPercentC.ToString("F1");
            }
        }
        /// <summary>
        /// Every child label and the panel client area route their Click here, so the host only
        /// needs to handle this control's Click.
        /// </summary>
        private void OnChildClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelPercentC = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentB = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPercentA = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelOuter
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance = appearance4;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(212, 40);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelInner
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.ultraPanelInner.Appearance = appearance5;
            // 
            // ultraPanelInner.ClientArea
            // 
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentC);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentB);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPercentA);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelInner.ClientArea.Click += new System.EventHandler(this.OnChildClick);
            this.ultraPanelInner.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraPanelInner.Location = new System.Drawing.Point(1, 1);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(210, 38);
            this.ultraPanelInner.TabIndex = 1;
            // 
            // ultraLabelPercentC
            // 
            this.ultraLabelPercentC.Location = new System.Drawing.Point(156, 3);
            this.ultraLabelPercentC.Name = "ultraLabelPercentC";
            this.ultraLabelPercentC.Size = new System.Drawing.Size(61, 31);
            this.ultraLabelPercentC.TabIndex = 5;
            this.ultraLabelPercentC.Text = "100.0";
            this.ultraLabelPercentC.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentB
            // 
            this.ultraLabelPercentB.Location = new System.Drawing.Point(85, 3);
            this.ultraLabelPercentB.Name = "ultraLabelPercentB";
            this.ultraLabelPercentB.Size = new System.Drawing.Size(61, 31);
            this.ultraLabelPercentB.TabIndex = 4;
            this.ultraLabelPercentB.Text = "100.0";
            this.ultraLabelPercentB.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabelPercentA
            // 
            this.ultraLabelPercentA.Location = new System.Drawing.Point(15, 3);
            this.ultraLabelPercentA.Name = "ultraLabelPercentA";
            this.ultraLabelPercentA.Size = new System.Drawing.Size(61, 31);
            this.ultraLabelPercentA.TabIndex = 3;
            this.ultraLabelPercentA.Text = "100.0";
            this.ultraLabelPercentA.Click += new System.EventHandler(this.OnChildClick);
            // 
            // ultraLabel3
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel3.Appearance = appearance1;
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
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel2.Appearance = appearance2;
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
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 9);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(18, 22);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "A";
            this.ultraLabel1.Click += new System.EventHandler(this.OnChildClick);
            // 
            // L_ConcControl_TGE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.Name = "L_ConcControl_TGE";
            this.Size = new System.Drawing.Size(212, 40);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// ultraLabelOuter sits behind ultraPanelInner and is one pixel larger on each side,
        /// forming the rounded border that OnSelectedChanged recolors.
        /// </summary>
        private UltraLabel ultraLabelOuter;
        private UltraPanel ultraPanelInner;
        private UltraLabel ultraLabelPercentC;
        private UltraLabel ultraLabelPercentB;
        private UltraLabel ultraLabelPercentA;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;

        #endregion
    }
    #endregion
}
