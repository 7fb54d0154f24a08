/*
 * Shows one valve position as a letter above a matching image; -1 blanks the letter and shows the
 * third image. Setting ValvePosition stores the value and refreshes the label and picture through
 * ListIndex. Setting Selected recolours the outer frame and the inner panel. Clicks on the child
 * controls are raised as this control's own Click.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
	/// <summary>
	/// アイコンパネル
	/// </summary>
	[DefaultEvent("Click")]
	public partial class SVIconControl_11ALS : UserControl
	{

		/// <summary>
		/// Indexed by ListIndex, so its order must match the image list: 0 is A, 1 is B, and 2 is
		/// the blank text for position -1.
		/// </summary>
		private static readonly string[] LABELTEXTLIST = { "A", "B", string.Empty };

		private const int VALVEPOS_E = -1;
		private const int VALVEPOS_A = 0;
		private const int VALVEPOS_B = 1;

		private bool _selected;
		private int _valvePosition;
		/// <summary>
		/// 選択状態の色
		/// </summary>
		private Color _selectedColor = Color.FromArgb(117, 191, 249);

		#region	public プロパティ

		/// <summary>
		/// 値が選択状態
		/// </summary>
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
		/// バルブポジション
		/// -1:表示なし、0:A、1:B
		/// </summary>
		public int ValvePosition
		{
			get
			{
				return _valvePosition;
			}
			set
			{
				// Values outside -1..1 are silently ignored, and so is a repeat of the current
				// value.
				if ((VALVEPOS_E <= value && value <= VALVEPOS_B) && _valvePosition != value)
				{
					_valvePosition = value;
					OnValvePositionChanged();
				}
			}
		}

		#endregion

		#region	public メソッド

		public SVIconControl_11ALS()
		{
			this.InitializeComponent();
			// The field starts at 0, and the setter would not fire for that value, so the label
			// and picture are filled here.
			this.OnValvePositionChanged();
		}

		#endregion

		#region	private メソッド

		private void OnValvePositionChanged()
		{
			this.ultraLabelPosition.Text = LABELTEXTLIST[this.ListIndex];
			this.ultraPictureBox.Image = this.imageListPictureBoxImage.Images[this.ListIndex];
		}

		private void OnSelectedChanged()
		{
			if (_selected)
			{
				this.ultraLabelOuter.Appearance.BackColor = this._selectedColor;
				this.ultraLabelOuter.Appearance.BorderColor = this._selectedColor;
				this.ultraPanelInner.Appearance.BackColor = this._selectedColor;
			}
			else
			{
				this.ultraLabelOuter.Appearance.BackColor = Color.White;
				this.ultraLabelOuter.Appearance.BorderColor = Color.White;
				this.ultraPanelInner.Appearance.BackColor = Color.White;
			}
		}
		#endregion
		private int ListIndex
		{
			get
			{
				switch (this._valvePosition)
				{
					case VALVEPOS_E:
						return 2;
					case VALVEPOS_B:
						return 1;
					default:
						return 0;
				}
			}
		}

		private void OnChildClick(object sender, System.EventArgs e)
		{
			// Forwarding lets a click anywhere on the icon reach the Click handlers attached to
			// this control.
			this.OnClick(e);
		}
	}
}
