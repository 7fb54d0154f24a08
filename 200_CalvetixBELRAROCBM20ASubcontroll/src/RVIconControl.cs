/*
 * Shows a valve icon that follows the valve's type, position, port letter and selection state.
 * RVType picks which image list backs the icon: the two-position list or the six-position list.
 * ValvePosition is checked against that type's range, and ListIndex turns it into an image index.
 * The value -1 maps to the extra image after the position images. AB sets the letter shown in the
 * corner label, and Selected recolours the outer label and inner panel together. Clicks on the
 * child controls are passed on as this control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>RVの外観とアイコンを表示するコントロール</summary>
	[DefaultEvent("Click")]
	public partial class RVIconControl : UserControl
	{
		/// <summary>Abポート状態を表すEnum型</summary>
		public enum EnumABType{ A, B, C, D};

		/// <summary>RVの種類。</summary>
		public enum EnumRVType{ RV2, RV6};

		/// <summary>初期化</summary>
		public RVIconControl()
		{
			InitializeComponent();
			// This must run after InitializeComponent, because it reads the image lists and the
			// picture box created there. It sets _imageListIcon, which OnValvePositionChanged
			// needs, so the icon gets its first image (RV2 at position 0, index 0).
			OnRVTypeChanged();
		}

		/// <summary>POINT : C</summary>
		private EnumABType _AB;

		/// <summary>POINT : C</summary>
		public EnumABType AB
		{	get{ return _AB; }
			set
			{	if(_AB != value)
				{	_AB = value;
					// The enum value cast to int indexes LABELTEXTLIST, so A..D map to 0..3. For
					// example, C gives index 2 and the text "C".
					OnABChanged();
				}
			}
		}
			/// <summary>POINT : C</summary>
			private void OnABChanged()
			{	ultraLabelAB.Text = LABELTEXTLIST[(int)_AB];
			}

		/// <summary>このRVの種類。</summary>
		private EnumRVType _rvType= EnumRVType.RV2;

		/// <summary>このRVの種類。</summary>
		public EnumRVType RVType
		{	get{ return _rvType; }
			set
			{	_rvType = value;
				// Unlike the other setters, this one has no equality check, so assigning the same
				// type still reselects the list and redraws. _valvePosition is not rechecked
				// against the new type's range; ListIndex absorbs values outside it.
				OnRVTypeChanged();
			}
		}
			/// <summary>_rvTypeが変わった時に呼び出す。</summary>
			private void OnRVTypeChanged()
			{	switch( _rvType )
				{	case EnumRVType.RV2 :	_imageListIcon = imageList2pos;	break;
					case EnumRVType.RV6 :	_imageListIcon = imageList6pos;	break;
				}
				OnValvePositionChanged();
			}

		/// <summary>選択された表示色。</summary>
		private Color _selectedColor = Color.FromArgb(117, 191, 249);

		/// <summary>選択状態を取得または設定する。</summary>
		private bool _selected;

		/// <summary>選択状態を取得または設定する。</summary>
		public bool Selected
		{	get{ return _selected; }
			set
			{	if(_selected != value)
				{	_selected = value;
					// Selection repaints three appearance colours at once: outer back, outer
					// border and inner back. They switch between _selectedColor and white, so the
					// outline and the fill always match.
					OnSelectedChanged();
				}
			}
		}
			/// <summary>_selectedが変化した時に呼び出す。</summary>
			private void OnSelectedChanged()
			{	if(_selected)
				{	ultraLabelOuter.Appearance.BackColor = _selectedColor;
					ultraLabelOuter.Appearance.BorderColor = _selectedColor;
					ultraPanelInner.Appearance.BackColor = _selectedColor;
				}
				else
				{	ultraLabelOuter.Appearance.BackColor = Color.White;
					ultraLabelOuter.Appearance.BorderColor = Color.White;
					ultraPanelInner.Appearance.BackColor = Color.White;
				}
			}

		/// <summary>バルブの位置。(-1は不明)</summary>
		private int _valvePosition;

		/// <summary>バルブの位置。(-1は不明)</summary>
		public int ValvePosition
		{	get{ return _valvePosition; }
			// Values outside the current type's range return at once, leaving the old position and
			// image in place. RV2 accepts 0..1, RV6 accepts 1..6, and both accept -1. For example,
			// 0 on an RV6 is ignored.
			set
			{	switch( _rvType )
				{	case EnumRVType.RV2 :
					{	if( value != VALVEPOSITIONUNKNOWN)
						{	if( value < 0  ||  1 < value ) return;
						}
						break;
					}
					case EnumRVType.RV6 :
					{	if( value != VALVEPOSITIONUNKNOWN)
						{	if( value < 1  ||  6 < value ) return;
						}
						break;
					}
					default : return;
				}
				// The image is reloaded only when the stored position actually changes.
				if(_valvePosition != value)
				{	_valvePosition = value;
					OnValvePositionChanged();
				}
			}
		}
			/// <summary>_valvePosintionが変化した時に呼び出す。</summary>
			private void OnValvePositionChanged()
			{	ultraPictureBox.Image = _imageListIcon.Images[ListIndex];
			}

		/// <summary>子コントロールのクリックを親に通知する。</summary>
		private void OnChildClick(object sender, EventArgs e)
		{	OnClick(e);
		}

		/// <summary>_ABに相当する文字。</summary>
		private static readonly string[] LABELTEXTLIST = new string[]{ "A", "B", "C", "D" };

		/// <summary>バルブ位置が不明であることを表す値。</summary>
		private const int VALVEPOSITIONUNKNOWN = -1;

		/// <summary>2 ポートバルブのUnknown位置の画像リストのインデックス。</summary>
		private const int IMAGECOUNT_OTRV2 = 2;

		/// <summary>6 ポートバルブのUnknown位置の画像リストのインデックス。</summary>
		private const int IMAGECOUNT_OTRV6 = 6;
		
		/// <summary>バルブOTのピクチャのリスト</summary>
		private ImageList _imageListIcon;

		/// <summary>_valvePositionに対応する画像リストのインデックス</summary>
		private int ListIndex
		{	get
			{	switch( _rvType)
				{	case EnumRVType.RV2 :
					{	if( _valvePosition >= 0  &&  _valvePosition <= 1 ) return _valvePosition;									// 2 ポートバルブの1ｾﾞﾛﾎﾟｼﾞｼｮﾝ ～ 2ﾎﾟｼﾞｼｮﾝのIndex番号を返す
						else if( _valvePosition == VALVEPOSITIONUNKNOWN ) return IMAGECOUNT_OTRV2;	// 2 ポートバルブのUnknown位置の画像リスト整数値を返す
						// For RV6, position 4 gives index 3, and -1 gives index 6, the image after
						// the six position images. Any other value falls through to index 0. That
						// includes position 0 left over from RV2 after switching to RV6, which is
						// also the field's default.
						break;
					}
					case EnumRVType.RV6 :
					{	if( _valvePosition >= 1  &&  _valvePosition <= 6 ) return _valvePosition - 1;								// 6 ポートバルブの1 ～ 6ポジションのIndex番号を返す
						else if( _valvePosition == VALVEPOSITIONUNKNOWN ) return IMAGECOUNT_OTRV6;	// 6 ポートバルブのUnknown位置の画像リスト整数値を返す
						break;
					}
				}
				return 0;
			}
		}
	}
}
