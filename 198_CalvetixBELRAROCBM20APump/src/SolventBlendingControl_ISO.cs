/*
 * Shows a four-solvent blend as a small WinForms tile: B, C and D ratios are set from outside, A
 * is derived as the remainder, and all four are printed with one decimal place. Each ratio setter
 * stores the raw double and a decimal copy rounded to one place, and redraws only when that
 * rounded copy changes. Selected only recolors the tile. Clicks on the inner labels and panels are
 * forwarded to the control's own Click event, which is its default event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.Primitives;

using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// 送液コントロール、四元
	/// </summary>
	[DefaultEvent("Click")]
	public class SolventBlendingControl_ISO : UserControl
	{
		/// <summary>送液コントロールの色</summary>
		private Color _selectedColor = Color.FromArgb(117, 191, 249);

		/// <summary>選択状態かどうか</summary>
		private bool _selected = false;
		/// <summary>送液ユニットが選択状態かどうかを設定または取得します。</summary>
		public bool Selected
		{
			get { return _selected; }

			set 
			{
				// Recoloring runs only on a real change, so setting the same value twice does no
				// work.
				if (_selected != value)
				{
					_selected = value;
					OnSelectedChanged();
				}
			}
		}

		/// <summary>値が設定されているかどうか</summary>
		private bool _valueAvailable = false;
		/// <summary>値が設定されているかどうかを設定または取得します。</summary>
		public bool ValueAvailable
		{
			get { return _valueAvailable; }

			set
			{
				if (_valueAvailable != value)
				{
					// Turning availability off blanks all four labels; turning it on shows the
					// ratios already stored.
					_valueAvailable = value;
					OnConcChanged();
				}
			}
		}

		/// <summary>Ｂ液送液比</summary>
		private double _percentB = 0.0;
		/// <summary>Ｂ液送液比を設定または取得します。</summary>
		public double PercentB
		{
			get { return _percentB; }
			
			set 
			{
				// The getter returns this raw value, while the label uses the rounded decimal; the
				// cast throws OverflowException for NaN, infinity or values beyond the decimal
				// range.
				_percentB = value;
				// decimal.Round with no mode rounds halves to even, so 12.25 becomes 12.2 and
				// 12.75 becomes 12.8.
				decimal rounded = decimal.Round((decimal)value, 1);	// 少数１桁にして小数点１桁まで表示
				// The display is redrawn only when the rounded value changes: going from 12.21 to
				// 12.24 stores the new double but the label stays at 12.2.
				if (_mPercentB != rounded)
				{
					_mPercentB = rounded;
					OnConcChanged();
				}
			}
		}

		/// <summary>Ｃ液送液比</summary>
		private double _percentC = 0.0;
		/// <summary>Ｃ液送液比を設定または取得します。</summary>
		public double PercentC
		{
			get { return _percentC; }
			
			set 
			{
				_percentC = value;
				decimal rounded = decimal.Round((decimal)value, 1);	// 少数１桁にして小数点１桁まで表示
				if (_mPercentC != rounded)
				{
					_mPercentC = rounded;
					OnConcChanged();
				}
			}
		}

		/// <summary>Ｄ液送液比</summary>
		private double _percentD = 0.0;
		/// <summary>Ｄ液送液比を設定または取得します。</summary>
		public double PercentD
		{
			get { return _percentD; }
			
			set 
			{
				_percentD = value;
				decimal rounded = decimal.Round((decimal)value, 1);	// 少数１桁にして小数点１桁まで表示
				if (_mPercentD != rounded)
				{
					_mPercentD = rounded;
					OnConcChanged();
				}
			}
		}

		/// <summary>Ａ液送液比</summary>
		private decimal _mPercentA = 100;

		/// <summary>Ｂ液送液比</summary>
		private decimal _mPercentB = 0;

		/// <summary>Ｃ液送液比</summary>
		private decimal _mPercentC = 0;

		/// <summary>Ｄ液送液比</summary>
		private decimal _mPercentD = 0;

		/// <summary>コンストラクタ。</summary>
		public SolventBlendingControl_ISO()
		{
			// InitializeComponent must run first, since OnConcChanged writes to the labels it
			// creates.
			InitializeComponent();
			// ValueAvailable is still false here, so this blanks the designer's placeholder text
			// and a new tile shows no numbers until values are enabled.
			OnConcChanged();
		}

		/// <summary>Selected値変更時の処理。</summary>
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

		/// <summary>濃度値変更時の処理。</summary>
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

			// A is never set directly but is whatever B, C and D leave of 100, e.g. B 20.0, C 15.5
			// and D 4.5 give A 60.0.
			_mPercentA = 100 - _mPercentB - _mPercentC - _mPercentD;
			// If B, C and D add up to more than 100, say 50 + 40 + 30, A would be -20 and is shown
			// as 0.0, while B, C and D are shown unchanged.
			if (_mPercentA < 0)
			{
				_mPercentA = 0;
			}

			// The F1 format always prints one decimal place, so 60 shows as 60.0.
			ultraLabelPercentA.Text = _mPercentA.ToString("F1");
			ultraLabelPercentB.Text = _mPercentB.ToString("F1");	// 少数１桁にして小数点１桁まで表示
			ultraLabelPercentC.Text = _mPercentC.ToString("F1");	// 少数１桁にして小数点１桁まで表示
			ultraLabelPercentD.Text = _mPercentD.ToString("F1");	// 少数１桁にして小数点１桁まで表示
		}

		/// <summary>
		/// 子コントロールのClickイベント発生時に親のClickイベントを発生させるための処理。
		/// </summary>
		private void OnChildClick(object sender, EventArgs e)
		{
			// Raising the tile's own Click lets one handler on the tile react wherever inside it
			// the user clicks.
			this.OnClick(e);
		}

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelInner1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelInner2 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabelPercentD = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelPercentC = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelPercentB = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelPercentA = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelInner1.ClientArea.SuspendLayout();
			this.ultraPanelInner1.SuspendLayout();
			this.ultraPanelInner2.ClientArea.SuspendLayout();
			this.ultraPanelInner2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraLabelOuter
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.White;
			this.ultraLabelOuter.Appearance = appearance1;
			this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded2;
			this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
			this.ultraLabelOuter.Name = "ultraLabelOuter";
			this.ultraLabelOuter.Size = new System.Drawing.Size(207, 29);
			this.ultraLabelOuter.TabIndex = 0;
			// 
			// ultraPanelInner1
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.ultraPanelInner1.Appearance = appearance2;
			// 
			// ultraPanelInner1.ClientArea
			// 
			this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabel4);
			this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabel3);
			this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabel2);
			this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabel1);
			this.ultraPanelInner1.ClientArea.Click += new System.EventHandler(this.OnChildClick);
			this.ultraPanelInner1.ForeColor = System.Drawing.Color.Black;
			this.ultraPanelInner1.Location = new System.Drawing.Point(1, 1);
			this.ultraPanelInner1.Name = "ultraPanelInner1";
			this.ultraPanelInner1.Size = new System.Drawing.Size(205, 12);
			this.ultraPanelInner1.TabIndex = 1;
			// 
			// ultraLabel4
			// 
			appearance3.TextHAlignAsString = "Center";
			this.ultraLabel4.Appearance = appearance3;
			this.ultraLabel4.Location = new System.Drawing.Point(174, -2);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(11, 17);
			this.ultraLabel4.TabIndex = 3;
			this.ultraLabel4.Text = "D";
			this.ultraLabel4.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabel3
			// 
			appearance4.TextHAlignAsString = "Center";
			this.ultraLabel3.Appearance = appearance4;
			this.ultraLabel3.Location = new System.Drawing.Point(121, -2);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(11, 17);
			this.ultraLabel3.TabIndex = 2;
			this.ultraLabel3.Text = "C";
			this.ultraLabel3.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabel2
			// 
			appearance5.TextHAlignAsString = "Center";
			this.ultraLabel2.Appearance = appearance5;
			this.ultraLabel2.Location = new System.Drawing.Point(68, -2);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(11, 17);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "B";
			this.ultraLabel2.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabel1
			// 
			appearance6.TextHAlignAsString = "Center";
			this.ultraLabel1.Appearance = appearance6;
			this.ultraLabel1.Location = new System.Drawing.Point(15, -2);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(11, 17);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "A";
			this.ultraLabel1.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraPanelInner2
			// 
			appearance7.BackColor = System.Drawing.Color.White;
			this.ultraPanelInner2.Appearance = appearance7;
			// 
			// ultraPanelInner2.ClientArea
			// 
			this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentD);
			this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentC);
			this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentB);
			this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelPercentA);
			this.ultraPanelInner2.ClientArea.Click += new System.EventHandler(this.OnChildClick);
			this.ultraPanelInner2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraPanelInner2.Location = new System.Drawing.Point(1, 13);
			this.ultraPanelInner2.Name = "ultraPanelInner2";
			this.ultraPanelInner2.Size = new System.Drawing.Size(205, 15);
			this.ultraPanelInner2.TabIndex = 2;
			// 
			// ultraLabelPercentD
			// 
			appearance8.TextHAlignAsString = "Center";
			this.ultraLabelPercentD.Appearance = appearance8;
			this.ultraLabelPercentD.Location = new System.Drawing.Point(162, -1);
			this.ultraLabelPercentD.Name = "ultraLabelPercentD";
			this.ultraLabelPercentD.Size = new System.Drawing.Size(36, 18);
			this.ultraLabelPercentD.TabIndex = 3;
			this.ultraLabelPercentD.Text = "100.0";
			this.ultraLabelPercentD.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelPercentC
			// 
			appearance9.TextHAlignAsString = "Center";
			this.ultraLabelPercentC.Appearance = appearance9;
			this.ultraLabelPercentC.Location = new System.Drawing.Point(109, -1);
			this.ultraLabelPercentC.Name = "ultraLabelPercentC";
			this.ultraLabelPercentC.Size = new System.Drawing.Size(36, 18);
			this.ultraLabelPercentC.TabIndex = 2;
			this.ultraLabelPercentC.Text = "100.0";
			this.ultraLabelPercentC.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelPercentB
			// 
			appearance10.TextHAlignAsString = "Center";
			this.ultraLabelPercentB.Appearance = appearance10;
			this.ultraLabelPercentB.Location = new System.Drawing.Point(56, -1);
			this.ultraLabelPercentB.Name = "ultraLabelPercentB";
			this.ultraLabelPercentB.Size = new System.Drawing.Size(36, 18);
			this.ultraLabelPercentB.TabIndex = 1;
			this.ultraLabelPercentB.Text = "100.0";
			this.ultraLabelPercentB.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelPercentA
			// 
			appearance11.TextHAlignAsString = "Center";
			this.ultraLabelPercentA.Appearance = appearance11;
			this.ultraLabelPercentA.Location = new System.Drawing.Point(3, -1);
			this.ultraLabelPercentA.Name = "ultraLabelPercentA";
			this.ultraLabelPercentA.Size = new System.Drawing.Size(36, 18);
			this.ultraLabelPercentA.TabIndex = 0;
			this.ultraLabelPercentA.Text = "100.0";
			this.ultraLabelPercentA.Click += new System.EventHandler(this.OnChildClick);
			// 
			// SolventBlendingControl_ISO
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ultraPanelInner2);
			this.Controls.Add(this.ultraPanelInner1);
			this.Controls.Add(this.ultraLabelOuter);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.Name = "SolventBlendingControl_ISO";
			this.Size = new System.Drawing.Size(207, 29);
			this.ultraPanelInner1.ClientArea.ResumeLayout(false);
			this.ultraPanelInner1.ResumeLayout(false);
			this.ultraPanelInner2.ClientArea.ResumeLayout(false);
			this.ultraPanelInner2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Rounded outer label behind both panels; at runtime only its colors change, through
		/// OnSelectedChanged.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
		private Infragistics.Win.Misc.UltraPanel ultraPanelInner1;
		private Infragistics.Win.Misc.UltraPanel ultraPanelInner2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		/// <summary>
		/// Ratio display labels; at runtime their text is written only by OnConcChanged.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel ultraLabelPercentA;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPercentB;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPercentC;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPercentD;
	}

}
