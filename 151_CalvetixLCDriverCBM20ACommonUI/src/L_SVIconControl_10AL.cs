/*
 * Draws one port position of a multi-port valve as a small icon with a letter label and a picture,
 * and can show a highlighted selected state. ValvePosition picks the letter and the picture
 * through ListIndex, and Selected switches the background colors. Clicks on the inner parts are
 * forwarded, so the control's own Click event fires wherever the user clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// LC-10AL 複数ポートバルブの各ポート位置を表すアイコンコンポーネント
    /// </summary>
    [DefaultEvent("Click")]
    public partial class L_SVIconControl_10AL : UserControl
    {
        /// <summary> バルブ位置のラベルのテキストのリスト </summary>
        private static readonly string[] LABELTEXTLIST = new string[]{"A", "B", "C", "D", String.Empty} /*5件*/;

        /// <summary>
        /// -1 marks an unset position, and 1 to 4 are ports A to D.
        /// </summary>
        private const int VALVE_POSITION_NOT_SET = -1;
        private const int VALVE_POSITION_A = 1;
        private const int VALVE_POSITION_B = 2;
        private const int VALVE_POSITION_C = 3;
        private const int VALVE_POSITION_D = 4;

        /// <summary>
        /// 選択されているか
        /// </summary>
        private bool _selected;
        

        /// <summary>
        /// Starts at port A.
        /// </summary>
        private int _valvePosition = 1;

        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        public L_SVIconControl_10AL()
        {
            InitializeComponent();

            // Shows the label and picture for the default position, since the designer sets only
            // the label text.
            this.OnValvePositionChanged();
        }

        /// <summary>
        /// 選択状態を取得または設定します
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
                    this.OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// バルブ位置を取得または設定します。
        /// </summary>
        public int ValvePosition
        {
            get
            {
                return _valvePosition;
            }
            set
            {
                // Only -1 and 1 to 4 are accepted; any other value, such as 0 or 5, is ignored and
                // the current position stays.
                if (value != VALVE_POSITION_NOT_SET)
                {
                    if (value < VALVE_POSITION_A ||
                        VALVE_POSITION_D < value)
                    {
                        return;
                    }
                }

                // Redraws only when the value actually changes.
                if (_valvePosition != value)
                {
                    _valvePosition = value;
                    this.OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// 表示している表示物をかえます(位置が変更したとき)
        /// </summary>
        private void OnValvePositionChanged()
        {
            // For example, position 3 gives index 2, which shows "C" and the third image; -1 gives
            // index 4, which shows an empty label and the fifth image.
            this.ultraLabelPosition.Text = LABELTEXTLIST[this.ListIndex];

            this.ultraPictureBox.Image = this.imageListPictureBoxImage.Images[this.ListIndex];
        }

        /// <summary>
        /// 表示している表示物をかえます(選択状態が変更したとき)
        /// </summary>
        private void OnSelectedChanged()
        {
            if (_selected)
            {
                // Changes the existing Appearance objects from the designer in place instead of
                // assigning new ones.
                this.ultraLabelOuter.Appearance.BackColor = this._selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = this._selectedColor;

                this.ultraPanelInner.Appearance.BackColor = this._selectedColor;
            }
            else
            {
                this.ultraLabelOuter.Appearance.BackColor = System.Drawing.Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = System.Drawing.Color.White;

                this.ultraPanelInner.Appearance.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// イメージタイプのインデックスを取得します.
        /// </summary>
        private int ListIndex
        {
            get
            {
                switch (_valvePosition)
                {
                    case L_SVIconControl_10AL.VALVE_POSITION_A:
                    case L_SVIconControl_10AL.VALVE_POSITION_B:
                    case L_SVIconControl_10AL.VALVE_POSITION_C:
                    case L_SVIconControl_10AL.VALVE_POSITION_D:
                        return this._valvePosition - 1;
                    default:
                        // Covers the unset value -1, the only other value the setter lets through.
                        return 4;
                }
            }
        }

        /// <summary>
        /// マウスクリックイベントをオーナーコントロールの領域まで飛ばす
        /// </summary>
        private void OnChildClick(object sender, EventArgs e)
        {
            // Raises this control's Click, so handlers attached to the icon run even when the
            // label, the picture or the inner panel receives the click.
            this.OnClick(e);
        }
    }
}
