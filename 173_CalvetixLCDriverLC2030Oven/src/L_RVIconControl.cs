/*
 * Draws one rotary valve tile: an L or R tag and a valve picture in an inner panel inside a
 * rounded outer label. ValveType picks the six-position or two-position image list and redraws.
 * ValvePosition is checked against the current type and drawn through ListIndex, LR only changes
 * the tag text, and Selected recolors the frame and inner panel. Clicks on the inner panel, tag
 * and picture are raised as the control's own Click, with no read-only state to block them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Calvetix.LCDriver.LC2030.Oven.ConfigData;

namespace Calvetix.LCDriver.LC2030.Oven
{
    [DefaultEvent("Click")]
    public partial class L_RVIconControl : UserControl
    {
        /// <summary>
        /// Values index LABELTEXTLIST, so L (0) shows "L" and R (1) shows "R"; the default L
        /// matches the tag text the designer sets.
        /// </summary>
        public enum EnumLRType
        {
            L,
            R
        }

        public enum EnumRVType
        {
            RV2 = 0,
            RV6 = 1
        }

        //--------------------------------------------------
        // メンバ変数
        //--------------------------------------------------
        // ラベルのテキストリスト
        private static readonly string[] LABELTEXTLIST = { "L", "R" };

        // LorRの種類（初期値は L）
        private EnumLRType _LR;

        // カラムの種類（初期値は６ポジション）
        private EnumOvenValvePositionType _valveType = EnumOvenValvePositionType.SixPositionValve;

        // 選択中の色（初期値は#75BFF9）
        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        // 選択中フラグ
        private bool _selected;

        // バルブのポジション
        private int _valvePosition;

        //--------------------------------------------------
        // プロパティ
        //--------------------------------------------------
        /// <summary>
        /// LorRの種類
        /// </summary>
        public EnumLRType LR
        {
            get { return _LR; }
            set
            {
                if (_LR != value)
                {
                    _LR = value;
                    OnLRChanged();
                }
            }
        }

        /// <summary>
        /// バルブの種類
        /// </summary>
        public EnumOvenValvePositionType ValveType
        {
            get { return _valveType; }
            set
            {
                if (_valveType != value)
                {
                    _valveType = value;
                    // Swaps the image list and redraws but keeps _valvePosition. For example,
                    // position 6 after a switch to two-position falls to ListIndex's default 0,
                    // which is L_O_ValveR_0.png.
                    OnRVTypeChanged();
                }
            }
        }

        /// <summary>
        /// 選択中フラグ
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
        /// バルブのポジション
        /// </summary>
        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                // チェック
                switch (_valveType)
                {
                    // -1 means no position for either type. Other values outside 0 to 1 here, or 1
                    // to 6 below, and any value for another type, are ignored without an error.
                    case EnumOvenValvePositionType.TwoPositionValve: // ２ポジション
                        if (value != -1)
                        {
                            if (value < 0 || value > 1)
                            {
                                return;
                            }

                        }

                        break;

                    case EnumOvenValvePositionType.SixPositionValve: // ６ポジション
                        if (value != -1)
                        {
                            if (value < 1 || value > 6)
                            {
                                return;
                            }

                        }

                        break;

                    default:
                        return;
                }

                if (_valvePosition != value)
                {
                    // 新しい値で更新する
                    _valvePosition = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// Holds imageList6pos or imageList2pos. It is null until OnRVTypeChanged first runs, and
        /// OnValvePositionChanged reads it.
        /// </summary>
        private ImageList _imageListIcon;

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        public L_RVIconControl()
        {
            InitializeComponent();
            // Runs OnRVTypeChanged rather than OnValvePositionChanged so that _imageListIcon is
            // set before the first draw. Six-position with position 0 gives index 0,
            // L_O_ValveL_1.png.
            OnRVTypeChanged();
        }

        //--------------------------------------------------
        // イベントハンドラ
        //--------------------------------------------------
        /// <summary>
        /// 選択中プロパティが変更したときの処理
        /// </summary>
        private void OnSelectedChanged()
        {
            // The outer label's back and border colors and the inner panel change together;
            // unselected returns them to the designer's white.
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
        /// バルブの種類プロパティが変更したときの処理
        /// </summary>
        private void OnRVTypeChanged()
        {
            switch (_valveType)
            {
                // None and any unlisted type use the six-position list; ListIndex returns 0 for
                // them, so the first image is shown.
                case EnumOvenValvePositionType.None:
                    _imageListIcon = imageList6pos;
                    break;

                case EnumOvenValvePositionType.TwoPositionValve:
                    _imageListIcon = imageList2pos;
                    break;

                case EnumOvenValvePositionType.SixPositionValve:
                    _imageListIcon = imageList6pos;
                    break;

                default:
                    _imageListIcon = imageList6pos;
                    break;
            }

            // Redraws because the same index now points into a different list.
            OnValvePositionChanged();
        }

        /// <summary>
        /// LorRプロパティが変更したときの処理
        /// </summary>
        private void OnLRChanged()
        {
            ultraLabelLR.Text = LABELTEXTLIST[(int)_LR];
        }

        /// <summary>
        /// バルブ位置プロパティが変更したときの処理
        /// </summary>
        private void OnValvePositionChanged()
        {
            // The index fits the chosen list. imageList2pos holds three images (0 to 2), and
            // ListIndex gives at most 2 for two-position; imageList6pos holds seven (0 to 6).
            ultraPictureBox.Image = _imageListIcon.Images[ListIndex];
        }

        /// <summary>
        /// 子コンポーネントをクリックした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChildClick(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// Two-position 0 and 1 map to 0 and 1, and -1 maps to 2, L_O_ValveR_E.png. Six-position 1
        /// to 6 map to 0 to 5, and -1 maps to 6. For example, six-position 3 gives 2,
        /// L_O_ValveL_3.png.
        /// </summary>
        private int ListIndex
        {
            get
            {
                switch (_valveType)
                {
                    case EnumOvenValvePositionType.TwoPositionValve: // ２ポジション
                        if (_valvePosition >= 0 && _valvePosition <= 1)
                        {
                            return _valvePosition;
                        }
                        else if (_valvePosition == -1)
                        {
                            return 2;
                        }

                        break;

                    case EnumOvenValvePositionType.SixPositionValve: // ６ポジション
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

                // Anything else, such as position 0 on a six-position valve, falls back to 0.
                return 0;
            }
        }
    }
}
