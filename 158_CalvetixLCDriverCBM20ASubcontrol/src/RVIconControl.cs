/*
 * Draws a small rotary-valve icon: a picture taken from one of two image lists, a corner letter
 * label, and a highlight colour when selected. Setting RVType picks the image list and redraws,
 * while setting ValvePosition checks the value against the current type before redrawing through
 * ListIndex. Because that check uses the current type, RVType should be set before ValvePosition.
 * Clicks on the child controls are raised again as this control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    // Description:
    //   ダブルコントロールのアイコン描画制御クラス
    [DefaultEvent("Click")]
    public partial class RVIconControl : UserControl
    {
        // ディスプレイ用アイコンのタイプ(2pos, 6pos)
        public enum EnumRVType
        {
            RV2,
            RV6
        }
        // 左上に表示するラベルの種類
        public enum EnumABType
        {
            A = 0,
            B,
            C,
            D,
        }

        // Aringなど
        private static readonly string[] LABELTEXTLIST = {"A", "B", "C", "D"};

        /// <summary>
        /// Defaults to A, which matches the "A" text the designer gives the corner label.
        /// </summary>
        private EnumABType _AB;
        private EnumRVType _rvType;
        private bool _selected; // ユーザーの操作で選択状態かどうか
        private int _valvePosition;//ポジション
        /// <summary>
        /// Used for the outer label's back and border colours and the inner panel's back colour
        /// while selected; White replaces it when not selected.
        /// </summary>
        private Color _selectedColor = Color.FromArgb(0x75, 0xBF, 0xF9);
        /// <summary>
        /// Points at either imageList2pos or imageList6pos and is only set by OnRVTypeChanged,
        /// which the constructor calls so this is assigned before the first redraw.
        /// </summary>
        private ImageList _imageListIcon;


        /// <summary>
        /// コントロールのABタイプ
        /// </summary>
        public EnumABType AB
        {
            get { return _AB; }
            set
            {
                if (_AB != value)
                {
                    _AB = value;
                    this.OnABChanged();
                }
            }
        }

        /// <summary>回転バルブのタイプ</summary>
        public EnumRVType RVType
        {
            get { return _rvType; }
            set
            {
                // Unlike the other setters there is no equality check, so assigning the same type
                // still reselects the list and redraws the picture.
                _rvType = value;
                OnRVTypeChanged();
            }
        }

        /// <summary>選択状態か</summary>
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
        /// バルブのポジションを設定する。ポジションを設定するだけで
        /// バルブは回転しない。 -1はエラー状態
        /// </summary>
        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                // 2pos -1 0-1, 6pos -1 1-6
                switch (_rvType)
                {
                    case EnumRVType.RV2:
                        if (value != -1)
                        {
                            if (value < 0 || value > 1)
                                return;
                        }
                        break;
                    case EnumRVType.RV6:
                        if (value != -1)
                        {
                            if (value < 1 || value > 6)
                                return;
                        }
                        break;
                    default:
                        return;
                }

                // The picture is redrawn only when the position actually changes.
                if (_valvePosition != value)
                {
                    _valvePosition = value;
                    OnValvePositionChanged();
                }
            }
        }

        //--------------------------------
        // コンストラクタ
        //--------------------------------
        public RVIconControl()
        {
            InitializeComponent();
            // With _rvType at its default RV2 and _valvePosition at 0, this selects imageList2pos
            // and shows image 0.
            this.OnRVTypeChanged();
        }

        //--------------------------------------------------------------------------
        // プロパティ値変更時の制御
        //--------------------------------------------------------------------------
        #region OnValueChanged

        /// <summary>選択状態に変更した時の制御</summary>
        private void OnSelectedChanged()
        {
            if (_selected)
            {
                this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                this.ultraPanelInner.Appearance.BackColor = _selectedColor;
            }
            else
            {
                this.ultraLabelOuter.Appearance.BackColor = System.Drawing.Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = System.Drawing.Color.White;
                this.ultraPanelInner.Appearance.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>描画用のイメージを差し替える</summary>
        private void OnRVTypeChanged()
        {
            switch (_rvType)
            {                                
                case EnumRVType.RV6:
                    _imageListIcon = imageList6pos;
                    break;
                case EnumRVType.RV2:
                default:
                    _imageListIcon = imageList2pos;
                    break;
            }
            this.OnValvePositionChanged();
        }

        /// <summary>左上のラベルのテキストを変更する
        /// </summary>
        private void OnABChanged()
        {
            // The enum values A=0 through D=3 are in the same order as LABELTEXTLIST, so the cast
            // indexes the matching letter.
            this.ultraLabelAB.Text = LABELTEXTLIST[(int)_AB];
        }

        /// <summary>バルブのポジションを変更する</summary>
        private void OnValvePositionChanged()
        {
            // Depends on _imageListIcon already being set, which OnRVTypeChanged does first.
            this.ultraPictureBox.Image = _imageListIcon.Images[ListIndex];
        }
        #endregion

        //--------------------------------------------------------------------------
        // 他のイベントに由来するメソッド
        //--------------------------------------------------------------------------
        #region OnOther
        /// <summary>子コントロール（Label や PictureBox）のクリック制御 </summary>
        private void OnChildClick(object sender, EventArgs e)
        {
            // InitializeComponent attaches this handler to the inner panel's client area, the
            // picture box and the letter label. Raising Click here lets a click anywhere on those
            // children reach users of the control's Click event.
            this.OnClick(e);
        }
        #endregion

        //--------------------------------------------------------------------------
        // 補助メソッド
        //--------------------------------------------------------------------------
        #region Auxiliary method
        /// <summary>画像のIndexを取得</summary>
        /// <returns>
        ///  RV2: 0と1はそのまま、-1ならE。RV6: 1～6なら0～5、-1ならE
        /// </returns>
        private int ListIndex
        {
            get
            {
                // Maps the position to an image slot: for RV2, 0→0, 1→1 and -1→2 (the last image);
                // for RV6, 4→3, 6→5 and -1→6 (the last image).
                switch (_rvType)
                {
                    case EnumRVType.RV2:
                        if (_valvePosition >= 0 && _valvePosition <= 1)
                        {
                            return _valvePosition;
                        }
                        else if (_valvePosition == -1)
                        {
                            return 2;
                        }
                        break;
                    case EnumRVType.RV6:
                        if (_valvePosition >= 1 && _valvePosition <= 6)
                        {
                            return _valvePosition - 1;
                        }
                        else if (_valvePosition == -1)
                        {
                            return 6;
                        }
                        break;
                }
                // Reached when the stored position does not fit the type. For example, switching
                // to RV6 while the position is still 0 lands here and shows image 0.
                return 0;
            }
        }
        #endregion
    }
}
