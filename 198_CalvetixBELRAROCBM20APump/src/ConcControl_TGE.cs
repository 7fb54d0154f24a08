/*
 * A WinForms user control that shows a three-part A/B/C composition as one-decimal percentages and
 * turns light blue when selected. PercentB and PercentC round their input to one decimal, and only
 * a change in that rounded value calls OnConcChanged. OnConcChanged takes A as the remainder of
 * 100 and refreshes the three labels, or blanks them while ValueAvailable is false. Clicks on the
 * inner panel and on every child label are raised again as this control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// TGEの組成を表すコントロールです。
	/// </summary>
	[DefaultEvent("Click")]
	public class ConcControl_TGE : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:Calvetix.BELRARO.CBM20A.Pump.ConcControl_TGE" /> class.
		/// </summary>
		public ConcControl_TGE()
		{
			//
			// この呼び出しはコンポーネント デザイナで必要です。
			//
			InitializeComponent();

			// Runs after InitializeComponent, so the designer's "100.0" placeholder texts are
			// replaced at once; _valueAvailable starts false, so all three labels start blank.
			OnConcChanged();
		}

		/// <summary>
		/// 選択状態を表す値を取得/設定します。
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
		/// 値が有効であることを示す値を取得/設定します。
		/// </summary>
		public bool ValueAvailable
		{
			get { return _valueAvailable; }
			set
			{
				if (_valueAvailable != value)
				{
					_valueAvailable = value;
					// Toggling availability redraws even when no percentage has changed, so stored
					// values appear or vanish immediately.
					OnConcChanged();
				}
			}
		}

		/// <summary>
		/// %Bを表す値を取得/設定します。
		/// </summary>
		public double PercentB
		{
			get { return _percentB; }
			set
			{
				_percentB = value;

				// The double is kept for the getter, but only this rounded copy drives the
				// display: 12.34 then 12.26 both give 12.3, so the second set redraws nothing.
				// decimal.Round rounds midpoints to even by default (12.25 gives 12.2), and NaN or
				// out-of-range doubles throw on the cast.
				decimal percent = decimal.Round((decimal)value, 1);
				if (_mPercentB != percent)
				{
					_mPercentB = percent;
					OnConcChanged();
				}
			}
		}

		/// <summary>
		/// %Cを表す値を取得/設定します。
		/// </summary>
		public double PercentC
		{
			get { return _percentC; }
			set
			{
				_percentC = value;

				decimal percent = decimal.Round((decimal)value, 1);
				if (_mPercentC != percent)
				{
					_mPercentC = percent;
					OnConcChanged();
				}
			}
		}

		/// <summary>
		/// 選択色
		/// </summary>
		private Color _selectedColor = Color.FromArgb(0x75, 0xBF, 0xF9);

		private bool _selected;
		private bool _valueAvailable;
		private double _percentB;
		private double _percentC;
		private decimal _mPercentB;
		private decimal _mPercentC;
		private decimal _mPercentA = 100.0m;

		/// <summary>
		///  選択状態が変更されました。
		/// </summary>
		private void OnSelectedChanged()
		{
			// The outer rounded label and the inner panel are recolored together, so the highlight
			// fills the whole control.
			if (_selected)
			{
				this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
				this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
				this.ultraPanelInner.Appearance.BackColor = _selectedColor;
			}
			else
			{
				this.ultraLabelOuter.Appearance.BackColor = Color.White;
				this.ultraLabelOuter.Appearance.BorderColor = Color.White;
				this.ultraPanelInner.Appearance.BackColor = Color.White;
			}
		}

		/// <summary>
		///  組成が変化しました。
		/// </summary>
		private void OnConcChanged()
		{
			if (_valueAvailable)
			{
				// %A
				_mPercentA = 100.0m - (_mPercentB + _mPercentC);
				// When B and C exceed 100, for example 70.0 and 40.0, A would be -10.0; it is
				// clamped to 0.0, so the shown parts then add up to more than 100.
				if (_mPercentA < 0.0m) { _mPercentA = 0.0m; }

				// 表示更新
				this.ultraLabelPercentA.Text = _mPercentA.ToString("F1");
				this.ultraLabelPercentB.Text = _mPercentB.ToString("F1");
				this.ultraLabelPercentC.Text = _mPercentC.ToString("F1");
			}
			else
			{
				// 表示更新
				this.ultraLabelPercentA.Text = string.Empty;
				this.ultraLabelPercentB.Text = string.Empty;
				this.ultraLabelPercentC.Text = string.Empty;
			}
		}

		/// <summary>
		/// 子コンポーネントでクリックイベントが発生した際の処理
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void OnChildClick(object sender, EventArgs e)
		{
			// Passing the child's event args to UserControl.OnClick raises this control's Click,
			// its default event.
			OnClick(e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
		private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPercentA;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPercentB;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPercentC;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.White;
			this.ultraLabelOuter.Appearance = appearance1;
			this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
			this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
			this.ultraLabelOuter.Name = "ultraLabelOuter";
			this.ultraLabelOuter.Size = new System.Drawing.Size(155, 29);
			this.ultraLabelOuter.TabIndex = 0;
			// 
			// ultraPanelInner
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.ultraPanelInner.Appearance = appearance2;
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
			this.ultraPanelInner.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this.ultraPanelInner.Location = new System.Drawing.Point(1, 1);
			this.ultraPanelInner.Name = "ultraPanelInner";
			this.ultraPanelInner.Size = new System.Drawing.Size(153, 27);
			this.ultraPanelInner.TabIndex = 1;
			// 
			// ultraLabelPercentC
			// 
			this.ultraLabelPercentC.Location = new System.Drawing.Point(114, 4);
			this.ultraLabelPercentC.Name = "ultraLabelPercentC";
			this.ultraLabelPercentC.Size = new System.Drawing.Size(41, 21);
			this.ultraLabelPercentC.TabIndex = 5;
			this.ultraLabelPercentC.Text = "100.0";
			this.ultraLabelPercentC.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelPercentB
			// 
			this.ultraLabelPercentB.Location = new System.Drawing.Point(62, 4);
			this.ultraLabelPercentB.Name = "ultraLabelPercentB";
			this.ultraLabelPercentB.Size = new System.Drawing.Size(41, 21);
			this.ultraLabelPercentB.TabIndex = 4;
			this.ultraLabelPercentB.Text = "100.0";
			this.ultraLabelPercentB.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelPercentA
			// 
			this.ultraLabelPercentA.Location = new System.Drawing.Point(11, 4);
			this.ultraLabelPercentA.Name = "ultraLabelPercentA";
			this.ultraLabelPercentA.Size = new System.Drawing.Size(41, 21);
			this.ultraLabelPercentA.TabIndex = 3;
			this.ultraLabelPercentA.Text = "100.0";
			this.ultraLabelPercentA.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabel3
			// 
			appearance3.ForeColor = System.Drawing.Color.Black;
			this.ultraLabel3.Appearance = appearance3;
			this.ultraLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel3.Location = new System.Drawing.Point(105, 6);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(11, 17);
			this.ultraLabel3.TabIndex = 2;
			this.ultraLabel3.Text = "C";
			this.ultraLabel3.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabel2
			// 
			appearance4.ForeColor = System.Drawing.Color.Black;
			this.ultraLabel2.Appearance = appearance4;
			this.ultraLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(53, 6);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(11, 17);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "B";
			this.ultraLabel2.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabel1
			// 
			appearance5.ForeColor = System.Drawing.Color.Black;
			this.ultraLabel1.Appearance = appearance5;
			this.ultraLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(2, 6);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(11, 17);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "A";
			this.ultraLabel1.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ConcControl_TGE
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; 
			this.Controls.Add(this.ultraPanelInner);
			this.Controls.Add(this.ultraLabelOuter);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.Name = "ConcControl_TGE";
			this.Size = new System.Drawing.Size(155, 29);
			this.ultraPanelInner.ClientArea.ResumeLayout(false);
			this.ultraPanelInner.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
