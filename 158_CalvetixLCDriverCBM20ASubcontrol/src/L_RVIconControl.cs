/*
 * Shows a rotary valve icon made of a letter label (A to D) above a picture taken from one of two
 * image lists. RVType chooses the list (six positions plus an error image, or two positions plus
 * an error image) and ValvePosition chooses the picture within it. Setting either one redraws the
 * picture through OnValvePositionChanged, which reads ListIndex. Selected repaints the outer label
 * and inner panel in a highlight colour or white. Clicks on the label, picture or panel are raised
 * as this control's own Click.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System;
using System.Resources;
using Calvetix.LCDriver;
using Calvetix.LCDriver.CBM20A;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
	[DefaultEvent("Click")]
	public partial class L_RVIconControl : UserControl
	{
		/// <summary>
		/// Indexed by (int)_AB, so the order must follow the EnumABType values 0 to 3.
		/// </summary>
		private static readonly string[] LABELTEXTLIST = new[] {"A", "B", "C", "D"};
		public enum EnumABType : int
		{
			A = 0,
			B = 1,
			C = 2,
			D = 3
		}

		public enum EnumRVType : int
		{
			RV2 = 0,
			RV6 = 1
		}

		private EnumABType _AB;
		public EnumABType AB
		{
			get { return _AB; }
			set
			{
				if (_AB != value) {
					_AB = value;
					OnABChanged();
				}
			}
		}

		private EnumRVType _rvType;

		public EnumRVType RVType
		{
			get { return _rvType; }
			set
			{
				// There is no equality check, so every assignment swaps the image list and
				// redraws.
				_rvType = value;
				OnRVTypeChanged();
			}
		}

		private bool _selected = false;

		public bool Selected
		{
			get { return _selected; }
			set
			{
				if (_selected != value) {
					_selected = value;
					OnSelectedChanged();
				}
			}
		}

		private Color _selectedColor = Color.FromArgb(117, 191, 249);

		private ImageList _imageListIcon;

		private int _valvePosition;
		public int ValvePosition
		{
			get { return _valvePosition; }
			set
			{
				// RV2 accepts -1, 0 or 1 and RV6 accepts -1 or 1 to 6; any other value is dropped
				// without error and the old position stays.
				switch (_rvType) {
					case EnumRVType.RV2:
						if (!(-1 == value || (0 <= value && 1 >= value))) {
							return;
						}
						break;
					case EnumRVType.RV6:
						if (!(-1 == value || (1 <= value && 6 >= value))) {
							return;
						}
						break;
					default:
						return;
				}
				if (_valvePosition != value) {
					_valvePosition = value;
					OnValvePositionChanged();
				}
			}
		}

		public L_RVIconControl()
		{
			InitializeComponent();
			// Sets _imageListIcon before any picture lookup; with the default RV2 and position 0
			// the first 2-position image is shown.
			OnRVTypeChanged();
		}

		private void OnSelectedChanged()
		{
			if (_selected) {
				ultraLabelOuter.Appearance.BackColor = _selectedColor;
				ultraLabelOuter.Appearance.BorderColor = _selectedColor;
				ultraPanelInner.Appearance.BackColor = _selectedColor;
			} else {
				ultraLabelOuter.Appearance.BackColor = Color.White;
				ultraLabelOuter.Appearance.BorderColor = Color.White;
				ultraPanelInner.Appearance.BackColor = Color.White;
			}
		}

		private void OnRVTypeChanged()
		{
			switch (_rvType) {
				case EnumRVType.RV6:
					_imageListIcon = imageList6pos;
					break;
				default:
					_imageListIcon = imageList2pos;
					break;
			}
			// Changing the type does not revalidate _valvePosition, so the redraw relies on
			// ListIndex to map a position the new type does not accept.
			OnValvePositionChanged();
		}

		private void OnABChanged()
		{
			ultraLabelAB.Text = LABELTEXTLIST[(int) _AB];
		}

		private void OnValvePositionChanged()
		{
			ultraPictureBox.Image = _imageListIcon.Images[ListIndex];
		}

		private void OnChildClick(object sender, EventArgs e)
		{
			OnClick(e);
		}

		/// <summary>
		/// Maps a position to an image index: RV2 gives 0→0, 1→1 and -1→2; RV6 gives n→n-1 (4→3)
		/// and -1→6; any other value gives 0.
		/// </summary>
		int ListIndex
		{
			get
			{
				switch (_rvType) {
					case EnumRVType.RV2:
						if (_valvePosition >= 0 && _valvePosition <= 1) {
							return _valvePosition;
						}
						if (_valvePosition == -1) {
							return 2;
						}
						break;
					case EnumRVType.RV6:
						if (_valvePosition >= 1 && _valvePosition <= 6) {
							return _valvePosition - 1;
						}
						if (_valvePosition == -1) {
							return 6;
						}
						break;
				}
				return 0;
			}
		}
	}
}
