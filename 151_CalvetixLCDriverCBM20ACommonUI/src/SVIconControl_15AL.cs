/*
 * Shows a combined valve state in two parts: a letter with its image, and an Off/On word with its
 * image. One ValvePosition code drives both parts. ListIndex1 picks the letter side and ListIndex3
 * picks the Off/On side. Each returns 2 for -1, which blanks the text and shows the third image.
 * Selected recolours the frame and panel, and child clicks are raised as this control's Click.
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
	public partial class SVIconControl_15AL : UserControl
	{

		private static readonly string[] LABELTEXTLIST1 = { "A", "B", string.Empty };
		private static readonly string[] LABELTEXTLIST3 = { "Off", "On", string.Empty };

		/// <summary>
		/// The codes are 0 and 1 for Off and 3 and 13 for On; the setter accepts only these and -1.
		/// </summary>
		private const int VALVEPOS_E = -1;
		private const int VALVEPOS_A_OFF = 0;
		private const int VALVEPOS_B_OFF = 1;
		private const int VALVEPOS_A_ON = 3;
		private const int VALVEPOS_B_ON = 13;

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
		/// -1:表示なし、0:【A】Off、1:【B】Off、3:【A】On、13:【B】On
		/// </summary>
		public int ValvePosition
		{
			get
			{
				return _valvePosition;
			}
			set
			{
				// For example, 2 or 5 is ignored, and so is the current value.
				if (((VALVEPOS_E <= value && value <= VALVEPOS_B_OFF) || value == VALVEPOS_A_ON || value == VALVEPOS_B_ON) && _valvePosition != value)
				{
					_valvePosition = value;
					OnValvePositionChanged();
				}
			}
		}

		#endregion

		#region	public メソッド

		public SVIconControl_15AL()
		{
			this.InitializeComponent();
			// The starting code 0 would not pass the change check in the setter, so the display is
			// filled here.
			this.OnValvePositionChanged();
		}

		#endregion

		#region	private メソッド

		private void OnValvePositionChanged()
		{
			this.ultraLabelPosition1.Text = LABELTEXTLIST1[this.ListIndex1];
			this.ultraLabelPosition3.Text = LABELTEXTLIST3[this.ListIndex3];
			this.ultraPictureBox1.Image = this.imageListPictureBox1Image.Images[this.ListIndex1];
			this.ultraPictureBox3.Image = this.imageListPictureBox3Image.Images[this.ListIndex3];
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
		private int ListIndex1
		{
			get
			{
				// Example: 13 gives 1 here ("B") and 1 in ListIndex3 ("On"); 3 gives 0 here ("A")
				// and 1 there ("On").
				switch (this._valvePosition)
				{
					case VALVEPOS_E:
						return 2;
					case VALVEPOS_B_OFF:
					case VALVEPOS_B_ON:
						return 1;
					default:
						return 0;
				}
			}
		}
		private int ListIndex3
		{
			get
			{
				switch (this._valvePosition)
				{
					case VALVEPOS_E:
						return 2;
					case VALVEPOS_A_ON:
					case VALVEPOS_B_ON:
						return 1;
					default:
						return 0;
				}
			}
		}

		private void OnChildClick(object sender, System.EventArgs e)
		{
			this.OnClick(e);
		}
	}
}
